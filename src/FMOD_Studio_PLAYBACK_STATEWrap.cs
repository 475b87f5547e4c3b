/*
 * Makes the PLAYBACK_STATE enum readable from Lua. A table of named read-only constants is built
 * between BeginEnum and EndEnum, and IntToEnum rebuilds an enum value from a number. Each callback
 * leaves one value on the Lua stack and returns 1 to report it.
 */
using System;
using LuaInterface;

public class FMOD_Studio_PLAYBACK_STATEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.PLAYBACK_STATE));
		L.RegVar("PLAYING", get_PLAYING, null);
		L.RegVar("SUSTAINING", get_SUSTAINING, null);
		L.RegVar("STOPPED", get_STOPPED, null);
		L.RegVar("STARTING", get_STARTING, null);
		L.RegVar("STOPPING", get_STOPPING, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PLAYING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PLAYBACK_STATE.PLAYING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SUSTAINING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PLAYBACK_STATE.SUSTAINING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_STOPPED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PLAYBACK_STATE.STOPPED);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_STARTING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PLAYBACK_STATE.STARTING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_STOPPING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PLAYBACK_STATE.STOPPING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Truncation toward zero turns 3.8 into 3, and any integer is accepted because the enum
		// cast performs no validation.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.PLAYBACK_STATE o = (FMOD.Studio.PLAYBACK_STATE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
