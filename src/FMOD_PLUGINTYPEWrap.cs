/*
 * Publishes FMOD.PLUGINTYPE to Lua in the same way: Register opens an enum table, binds OUTPUT,
 * CODEC, DSP and MAX as read-only getters that each push one value, adds IntToEnum, and closes the
 * table.
 */
using System;
using LuaInterface;

public class FMOD_PLUGINTYPEWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(FMOD.PLUGINTYPE));
		L.RegVar("OUTPUT", get_OUTPUT, null);
		L.RegVar("CODEC", get_CODEC, null);
		L.RegVar("DSP", get_DSP, null);
		L.RegVar("MAX", get_MAX, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OUTPUT(IntPtr L)
	{
		ToLua.Push(L, FMOD.PLUGINTYPE.OUTPUT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CODEC(IntPtr L)
	{
		ToLua.Push(L, FMOD.PLUGINTYPE.CODEC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DSP(IntPtr L)
	{
		ToLua.Push(L, FMOD.PLUGINTYPE.DSP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.PLUGINTYPE.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A fractional input is truncated toward zero, and the unchecked enum cast also accepts
		// values outside the declared members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.PLUGINTYPE o = (FMOD.PLUGINTYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
