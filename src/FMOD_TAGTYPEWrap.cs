/*
 * Mirrors FMOD.TAGTYPE into a Lua enum table using the same tolua pattern as the other enum
 * wrappers. Register must run against a LuaState before Lua code can read the members. Between
 * BeginEnum and EndEnum it pairs each member name with a callback. Each callback pushes its
 * constant and reports one result. IntToEnum covers the reverse direction: it takes a number from
 * Lua and pushes it back typed as TAGTYPE, so it can be compared with the named members.
 */
using System;
using LuaInterface;

public class FMOD_TAGTYPEWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Everything registered until EndEnum lands in the TAGTYPE table. Every member is passed a
        // null setter, so no write path is bound for it.
        L.BeginEnum(typeof(FMOD.TAGTYPE));
        L.RegVar("UNKNOWN", new LuaInterface.LuaCSFunction(get_UNKNOWN), null);
        L.RegVar("ID3V1", new LuaInterface.LuaCSFunction(get_ID3V1), null);
        L.RegVar("ID3V2", new LuaInterface.LuaCSFunction(get_ID3V2), null);
        L.RegVar("VORBISCOMMENT", new LuaInterface.LuaCSFunction(get_VORBISCOMMENT), null);
        L.RegVar("SHOUTCAST", new LuaInterface.LuaCSFunction(get_SHOUTCAST), null);
        L.RegVar("ICECAST", new LuaInterface.LuaCSFunction(get_ICECAST), null);
        L.RegVar("ASF", new LuaInterface.LuaCSFunction(get_ASF), null);
        L.RegVar("MIDI", new LuaInterface.LuaCSFunction(get_MIDI), null);
        L.RegVar("PLAYLIST", new LuaInterface.LuaCSFunction(get_PLAYLIST), null);
        // The Lua field named FMOD is a member of this enum table. It is unrelated to the FMOD
        // namespace on the C# side.
        L.RegVar("FMOD", new LuaInterface.LuaCSFunction(get_FMOD), null);
        L.RegVar("USER", new LuaInterface.LuaCSFunction(get_USER), null);
        // MAX is registered exactly like the real tag kinds, so Lua code that loops over the
        // table's fields will meet it too.
        L.RegVar("MAX", new LuaInterface.LuaCSFunction(get_MAX), null);
        L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
        L.EndEnum();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UNKNOWN(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.UNKNOWN);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ID3V1(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.ID3V1);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ID3V2(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.ID3V2);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_VORBISCOMMENT(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.VORBISCOMMENT);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHOUTCAST(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.SHOUTCAST);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ICECAST(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.ICECAST);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ASF(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.ASF);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MIDI(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.MIDI);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PLAYLIST(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.PLAYLIST);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FMOD(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.FMOD);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_USER(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.USER);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MAX(System.IntPtr L)
    {
        ToLua.Push(L, FMOD.TAGTYPE.MAX);
        return 1;
    }

    /// <summary>
    /// Converts a raw number into TAGTYPE. The only return value is the pushed enum.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // Slot 1 is read as a number and truncated toward zero (2.7 becomes 2). The cast accepts
        // any int, including values outside the named members.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.TAGTYPE result = (FMOD.TAGTYPE)arg0;
        ToLua.Push(L, result);
        return 1;
    }
}
