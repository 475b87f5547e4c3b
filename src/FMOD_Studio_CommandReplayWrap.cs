/*
 * Exposes the FMOD Studio CommandReplay handle to Lua through the tolua binding layer. Register
 * builds a Lua class whose entries map Lua names to the static callbacks below. Each callback
 * checks how many values are on the Lua stack and takes the CommandReplay from slot 1. It converts
 * any further slots to C# values, calls the CommandReplay method of the same name, and pushes the
 * FMOD.RESULT first, then any out values. The int each callback returns is how many values it
 * pushed. Every callback except the tostring one turns a thrown exception into a Lua error.
 */
using System;
using LuaInterface;

public class FMOD_Studio_CommandReplayWrap
{
	/// <summary>
	/// Every RegFunction call must sit between BeginClass and EndClass, which open and close the
	/// class table being filled. The base type given to BeginClass is System.Object.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.CommandReplay), typeof(System.Object));
		L.RegFunction("getSystem", new LuaCSFunction(getSystem));
		L.RegFunction("getLength", new LuaCSFunction(getLength));
		L.RegFunction("getCommandCount", new LuaCSFunction(getCommandCount));
		L.RegFunction("getCommandInfo", new LuaCSFunction(getCommandInfo));
		L.RegFunction("getCommandString", new LuaCSFunction(getCommandString));
		L.RegFunction("getCommandAtTime", new LuaCSFunction(getCommandAtTime));
		L.RegFunction("setBankPath", new LuaCSFunction(setBankPath));
		L.RegFunction("start", new LuaCSFunction(start));
		L.RegFunction("stop", new LuaCSFunction(stop));
		L.RegFunction("seekToTime", new LuaCSFunction(seekToTime));
		L.RegFunction("seekToCommand", new LuaCSFunction(seekToCommand));
		L.RegFunction("getPaused", new LuaCSFunction(getPaused));
		L.RegFunction("setPaused", new LuaCSFunction(setPaused));
		L.RegFunction("getPlaybackState", new LuaCSFunction(getPlaybackState));
		L.RegFunction("getCurrentCommand", new LuaCSFunction(getCurrentCommand));
		L.RegFunction("release", new LuaCSFunction(release));
		L.RegFunction("setFrameCallback", new LuaCSFunction(setFrameCallback));
		L.RegFunction("setLoadBankCallback", new LuaCSFunction(setLoadBankCallback));
		L.RegFunction("setCreateInstanceCallback", new LuaCSFunction(setCreateInstanceCallback));
		L.RegFunction("getUserData", new LuaCSFunction(getUserData));
		L.RegFunction("setUserData", new LuaCSFunction(setUserData));
		// Lua code constructs instances through the name New, not through a CommandReplay
		// constructor name.
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_Studio_CommandReplay));
		// Binding __eq means Lua's == operator on two of these userdata compares the wrapped
		// handles through op_Equality, not by userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Builds a CommandReplay around a raw pointer taken from Lua. Exactly one argument is
	/// accepted; any other count raises a Lua error naming the ctor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Studio_CommandReplay(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// lua_touserdata gives the address held by a light or full userdata in slot 1, and
				// that address becomes the handle.
				System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
				FMOD.Studio.CommandReplay obj = new FMOD.Studio.CommandReplay(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Studio.CommandReplay.New");
			}
		}
		catch(Exception e)
		{
			// Catching here turns the C# exception into a Lua error, so the Lua caller sees a
			// normal script error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns two values to Lua, the RESULT and the owning Studio System wrapped as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSystem(IntPtr L)
	{
		try
		{
			// The count is 2 although only slot 1 is read. The Lua call therefore passes self plus
			// one placeholder for the out parameter, and this pattern repeats in every getter with
			// out values below.
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.Studio.System arg0;
			FMOD.RESULT o = obj.getSystem(out arg0);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			float arg0;
			FMOD.RESULT o = obj.getLength(out arg0);
			ToLua.Push(L, o);
			// The float length is widened to a Lua number; the unit is whatever
			// CommandReplay.getLength reports.
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCommandCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			int arg0;
			FMOD.RESULT o = obj.getCommandCount(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCommandInfo(IntPtr L)
	{
		try
		{
			// Three slots are expected: self, the command index, and a placeholder for the out
			// COMMAND_INFO.
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// The cast truncates toward zero, so a Lua value of 2.7 asks for command 2 and -0.5
			// becomes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.Studio.COMMAND_INFO arg1;
			FMOD.RESULT o = obj.getCommandInfo(arg0, out arg1);
			ToLua.Push(L, o);
			// COMMAND_INFO is pushed through PushValue, the tolua path for value types, rather
			// than PushObject.
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCommandString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// Same truncating index conversion as getCommandInfo; the out string goes back as a
			// Lua string in slot two of the results.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1;
			FMOD.RESULT o = obj.getCommandString(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushstring(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCommandAtTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// The Lua number (a double) is narrowed to float before the lookup, so very precise
			// times lose digits beyond float precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1;
			FMOD.RESULT o = obj.getCommandAtTime(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setBankPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// CheckString raises a Lua error if slot 2 is not convertible to a string, and the
			// exception handler below reports it.
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.RESULT o = obj.setBankPath(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int start(IntPtr L)
	{
		try
		{
			// start, stop and release take only self, so exactly one stack value is allowed.
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.RESULT o = obj.start();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.RESULT o = obj.stop();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int seekToTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// Same double-to-float narrowing as getCommandAtTime; the result of the seek is
			// reported only through the returned RESULT.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.seekToTime(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int seekToCommand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// Truncating conversion again: seekToCommand(3.9) seeks to command 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.seekToCommand(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPaused(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			bool arg0;
			FMOD.RESULT o = obj.getPaused(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPaused(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// luaL_checkboolean requires slot 2 to be present and checked as a boolean, unlike the
			// placeholder slots in the getters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT o = obj.setPaused(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPlaybackState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.Studio.PLAYBACK_STATE arg0;
			FMOD.RESULT o = obj.getPlaybackState(out arg0);
			ToLua.Push(L, o);
			// PLAYBACK_STATE is an enum and is pushed through ToLua.Push, so Lua receives the enum
			// wrapper rather than a plain number.
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCurrentCommand(IntPtr L)
	{
		try
		{
			// Both outputs need a placeholder, giving self plus two, and the three returned values
			// are RESULT, command index and time, in that order.
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			int arg0;
			float arg1;
			FMOD.RESULT o = obj.getCurrentCommand(out arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int release(IntPtr L)
	{
		try
		{
			// After release the wrapped handle is expected to be finished with; this callback only
			// forwards the call and reports the RESULT.
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.RESULT o = obj.release();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setFrameCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK arg0 = null;
			// The second argument may be either a Lua function or an existing C# delegate of the
			// callback type, and its Lua type decides which conversion runs.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				// For non-function values CheckObject demands an object of the delegate type and
				// raises a Lua error otherwise.
				arg0 = (FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function in a delegate of the requested type, so
				// FMOD can later invoke Lua code through it. The as-cast gives null rather than
				// throwing if the factory returns another type.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK), func) as FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK;
			}

			FMOD.RESULT o = obj.setFrameCallback(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLoadBankCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.Studio.COMMANDREPLAY_LOAD_BANK_CALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// Same function-or-delegate choice as setFrameCallback, here for the bank-loading
			// callback type.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.Studio.COMMANDREPLAY_LOAD_BANK_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.COMMANDREPLAY_LOAD_BANK_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.Studio.COMMANDREPLAY_LOAD_BANK_CALLBACK), func) as FMOD.Studio.COMMANDREPLAY_LOAD_BANK_CALLBACK;
			}

			FMOD.RESULT o = obj.setLoadBankCallback(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCreateInstanceCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			FMOD.Studio.COMMANDREPLAY_CREATE_INSTANCE_CALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// Same function-or-delegate choice as setFrameCallback, here for the instance-creation
			// callback type.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.Studio.COMMANDREPLAY_CREATE_INSTANCE_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.COMMANDREPLAY_CREATE_INSTANCE_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.Studio.COMMANDREPLAY_CREATE_INSTANCE_CALLBACK), func) as FMOD.Studio.COMMANDREPLAY_CREATE_INSTANCE_CALLBACK;
			}

			FMOD.RESULT o = obj.setCreateInstanceCallback(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			System.IntPtr arg0;
			FMOD.RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			// The pointer goes back as light userdata, which setUserData reads with
			// lua_touserdata, so a pointer stored from Lua comes back as the same address.
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.CommandReplay obj = (FMOD.Studio.CommandReplay)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.CommandReplay));
			// Whatever userdata sits in slot 2 is stored as a bare address; Lua's own garbage
			// collector is not told anything about it.
			System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT o = obj.setUserData(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is unchecked, so a value that is not a HandleBase makes the cast throw and
			// becomes a Lua error through the catch.
			FMOD.Studio.HandleBase arg0 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 1);
			FMOD.Studio.HandleBase arg1 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 2);
			// The comparison uses whatever == operator HandleBase defines, so two distinct wrapper
			// objects can compare equal in Lua.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// This method has no try block; a missing or unknown object simply yields nil instead of
		// an error.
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
