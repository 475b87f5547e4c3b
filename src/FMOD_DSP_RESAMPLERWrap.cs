/*
 * Exposes the FMOD.DSP_RESAMPLER enum to Lua as a table of constants. Register must do all its
 * binding between BeginEnum and EndEnum. Each RegVar pairs a member name with a getter and a null
 * setter, so Lua can read the name but has no setter to assign through, and IntToEnum goes into
 * the same table.
 */
using System;

using LuaInterface;



public class FMOD_DSP_RESAMPLERWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(FMOD.DSP_RESAMPLER));
        L.RegVar("DEFAULT", get_DEFAULT, null);
        L.RegVar("NOINTERP", get_NOINTERP, null);
        L.RegVar("LINEAR", get_LINEAR, null);
        L.RegVar("CUBIC", get_CUBIC, null);
        L.RegVar("SPLINE", get_SPLINE, null);
        L.RegVar("MAX", get_MAX, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
   }

    /// <summary>
    /// Each getter pushes one enum constant and returns 1, the number of values it leaves on the
    /// Lua stack for the caller.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DEFAULT(IntPtr L)
    {
        ToLua.Push(L, FMOD.DSP_RESAMPLER.DEFAULT);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_NOINTERP(IntPtr L)
    {
        ToLua.Push(L, FMOD.DSP_RESAMPLER.NOINTERP);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LINEAR(IntPtr L)
    {
        ToLua.Push(L, FMOD.DSP_RESAMPLER.LINEAR);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CUBIC(IntPtr L)
    {
        ToLua.Push(L, FMOD.DSP_RESAMPLER.CUBIC);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SPLINE(IntPtr L)
    {
        ToLua.Push(L, FMOD.DSP_RESAMPLER.SPLINE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MAX(IntPtr L)
    {
        ToLua.Push(L, FMOD.DSP_RESAMPLER.MAX);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // The number in slot 1 is truncated by the int cast, so 2.9 becomes 2. The enum cast
        // accepts any int, including one with no named member.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        FMOD.DSP_RESAMPLER o = (FMOD.DSP_RESAMPLER)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
