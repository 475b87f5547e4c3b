/*
 * Makes the FMOD.DEBUG_MODE enum visible to Lua as an enum entry, with each constant as a
 * read-only field and IntToEnum to turn plain numbers into the enum.
 */
using System;
using LuaInterface;

public class FMOD_DEBUG_MODEWrap
{
	public FMOD_DEBUG_MODEWrap()
	{
    }

    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(FMOD.DEBUG_MODE));
        // The null setter leaves the field read-only, and each read calls the getter, which pushes
        // the enum value.
        L.RegVar("TTY", new LuaCSFunction(get_TTY), null);
        L.RegVar("FILE", new LuaCSFunction(get_FILE), null);
        L.RegVar("CALLBACK", new LuaCSFunction(get_CALLBACK), null);
        L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
        L.EndEnum();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_TTY(IntPtr L)
    {
        ToLua.Push(L, FMOD.DEBUG_MODE.TTY);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_FILE(IntPtr L)
    {
        ToLua.Push(L, FMOD.DEBUG_MODE.FILE);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CALLBACK(IntPtr L)
    {
        ToLua.Push(L, FMOD.DEBUG_MODE.CALLBACK);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // lua_tonumber gives 0 for a non-number, and the casts neither round nor validate: 2.9
        // becomes 2 and is pushed as a DEBUG_MODE.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.DEBUG_MODE o = (FMOD.DEBUG_MODE)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
