/*
 * Exposes the FMOD.ERRORCALLBACK_INSTANCETYPE enum to Lua as a table of named constants plus an
 * IntToEnum converter. Register opens the enum with BeginEnum, binds twenty names, each to a
 * getter with a null setter, registers IntToEnum and closes with EndEnum. Every registration must
 * fall between those two calls to land in the enum's table. Each getter ignores its arguments,
 * pushes one constant and returns 1.
 */
using System;

using LuaInterface;



public class FMOD_ERRORCALLBACK_INSTANCETYPEWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(FMOD.ERRORCALLBACK_INSTANCETYPE));
        L.RegVar("NONE", get_NONE, null);
        L.RegVar("SYSTEM", get_SYSTEM, null);
        L.RegVar("CHANNEL", get_CHANNEL, null);
        L.RegVar("CHANNELGROUP", get_CHANNELGROUP, null);
        L.RegVar("CHANNELCONTROL", get_CHANNELCONTROL, null);
        L.RegVar("SOUND", get_SOUND, null);
        L.RegVar("SOUNDGROUP", get_SOUNDGROUP, null);
        L.RegVar("DSP", get_DSP, null);
        L.RegVar("DSPCONNECTION", get_DSPCONNECTION, null);
        L.RegVar("GEOMETRY", get_GEOMETRY, null);
        L.RegVar("REVERB3D", get_REVERB3D, null);
        L.RegVar("STUDIO_SYSTEM", get_STUDIO_SYSTEM, null);
        L.RegVar("STUDIO_EVENTDESCRIPTION", get_STUDIO_EVENTDESCRIPTION, null);
        L.RegVar("STUDIO_EVENTINSTANCE", get_STUDIO_EVENTINSTANCE, null);
        L.RegVar("STUDIO_PARAMETERINSTANCE", get_STUDIO_PARAMETERINSTANCE, null);
        L.RegVar("STUDIO_CUEINSTANCE", get_STUDIO_CUEINSTANCE, null);
        L.RegVar("STUDIO_BUS", get_STUDIO_BUS, null);
        L.RegVar("STUDIO_VCA", get_STUDIO_VCA, null);
        L.RegVar("STUDIO_BANK", get_STUDIO_BANK, null);
        L.RegVar("STUDIO_COMMANDREPLAY", get_STUDIO_COMMANDREPLAY, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
   }

    /// <summary>
    /// MonoPInvokeCallback marks the static method as a callback that native Lua code may call,
    /// which ahead-of-time compiled Unity builds need for such callbacks. Every binding method in
    /// these wrappers carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_NONE(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.NONE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SYSTEM(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.SYSTEM);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CHANNEL(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.CHANNEL);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CHANNELGROUP(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.CHANNELGROUP);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CHANNELCONTROL(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.CHANNELCONTROL);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SOUND(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.SOUND);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SOUNDGROUP(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.SOUNDGROUP);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DSP(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.DSP);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DSPCONNECTION(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.DSPCONNECTION);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GEOMETRY(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.GEOMETRY);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_REVERB3D(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.REVERB3D);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_SYSTEM(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_SYSTEM);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_EVENTDESCRIPTION(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_EVENTDESCRIPTION);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_EVENTINSTANCE(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_EVENTINSTANCE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_PARAMETERINSTANCE(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_PARAMETERINSTANCE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_CUEINSTANCE(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_CUEINSTANCE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_BUS(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_BUS);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_VCA(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_VCA);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_BANK(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_BANK);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_STUDIO_COMMANDREPLAY(IntPtr L)
    {
        ToLua.Push(L, FMOD.ERRORCALLBACK_INSTANCETYPE.STUDIO_COMMANDREPLAY);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Slot 1 is read as a number and cast to int, dropping any fraction, so 3.5 gives 3. The
        // enum cast does no range check, so 99 produces a value of the enum type with no
        // registered name.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.ERRORCALLBACK_INSTANCETYPE o = (FMOD.ERRORCALLBACK_INSTANCETYPE)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
