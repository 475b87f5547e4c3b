/*
 * Exposes the FMOD.CHANNELORDER enum to Lua. Register opens an enum table, binds each named member
 * to a getter, and adds IntToEnum. Each callback pushes one enum value onto the Lua stack and
 * returns 1, so Lua receives that single result.
 */
using System;
using LuaInterface;

public class FMOD_CHANNELORDERWrap
{
	public static void Register(LuaState L)
	{
		// Registrations between BeginEnum and EndEnum attach to this enum's table, so EndEnum must
		// come last.
		L.BeginEnum(typeof(FMOD.CHANNELORDER));
		// The setter is null, so these members are read-only from Lua.
		L.RegVar("DEFAULT", new LuaCSFunction(get_DEFAULT), null);
		L.RegVar("WAVEFORMAT", new LuaCSFunction(get_WAVEFORMAT), null);
		L.RegVar("PROTOOLS", new LuaCSFunction(get_PROTOOLS), null);
		L.RegVar("ALLMONO", new LuaCSFunction(get_ALLMONO), null);
		L.RegVar("ALLSTEREO", new LuaCSFunction(get_ALLSTEREO), null);
		L.RegVar("ALSA", new LuaCSFunction(get_ALSA), null);
		L.RegVar("MAX", new LuaCSFunction(get_MAX), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DEFAULT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.DEFAULT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WAVEFORMAT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.WAVEFORMAT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PROTOOLS(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.PROTOOLS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ALLMONO(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.ALLMONO);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ALLSTEREO(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.ALLSTEREO);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ALSA(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.ALSA);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELORDER.MAX);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number at stack slot 1 is truncated toward zero, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Any integer is cast without a range check, so a number matching no named member still
		// yields an enum value.
		FMOD.CHANNELORDER o = (FMOD.CHANNELORDER)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
