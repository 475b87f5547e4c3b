/*
 * Lets Lua scripts read the LOAD_BANK_FLAGS members by name and rebuild a flags value from an
 * integer. The members are registered as getters with no setter, inside BeginEnum and EndEnum.
 */
using System;
using LuaInterface;

public class FMOD_Studio_LOAD_BANK_FLAGSWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.LOAD_BANK_FLAGS));
		L.RegVar("NORMAL", get_NORMAL, null);
		L.RegVar("NONBLOCKING", get_NONBLOCKING, null);
		L.RegVar("DECOMPRESS_SAMPLES", get_DECOMPRESS_SAMPLES, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NORMAL(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOAD_BANK_FLAGS.NORMAL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NONBLOCKING(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOAD_BANK_FLAGS.NONBLOCKING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DECOMPRESS_SAMPLES(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.LOAD_BANK_FLAGS.DECOMPRESS_SAMPLES);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Because the enum cast is unchecked, an OR-ed combination of flags survives the round
		// trip. A fractional input is truncated, so 2.5 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.LOAD_BANK_FLAGS o = (FMOD.Studio.LOAD_BANK_FLAGS)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
