/*
 * Makes the FMOD.DRIVER_STATE enum visible to Lua, with read-only CONNECTED and DEFAULT fields and
 * an IntToEnum converter.
 */
using System;
using LuaInterface;

public class FMOD_DRIVER_STATEWrap
{
	public FMOD_DRIVER_STATEWrap()
	{
	}

    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(FMOD.DRIVER_STATE));
        // A null setter makes each field read-only; reading it runs the getter, which pushes the
        // constant.
        L.RegVar("CONNECTED", new LuaCSFunction(get_CONNECTED), null);
        L.RegVar("DEFAULT", new LuaCSFunction(get_DEFAULT), null);
        L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
        L.EndEnum();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CONNECTED(IntPtr L)
    {
        ToLua.Push(L, FMOD.DRIVER_STATE.CONNECTED);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DEFAULT(IntPtr L)
    {
        ToLua.Push(L, FMOD.DRIVER_STATE.DEFAULT);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Non-numeric input reads as 0. The fraction is truncated, and the resulting int is cast
        // straight to DRIVER_STATE without a range check.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.DRIVER_STATE o = (FMOD.DRIVER_STATE)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
