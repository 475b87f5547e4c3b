/*
 * Gives Lua read-only access to the INITFLAGS enum. Register opens the enum table, binds one
 * getter per member plus IntToEnum, and then closes the table, so the bindings must sit between
 * BeginEnum and EndEnum. Each getter pushes its constant and returns 1, the number of values
 * handed back to Lua.
 */
using System;
using LuaInterface;

public class FMOD_Studio_INITFLAGSWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.INITFLAGS));
		L.RegVar("NORMAL", get_NORMAL, null);
		L.RegVar("LIVEUPDATE", get_LIVEUPDATE, null);
		L.RegVar("ALLOW_MISSING_PLUGINS", get_ALLOW_MISSING_PLUGINS, null);
		L.RegVar("SYNCHRONOUS_UPDATE", get_SYNCHRONOUS_UPDATE, null);
		L.RegVar("DEFERRED_CALLBACKS", get_DEFERRED_CALLBACKS, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NORMAL(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INITFLAGS.NORMAL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LIVEUPDATE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INITFLAGS.LIVEUPDATE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ALLOW_MISSING_PLUGINS(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INITFLAGS.ALLOW_MISSING_PLUGINS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SYNCHRONOUS_UPDATE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INITFLAGS.SYNCHRONOUS_UPDATE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DEFERRED_CALLBACKS(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INITFLAGS.DEFERRED_CALLBACKS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The int cast truncates the Lua number toward zero, so 3.7 becomes 3. The enum cast
		// checks nothing, so combined flag bits pass through unchanged.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.INITFLAGS o = (FMOD.Studio.INITFLAGS)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
