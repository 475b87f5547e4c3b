/*
 * Exposes FMOD.SoundGroup to Lua through the LuaInterface binding layer. Register declares the
 * class, with FMOD.HandleBase as its base, and maps each Lua-visible name to a static callback.
 * Each callback reads its arguments from the Lua stack, checks their count and types, and calls
 * the matching SoundGroup method. It then pushes the FMOD.RESULT first, followed by any out value,
 * and returns how many values it pushed. Exceptions thrown inside a callback are turned into Lua
 * errors by toluaL_exception instead of crossing back into native code.
 */
using System;
using System.Text;

public class FMOD_SoundGroupWrap
{
	/// <summary>
	/// Registrations between BeginClass and EndClass attach to the FMOD.SoundGroup class table, so
	/// the Lua names map one-to-one onto the callbacks below. Register must run on a LuaState
	/// before any Lua script touches FMOD.SoundGroup.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FMOD.SoundGroup), typeof(FMOD.HandleBase), null);
		L.RegFunction("release", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.release));
		L.RegFunction("getSystemObject", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getSystemObject));
		L.RegFunction("setMaxAudible", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.setMaxAudible));
		L.RegFunction("getMaxAudible", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getMaxAudible));
		L.RegFunction("setMaxAudibleBehavior", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.setMaxAudibleBehavior));
		L.RegFunction("getMaxAudibleBehavior", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getMaxAudibleBehavior));
		L.RegFunction("setMuteFadeSpeed", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.setMuteFadeSpeed));
		L.RegFunction("getMuteFadeSpeed", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getMuteFadeSpeed));
		L.RegFunction("setVolume", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.setVolume));
		L.RegFunction("getVolume", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getVolume));
		L.RegFunction("stop", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.stop));
		L.RegFunction("getName", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getName));
		L.RegFunction("getNumSounds", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getNumSounds));
		L.RegFunction("getSound", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getSound));
		L.RegFunction("getNumPlaying", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getNumPlaying));
		L.RegFunction("setUserData", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.setUserData));
		L.RegFunction("getUserData", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.getUserData));
		// Lua code constructs handles with FMOD.SoundGroup.New(ptr), which is backed by
		// _CreateFMOD_SoundGroup rather than by a method of the same name.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap._CreateFMOD_SoundGroup));
		// The __eq and __tostring metamethods let Lua's == operator and tostring() work on
		// SoundGroup values.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(FMOD_SoundGroupWrap.Lua_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may invoke, which
	/// ahead-of-time compiled Mono builds need in order to produce a native entry point.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateFMOD_SoundGroup(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// lua_touserdata yields the address of a full or light userdata and a zero pointer
				// for any other Lua type, so New(5) still builds a handle, just one whose pointer
				// is zero.
				IntPtr intPtr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
				FMOD.SoundGroup o = new FMOD.SoundGroup(intPtr);
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.SoundGroup.New");
			}
		}
		catch (Exception e)
		{
			// Any .NET exception, including argument-check failures, is converted into a Lua error
			// here so it never unwinds through the native Lua frames.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int release(IntPtr L)
	{
		int result;
		try
		{
			// release and stop take only the SoundGroup itself and return just the FMOD.RESULT.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			FMOD.RESULT o = soundGroup.release();
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSystemObject(IntPtr L)
	{
		int result;
		try
		{
			// Only argument 1 is read, but two are required. The Lua caller passes a second
			// placeholder value, such as nil, in the slot of the out parameter.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			FMOD.System o;
			FMOD.RESULT o2 = soundGroup.getSystemObject(out o);
			LuaInterface.ToLua.Push(L, o2);
			// The caller receives two values in order, result and System, for example local res,
			// sys = g:getSystemObject(nil).
			LuaInterface.ToLua.PushObject(L, o);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMaxAudible(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			// luaL_checknumber raises a Lua error for a non-number, and the cast to int truncates
			// toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			int maxaudible = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = soundGroup.setMaxAudible(maxaudible);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getMaxAudible(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			int o2;
			FMOD.RESULT o = soundGroup.getMaxAudible(out o2);
			LuaInterface.ToLua.Push(L, o);
			// The count goes back as a Lua integer after the result code, giving two return
			// values.
			LuaInterface.LuaDLL.lua_pushinteger(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMaxAudibleBehavior(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			// The argument is type-checked as the enum, then converted through int back to
			// SOUNDGROUP_BEHAVIOR before the call.
			FMOD.SOUNDGROUP_BEHAVIOR behavior = (FMOD.SOUNDGROUP_BEHAVIOR)((int)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.SOUNDGROUP_BEHAVIOR)));
			FMOD.RESULT o = soundGroup.setMaxAudibleBehavior(behavior);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getMaxAudibleBehavior(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			FMOD.SOUNDGROUP_BEHAVIOR o2;
			FMOD.RESULT o = soundGroup.getMaxAudibleBehavior(out o2);
			LuaInterface.ToLua.Push(L, o);
			// The behavior goes through ToLua.Push, so Lua receives the binding's enum
			// representation rather than a bare number.
			LuaInterface.ToLua.Push(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMuteFadeSpeed(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			// The Lua number is a double, and narrowing it to float can drop precision before FMOD
			// sees it.
			float speed = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = soundGroup.setMuteFadeSpeed(speed);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getMuteFadeSpeed(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			float o2;
			FMOD.RESULT o = soundGroup.getMuteFadeSpeed(out o2);
			LuaInterface.ToLua.Push(L, o);
			// The float is widened to a Lua number, so the value read back may show float
			// rounding, for example 0.1 comes back as roughly 0.100000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setVolume(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			// Volume follows the same double-to-float narrowing as the fade speed.
			float volume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = soundGroup.setVolume(volume);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getVolume(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			float o2;
			FMOD.RESULT o = soundGroup.getVolume(out o2);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushnumber(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int stop(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			FMOD.RESULT o = soundGroup.stop();
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getName(IntPtr L)
	{
		int result;
		try
		{
			// Takes three arguments: the group, a StringBuilder the Lua side created, and a size.
			// The name is written into that builder and only the result code is pushed, so the
			// caller reads the name from its own builder afterwards.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			StringBuilder stringBuilder = (StringBuilder)LuaInterface.ToLua.CheckObject(L, 2, typeof(StringBuilder));
			// The size is truncated to int the same way as other numeric arguments, for example
			// 64.7 becomes 64.
			int size = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT o = soundGroup.getName(stringBuilder, size);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getNumSounds(IntPtr L)
	{
		int result;
		try
		{
			// As with the other getters, a placeholder second argument stands for the out count.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			int o2;
			FMOD.RESULT o = soundGroup.getNumSounds(out o2);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushinteger(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSound(IntPtr L)
	{
		int result;
		try
		{
			// The third argument is a placeholder for the out Sound. Only the group and the index
			// are read.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			// A fractional index is truncated, for example 1.8 selects index 1. Range checking is
			// left to FMOD, and its outcome comes back as the result code.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.Sound o;
			FMOD.RESULT o2 = soundGroup.getSound(index, out o);
			LuaInterface.ToLua.Push(L, o2);
			// The Sound is pushed as an object after the result, so Lua gets res, sound.
			LuaInterface.ToLua.PushObject(L, o);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getNumPlaying(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			int o2;
			FMOD.RESULT o = soundGroup.getNumPlaying(out o2);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushinteger(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setUserData(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			// Any Lua value is accepted here. A userdata passes its address, and every other type
			// passes a zero pointer.
			IntPtr userdata = LuaInterface.LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT o = soundGroup.setUserData(userdata);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getUserData(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.SoundGroup soundGroup = (FMOD.SoundGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.SoundGroup));
			IntPtr o2;
			FMOD.RESULT o = soundGroup.getUserData(out o2);
			LuaInterface.ToLua.Push(L, o);
			// The stored pointer comes back as a light userdata, which Lua can compare or pass
			// back but cannot index.
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, o2);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Both operands are fetched without a type check. A value that is not a HandleBase
			// makes the cast throw, and that becomes a Lua error through the catch.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.HandleBase handleBase = (FMOD.HandleBase)LuaInterface.ToLua.ToObject(L, 1);
			FMOD.HandleBase handleBase2 = (FMOD.HandleBase)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses the == that applies to two HandleBase operands, so __eq works
			// for any pair of HandleBase-derived handles.
			bool o = handleBase == handleBase2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// This callback has no try/catch. Index 1 is converted with ToObject, and nil is pushed
		// when it maps to no .NET object, so tostring always gets exactly one value.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}
}
