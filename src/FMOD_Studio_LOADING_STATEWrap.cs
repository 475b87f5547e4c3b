/*
 * Publishes the LOADING_STATE enum to Lua as a closed table of constants. Each getter pushes one
 * member and reports one result. IntToEnum converts a number that Lua gets back from elsewhere
 * into the same enum type. The table exists only between BeginEnum and EndEnum.
 */
using System;
using LuaInterface;

public class FMOD_Studio_LOADING_STATEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.LOADING_STATE));
		L.RegVar("UNLOADING", get_UNLOADING, null);
		L.RegVar("UNLOADED", get_UNLOADED, null);
		L.RegVar("LOADING", get_LOADING, null);
		L.RegVar("LOADED", get_LOADED, null);
		L.RegVar("ERROR", get_ERROR, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UNLOADING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOADING_STATE.UNLOADING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UNLOADED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOADING_STATE.UNLOADED);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOADING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOADING_STATE.LOADING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOADED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOADING_STATE.LOADED);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ERROR(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOADING_STATE.ERROR);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Fractions are dropped by the int cast, so 1.5 maps to 1. Unnamed integers are not
		// rejected, since the enum cast never validates.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.LOADING_STATE o = (FMOD.Studio.LOADING_STATE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
