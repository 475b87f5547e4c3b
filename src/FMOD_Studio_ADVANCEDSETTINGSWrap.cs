/*
 * Exposes the Studio ADVANCEDSETTINGS struct to Lua as a value type with a constructor and four
 * readable and writable integer fields. Unboxing copies the struct, so each getter reads from a
 * local copy. Each setter changes its copy and then writes it back into the Lua value with
 * ToLua.SetBack. An accessor reached with a nil receiver reports an "attempt to index ... on a nil
 * value" message; any other failure passes on the exception's own message.
 */
using System;
using LuaInterface;

public class FMOD_Studio_ADVANCEDSETTINGSWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A null base type registers the struct with no parent class.
		L.BeginClass(typeof(FMOD.Studio.ADVANCEDSETTINGS), null);
		// New takes no arguments and returns a zeroed struct, so every field has to be set
		// afterwards.
		L.RegFunction("New", _CreateFMOD_Studio_ADVANCEDSETTINGS);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("cbSize", get_cbSize, set_cbSize);
		L.RegVar("commandQueueSize", get_commandQueueSize, set_commandQueueSize);
		L.RegVar("handleInitialSize", get_handleInitialSize, set_handleInitialSize);
		L.RegVar("studioUpdatePeriod", get_studioUpdatePeriod, set_studioUpdatePeriod);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Studio_ADVANCEDSETTINGS(System.IntPtr L)
	{
		// default(...) leaves every field at zero, so cbSize also starts at 0.
		ToLua.PushValue(L, default(FMOD.Studio.ADVANCEDSETTINGS));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cbSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// Unboxing a null obj into the struct type throws NullReferenceException, which the
			// catch turns into the nil-index message.
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			int ret = target.cbSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index cbSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_commandQueueSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			int ret = target.commandQueueSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index commandQueueSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_handleInitialSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			int ret = target.handleInitialSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index handleInitialSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_studioUpdatePeriod(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			int ret = target.studioUpdatePeriod;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index studioUpdatePeriod on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cbSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			// luaL_checknumber raises a Lua error for a non-number. The cast to int truncates
			// toward zero, so 2.9 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.cbSize = arg0;
			// target is an unboxed copy. Without SetBack the assignment would stay local, and Lua
			// would keep seeing the old value.
			ToLua.SetBack(L, 1, target);
			// Returning 0 because an assignment gives no result back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index cbSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_commandQueueSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			// The same truncating conversion applies here: a Lua value of 16.7 is stored as 16.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.commandQueueSize = arg0;
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index commandQueueSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_handleInitialSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.handleInitialSize = arg0;
			// The write-back is needed here as in set_cbSize. Leaving it out silently discards the
			// new handleInitialSize.
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index handleInitialSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_studioUpdatePeriod(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.ADVANCEDSETTINGS target = (FMOD.Studio.ADVANCEDSETTINGS)obj;
			// Truncation again: a Lua value of 20.5 stores 20 in studioUpdatePeriod.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.studioUpdatePeriod = arg0;
			// This writes the modified copy back to stack index 1, the Lua-side struct that the
			// assignment targeted.
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index studioUpdatePeriod on a nil value" : e.Message);
		}
	}
}
