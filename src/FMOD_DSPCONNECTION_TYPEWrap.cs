/*
 * Makes the FMOD.DSPCONNECTION_TYPE enum readable from Lua as named values, plus a converter from
 * a number. Register declares each name with a getter callback that pushes the matching enum value
 * onto the Lua stack and reports one return value.
 */
using System;
using LuaInterface;

public class FMOD_DSPCONNECTION_TYPEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.DSPCONNECTION_TYPE));
		// No setter is passed, so Lua code can read these names but has none to assign through.
		L.RegVar("STANDARD", new LuaCSFunction(get_STANDARD), null);
		L.RegVar("SIDECHAIN", new LuaCSFunction(get_SIDECHAIN), null);
		L.RegVar("SEND", new LuaCSFunction(get_SEND), null);
		L.RegVar("SEND_SIDECHAIN", new LuaCSFunction(get_SEND_SIDECHAIN), null);
		L.RegVar("MAX", new LuaCSFunction(get_MAX), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STANDARD(IntPtr L)
	{
		ToLua.Push(L, FMOD.DSPCONNECTION_TYPE.STANDARD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SIDECHAIN(IntPtr L)
	{
		ToLua.Push(L, FMOD.DSPCONNECTION_TYPE.SIDECHAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SEND(IntPtr L)
	{
		ToLua.Push(L, FMOD.DSPCONNECTION_TYPE.SEND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SEND_SIDECHAIN(IntPtr L)
	{
		ToLua.Push(L, FMOD.DSPCONNECTION_TYPE.SEND_SIDECHAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.DSPCONNECTION_TYPE.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the cast truncates it, so 2.7 becomes 2. A C# enum cast
		// does not check membership, so 99 still produces a value even though no named member
		// matches it.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.DSPCONNECTION_TYPE o = (FMOD.DSPCONNECTION_TYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
