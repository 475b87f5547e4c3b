/*
 * Publishes the FMOD.TIMEUNIT enum to Lua as a table of named constants plus an IntToEnum
 * converter. Register has to be called once per LuaState. Each getter pushes its constant and
 * returns a single result. IntToEnum is the only entry point here that reads input from the Lua
 * stack.
 */
using System;
using LuaInterface;

public class FMOD_TIMEUNITWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // All nine members and IntToEnum are attached to the table opened here. Each member has a
        // null setter.
        L.BeginEnum(typeof(FMOD.TIMEUNIT));
        L.RegVar("MS", new LuaInterface.LuaCSFunction(get_MS), null);
        L.RegVar("PCM", new LuaInterface.LuaCSFunction(get_PCM), null);
        L.RegVar("PCMBYTES", new LuaInterface.LuaCSFunction(get_PCMBYTES), null);
        L.RegVar("RAWBYTES", new LuaInterface.LuaCSFunction(get_RAWBYTES), null);
        L.RegVar("PCMFRACTION", new LuaInterface.LuaCSFunction(get_PCMFRACTION), null);
        L.RegVar("MODORDER", new LuaInterface.LuaCSFunction(get_MODORDER), null);
        L.RegVar("MODROW", new LuaInterface.LuaCSFunction(get_MODROW), null);
        L.RegVar("MODPATTERN", new LuaInterface.LuaCSFunction(get_MODPATTERN), null);
        L.RegVar("BUFFERED", new LuaInterface.LuaCSFunction(get_BUFFERED), null);
        L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
        L.EndEnum();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MS(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.MS);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PCM(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.PCM);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PCMBYTES(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.PCMBYTES);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RAWBYTES(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.RAWBYTES);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PCMFRACTION(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.PCMFRACTION);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MODORDER(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.MODORDER);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MODROW(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.MODROW);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MODPATTERN(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.MODPATTERN);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BUFFERED(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TIMEUNIT.BUFFERED);
        return 1;
    }

    /// <summary>
    /// Lets Lua code turn a stored number back into a typed TIMEUNIT.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // Slot 1 is truncated toward zero, so 1.5 becomes 1. Any resulting int is cast straight to
        // TIMEUNIT, even one that matches no listed member.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.TIMEUNIT result = (FMOD.TIMEUNIT)arg0;
        ToLua.Push(L, result);
        return 1;
    }
}
