/*
 * Exposes FMOD.Sound to Lua through the tolua binding. Register declares the Lua class, with
 * HandleBase as its base, and maps each Lua name to a static callback in this class. Each Sound
 * method wrapper reads its arguments off the Lua stack by position, with slot 1 holding the Sound
 * itself. It calls the matching Sound method, pushes the RESULT code followed by any outputs, and
 * returns how many values it pushed. Argument counts are checked exactly, so getters with out
 * parameters still expect a Lua value in each output's slot, which they never read. Native
 * pointers such as sync points reach Lua as light userdata and come back in through
 * lua_touserdata.
 */
using System;
using System.Text;
using LuaInterface;
using FMOD;

/// <summary>
/// Static holder for the registration routine and the Lua-callable functions; it keeps no state of
/// its own.
/// </summary>
public class FMOD_SoundWrap
{
	/// <summary>
	/// Every RegFunction call between BeginClass and EndClass attaches to the Sound class table, so
	/// the order of the two bracketing calls matters and nothing else may be registered in between.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Sound), typeof(FMOD.HandleBase));
		L.RegFunction("release", release);
		L.RegFunction("getSystemObject", getSystemObject);
		L.RegFunction("setDefaults", setDefaults);
		L.RegFunction("getDefaults", getDefaults);
		L.RegFunction("set3DMinMaxDistance", set3DMinMaxDistance);
		L.RegFunction("get3DMinMaxDistance", get3DMinMaxDistance);
		L.RegFunction("set3DConeSettings", set3DConeSettings);
		L.RegFunction("get3DConeSettings", get3DConeSettings);
		L.RegFunction("set3DCustomRolloff", set3DCustomRolloff);
		L.RegFunction("get3DCustomRolloff", get3DCustomRolloff);
		L.RegFunction("getSubSound", getSubSound);
		L.RegFunction("getSubSoundParent", getSubSoundParent);
		L.RegFunction("getName", getName);
		L.RegFunction("getLength", getLength);
		L.RegFunction("getFormat", getFormat);
		L.RegFunction("getNumSubSounds", getNumSubSounds);
		L.RegFunction("getNumTags", getNumTags);
		L.RegFunction("getTag", getTag);
		L.RegFunction("getOpenState", getOpenState);
		L.RegFunction("readData", readData);
		L.RegFunction("seekData", seekData);
		L.RegFunction("setSoundGroup", setSoundGroup);
		L.RegFunction("getSoundGroup", getSoundGroup);
		L.RegFunction("getNumSyncPoints", getNumSyncPoints);
		L.RegFunction("getSyncPoint", getSyncPoint);
		L.RegFunction("getSyncPointInfo", getSyncPointInfo);
		L.RegFunction("addSyncPoint", addSyncPoint);
		L.RegFunction("deleteSyncPoint", deleteSyncPoint);
		L.RegFunction("setMode", setMode);
		L.RegFunction("getMode", getMode);
		L.RegFunction("setLoopCount", setLoopCount);
		L.RegFunction("getLoopCount", getLoopCount);
		L.RegFunction("setLoopPoints", setLoopPoints);
		L.RegFunction("getLoopPoints", getLoopPoints);
		L.RegFunction("getMusicNumChannels", getMusicNumChannels);
		L.RegFunction("setMusicChannelVolume", setMusicChannelVolume);
		L.RegFunction("getMusicChannelVolume", getMusicChannelVolume);
		L.RegFunction("setMusicSpeed", setMusicSpeed);
		L.RegFunction("getMusicSpeed", getMusicSpeed);
		L.RegFunction("setUserData", setUserData);
		L.RegFunction("getUserData", getUserData);
		// "New" is bound to the constructor wrapper, so Lua creates a Sound with
		// FMOD.Sound.New(ptr).
		L.RegFunction("New", _CreateFMOD_Sound);
		// __eq and __tostring are Lua metamethods, so == and tostring() on Sound values in Lua
		// route to op_Equality and Lua_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);

		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method back under ahead-of-time compilation;
	/// every callback here carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Sound(IntPtr L)
	{
		try
		{
			// The stack height is the number of arguments Lua passed, because a C function starts
			// with only its arguments on the stack.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// lua_touserdata returns a null pointer when slot 1 is not userdata, so a number
				// or string argument still builds a Sound, one wrapping a zero handle.
				IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
				Sound obj = new Sound(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any count other than one argument is reported as a Lua error naming this
				// constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Sound.New");
			}
		}
		catch(Exception e)
		{
			// Exceptions are converted to a Lua error here rather than left to unwind through the
			// native caller; the same pattern ends every wrapper below.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the Sound and returns just the RESULT; the Lua object still refers to the same
	/// handle afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int release(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			RESULT o = obj.release();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects two values, the Sound and a second slot that is not read. Returns the RESULT and the
	/// owning System object, which is nil on the Lua side if the out value stays null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSystemObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.System arg0=null;
			RESULT o = obj.getSystemObject(out arg0);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is converted to float and slot 3 is truncated to int before the call. For example,
	/// 44100.7 and 0.9 arrive as 44100.7f and 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDefaults(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			RESULT o = obj.setDefaults(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects three values, but only slot 1 is read; slots 2 and 3 just satisfy the count. It
	/// returns RESULT, a float, and an int in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDefaults(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0;
			int arg1;
			RESULT o = obj.getDefaults(out arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DMinMaxDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			RESULT o = obj.set3DMinMaxDistance(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same slot layout as getDefaults: three values in, slot 1 read. It returns RESULT followed by
	/// the min and the max distance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DMinMaxDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0,arg1;
			RESULT o = obj.get3DMinMaxDistance(out arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The three cone values in slots 2 to 4 are each narrowed from Lua's double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DConeSettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			RESULT o = obj.set3DConeSettings(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values are required, though only the Sound is read. It returns RESULT plus three
	/// floats, so the count of values in matches the count out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DConeSettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0,arg1,arg2;
			RESULT o = obj.get3DConeSettings(out arg0, out arg1, out arg2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			return 4;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must already be an FMOD.VECTOR on the Lua side, and slot 3 is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DCustomRolloff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.VECTOR arg0 = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// The vector is passed by ref, so it is pushed back after the call. Lua then receives
			// the value as it stands after the call, as the second result.
			RESULT o = obj.set3DCustomRolloff(ref arg0, arg1);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The rolloff data comes back as a raw pointer, not as vectors. Lua gets it as light userdata
	/// together with the int count, and can only hand it back to native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DCustomRolloff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			IntPtr arg0;
			int arg1;
			RESULT o = obj.get3DCustomRolloff(out arg0,out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushlightuserdata(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The index in slot 2 is truncated to int. Slot 3 is required by the count but never read, and
	/// the sub-sound comes back as the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSubSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.Sound arg1=null;
			RESULT o = obj.getSubSound(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values are expected; the parent Sound, or nil if the out value stays null, follows the
	/// RESULT.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSubSoundParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.Sound arg0=null;
			RESULT o = obj.getSubSoundParent(out arg0);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Nothing but the RESULT is pushed. Any name text must therefore be read from the
	/// StringBuilder object the caller passed in slot 2, with slot 3 giving the length argument,
	/// truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			StringBuilder arg0 = (StringBuilder)ToLua.CheckObject(L, 2, typeof(StringBuilder));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			RESULT o = obj.getName(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is not read; it only fills the three-value count. Slot 3 must hold a boxed TIMEUNIT,
	/// because CheckObject is used rather than a numeric read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			uint arg0;
			FMOD.TIMEUNIT arg1 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
			RESULT o = obj.getLength(out arg0, arg1);
			ToLua.Push(L, o);
			// The uint length is pushed as a Lua number. Every uint fits exactly in a double, so
			// no precision is lost.
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values are required, with only the Sound read. The two enums are pushed through
	/// ToLua.Push, so Lua receives them as enum objects, while the two ints arrive as plain
	/// integers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getFormat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.SOUND_TYPE arg0;
			FMOD.SOUND_FORMAT arg1;
			int arg2,arg3;
			RESULT o = obj.getFormat(out arg0, out arg1, out arg2, out arg3);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			ToLua.Push(L, arg1);
			LuaDLL.lua_pushinteger(L, arg2);
			LuaDLL.lua_pushinteger(L, arg3);
			return 5;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNumSubSounds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0;
			RESULT o = obj.getNumSubSounds(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values in and three out: RESULT and then two ints, in the order the out parameters are
	/// declared.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNumTags(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0,arg1;
			RESULT o = obj.getNumTags(out arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must be a string and slot 3 is truncated to int. Slot 4 exists only for the count;
	/// the TAG struct is pushed by value as the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.TAG arg2;
			RESULT o = obj.getTag(arg0, arg1, out arg2);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values in, five out: RESULT, an OPENSTATE enum object, a uint as a Lua number, and two
	/// booleans.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getOpenState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.OPENSTATE arg0;
			uint arg1;
			bool arg2,arg3;
			RESULT o = obj.getOpenState(out arg0, out arg1, out arg2, out arg3);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushboolean(L, arg2);
			LuaDLL.lua_pushboolean(L, arg3);
			return 5;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is taken as a raw buffer pointer and becomes null when it is not userdata. Slot 3 is
	/// the length, converted to uint. The out count of what was read comes back as the second
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int readData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			uint arg2;
			RESULT o = obj.readData(arg0, arg1, out arg2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The position in slot 2 is converted from double to uint before seeking; only RESULT is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int seekData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			RESULT o = obj.seekData(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must be a SoundGroup object, checked by type before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSoundGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.SoundGroup arg0 = (FMOD.SoundGroup)ToLua.CheckObject(L, 2, typeof(FMOD.SoundGroup));
			RESULT o = obj.setSoundGroup(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-slot layout as getSubSoundParent, returning RESULT and the group or nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSoundGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.SoundGroup arg0=null;
			RESULT o = obj.getSoundGroup(out arg0);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns RESULT and an int; the Sound is the only value read of the two required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNumSyncPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0;
			RESULT o = obj.getNumSyncPoints(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The sync point is returned as light userdata. That value can be passed back as slot 2 of
	/// getSyncPointInfo or deleteSyncPoint, where lua_touserdata turns it back into the same
	/// pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSyncPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			IntPtr arg1;
			RESULT o = obj.getSyncPoint(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushlightuserdata(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values are required. Slot 2 is the sync point pointer, slot 3 a StringBuilder for the
	/// name, and slot 4 its length. Slot 5 is not read, and slot 6 is a boxed TIMEUNIT. Only RESULT
	/// and the uint offset are pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSyncPointInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			StringBuilder arg1 = (StringBuilder)ToLua.CheckObject(L, 3, typeof(StringBuilder));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			uint arg3;
			FMOD.TIMEUNIT arg4 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 6, typeof(FMOD.TIMEUNIT));
			RESULT o = obj.getSyncPointInfo(arg0, arg1, arg2, out arg3, arg4);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is the offset as uint, slot 3 a boxed TIMEUNIT and slot 4 the name string. Slot 5
	/// only fills the count, and the new sync point pointer comes back as light userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addSyncPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			FMOD.TIMEUNIT arg1 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
			string arg2 = ToLua.CheckString(L, 4);
			IntPtr arg3;
			RESULT o = obj.addSyncPoint(arg0, arg1, arg2, out arg3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushlightuserdata(L, arg3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A value in slot 2 that is not userdata becomes a null pointer here, so the delete runs with
	/// a zero handle rather than failing the type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int deleteSyncPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			RESULT o = obj.deleteSyncPoint(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode must arrive as a boxed FMOD.MODE object, not a plain Lua number, because
	/// CheckObject checks the type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.MODE arg0 =(FMOD.MODE)ToLua.CheckObject(L, 2, typeof(FMOD.MODE));
			RESULT o = obj.setMode(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode is pushed with ToLua.Push, so Lua gets an enum object it can pass straight back to
	/// setMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			FMOD.MODE arg0;
			RESULT o = obj.getMode(out arg0);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The count in slot 2 is truncated toward zero when cast to int, for example 2.9 becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLoopCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			RESULT o = obj.setLoopCount(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns RESULT and the loop count as an integer; slot 2 is required but unread.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLoopCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0;
			RESULT o = obj.getLoopCount(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slots alternate value and unit: slot 2 is the start as uint and slot 3 its TIMEUNIT, then
	/// slot 4 is the end as uint and slot 5 its TIMEUNIT.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLoopPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			FMOD.TIMEUNIT arg1 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 4);
			FMOD.TIMEUNIT arg3 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 5, typeof(FMOD.TIMEUNIT));
			RESULT o = obj.setLoopPoints(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slots 3 and 5 supply the units that the start and end are read in. Slots 2 and 4 only hold
	/// places for the outputs, which return as the second and third results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLoopPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			uint arg0;
			FMOD.TIMEUNIT arg1 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
			uint arg2;
			FMOD.TIMEUNIT arg3 =(FMOD.TIMEUNIT)ToLua.CheckObject(L, 5, typeof(FMOD.TIMEUNIT));
			RESULT o = obj.getLoopPoints(out arg0, arg1, out arg2, arg3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushnumber(L, arg2);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns RESULT and an int; only the Sound in slot 1 is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMusicNumChannels(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0;
			RESULT o = obj.getMusicNumChannels(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The channel index is truncated to int and the volume narrowed to float before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMusicChannelVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			RESULT o = obj.setMusicChannelVolume(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The channel index in slot 2 is read. Slot 3 only fills the count, and the float volume is
	/// the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMusicChannelVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1;
			RESULT o = obj.getMusicChannelVolume(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The speed in slot 2 is narrowed from double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMusicSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			RESULT o = obj.setMusicSpeed(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns RESULT and the speed as a Lua number; slot 2 is required but unread.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMusicSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			float arg0;
			RESULT o = obj.getMusicSpeed(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only a userdata or light userdata in slot 2 yields a real pointer. Any other Lua value
	/// stores a null pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			RESULT o = obj.setUserData(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The stored pointer returns as light userdata, the same form that setUserData accepts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Sound obj = (FMOD.Sound)ToLua.CheckObject(L, 1, typeof(FMOD.Sound));
			IntPtr arg0;
			RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Both operands are read with ToObject and no type check. If one is not a HandleBase, the cast
    /// throws and the catch raises a Lua error. Otherwise the comparison uses the == operator that
    /// applies to HandleBase.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
			ToLua.CheckArgsCount(L, 2);
            HandleBase obj1 = (HandleBase)ToLua.ToObject(L, 1);
            HandleBase obj2 = (HandleBase)ToLua.ToObject(L, 2);
            bool o = obj1 == obj2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// This callback has no try/catch. A value that maps to no object pushes nil rather than a
    /// string, and either way exactly one value is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        object obj = ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaDLL.lua_pushnil(L);
        }

        return 1;
    }
}
