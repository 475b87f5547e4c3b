/*
 * Exposes the FMOD.TAGDATATYPE enum to Lua through tolua. Register opens an enum table, binds each
 * named member to a getter callback, adds IntToEnum and then closes the table. Every getter pushes
 * one fixed enum value onto the Lua stack and returns 1, which is the number of results handed
 * back to Lua. IntToEnum turns a plain Lua number into this enum type.
 */
using System;
using LuaInterface;

public class FMOD_TAGDATATYPEWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Every RegVar and RegFunction call below attaches to the table opened here, so they must
        // stay between BeginEnum and EndEnum. Each member gets a getter and a null setter.
        L.BeginEnum(typeof(FMOD.TAGDATATYPE));
        L.RegVar("BINARY", new LuaInterface.LuaCSFunction(get_BINARY), null);
        L.RegVar("INT", new LuaInterface.LuaCSFunction(get_INT), null);
        L.RegVar("FLOAT", new LuaInterface.LuaCSFunction(get_FLOAT), null);
        L.RegVar("STRING", new LuaInterface.LuaCSFunction(get_STRING), null);
        L.RegVar("STRING_UTF16", new LuaInterface.LuaCSFunction(get_STRING_UTF16), null);
        L.RegVar("STRING_UTF16BE", new LuaInterface.LuaCSFunction(get_STRING_UTF16BE), null);
        L.RegVar("STRING_UTF8", new LuaInterface.LuaCSFunction(get_STRING_UTF8), null);
        L.RegVar("CDTOC", new LuaInterface.LuaCSFunction(get_CDTOC), null);
        L.RegVar("MAX", new LuaInterface.LuaCSFunction(get_MAX), null);
        L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
        L.EndEnum();
    }

    /// <summary>
    /// The attribute lets native Lua code call this static method back as a LuaCSFunction. The same
    /// pattern repeats for every getter in this class.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BINARY(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.BINARY);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_INT(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.INT);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FLOAT(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.FLOAT);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STRING(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.STRING);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STRING_UTF16(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.STRING_UTF16);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STRING_UTF16BE(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.STRING_UTF16BE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STRING_UTF8(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.STRING_UTF8);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CDTOC(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.CDTOC);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MAX(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGDATATYPE.MAX);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // Reads stack slot 1 as a number and truncates it toward zero, so 3.9 becomes 3. The int
        // is cast without checking that it names a member, so 42 still yields a TAGDATATYPE value,
        // just one with no name.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.TAGDATATYPE result = (FMOD.TAGDATATYPE)arg0;
        ToLua.Push(L, result);
        return 1;
    }
}
