/*
 * Makes FMOD.Channel usable from Lua through ToLua. Register opens a class entry with
 * FMOD.ChannelControl as the base and binds each callback under its Lua name. Setters convert Lua
 * numbers by cast, call the matching Channel method and return only the FMOD.RESULT. Getters
 * return the RESULT first and then each out value, so a script unpacks several results. TIMEUNIT
 * arguments are fetched as enum objects with CheckObject, not read as plain numbers.
 */
using System;
using LuaInterface;

public class FMOD_ChannelWrap
{
	public FMOD_ChannelWrap()
	{
    }

    public static void Register(LuaState L)
    {
        // Functions bound between BeginClass and EndClass attach to the Channel entry, and each
        // RegFunction name is the exact name Lua code calls.
        L.BeginClass(typeof(FMOD.Channel), typeof(FMOD.ChannelControl), null);
        L.RegFunction("setFrequency", new LuaCSFunction(setFrequency));
        L.RegFunction("getFrequency", new LuaCSFunction(getFrequency));
        L.RegFunction("setPriority", new LuaCSFunction(setPriority));
        L.RegFunction("getPriority", new LuaCSFunction(getPriority));
        L.RegFunction("setPosition", new LuaCSFunction(setPosition));
        L.RegFunction("getPosition", new LuaCSFunction(getPosition));
        L.RegFunction("setChannelGroup", new LuaCSFunction(setChannelGroup));
        L.RegFunction("getChannelGroup", new LuaCSFunction(getChannelGroup));
        L.RegFunction("setLoopCount", new LuaCSFunction(setLoopCount));
        L.RegFunction("getLoopCount", new LuaCSFunction(getLoopCount));
        L.RegFunction("setLoopPoints", new LuaCSFunction(setLoopPoints));
        L.RegFunction("getLoopPoints", new LuaCSFunction(getLoopPoints));
        L.RegFunction("isVirtual", new LuaCSFunction(isVirtual));
        L.RegFunction("getCurrentSound", new LuaCSFunction(getCurrentSound));
        L.RegFunction("getIndex", new LuaCSFunction(getIndex));
        L.RegFunction("New", new LuaCSFunction(_CreateFMOD_Channel));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateFMOD_Channel(IntPtr L)
    {
        try
        {
            // Only one argument is accepted. Slot 1 must hold a userdata pointer, which is wrapped
            // in a new Channel; any other count raises the error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
                FMOD.Channel obj = new FMOD.Channel(arg0);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Channel.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setFrequency(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            // The Lua number is a double narrowed to float, so precision beyond float is lost:
            // 44100.000001 arrives as 44100.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            FMOD.RESULT o = obj.setFrequency(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getFrequency(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            float arg0;
            FMOD.RESULT o = obj.getFrequency(out arg0);
            ToLua.Push(L, o);
            // The float out value goes back to Lua as a number, the second result after the
            // RESULT.
            LuaDLL.lua_pushnumber(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setPriority(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            // The int cast truncates toward zero, so a priority of 3.8 is passed as 3.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.RESULT o = obj.setPriority(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getPriority(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            int arg0;
            FMOD.RESULT o = obj.getPriority(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setPosition(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            // The uint cast drops the fraction, so 1500.7 becomes 1500. Slot 3 must hold a
            // TIMEUNIT; CheckObject throws otherwise, and the catch reports the failure to Lua.
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            FMOD.TIMEUNIT arg1 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
            FMOD.RESULT o = obj.setPosition(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getPosition(IntPtr L)
    {
        try
        {
            // Three arguments are required but slot 2 is never read. The position is an out value,
            // so the only input is the TIMEUNIT in slot 3, and the position comes back as the
            // second result.
            ToLua.CheckArgsCount(L, 3);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            uint arg0;
            FMOD.TIMEUNIT arg1 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
            FMOD.RESULT o = obj.getPosition(out arg0, arg1);
            ToLua.Push(L, o);
            LuaDLL.lua_pushnumber(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setChannelGroup(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            // Slot 2 must hold a ChannelGroup object; the RESULT alone tells the script whether
            // the call succeeded.
            FMOD.ChannelGroup arg0 = (FMOD.ChannelGroup)ToLua.CheckObject(L, 2, typeof(FMOD.ChannelGroup));
            FMOD.RESULT o = obj.setChannelGroup(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getChannelGroup(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            FMOD.ChannelGroup arg0 = null;
            FMOD.RESULT o = obj.getChannelGroup(out arg0);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setLoopCount(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.RESULT o = obj.setLoopCount(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getLoopCount(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            int arg0;
            FMOD.RESULT o = obj.getLoopCount(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setLoopPoints(IntPtr L)
    {
        try
        {
            // Five arguments are taken in order: self, loop start, its TIMEUNIT, loop end, its
            // TIMEUNIT. Each position is truncated to uint, so 0 and 44099.9 become 0 and 44099.
            ToLua.CheckArgsCount(L, 5);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            FMOD.TIMEUNIT arg1 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
            uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 4);
            FMOD.TIMEUNIT arg3 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 5, typeof(FMOD.TIMEUNIT));
            FMOD.RESULT o = obj.setLoopPoints(arg0, arg1, arg2, arg3);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getLoopPoints(IntPtr L)
    {
        try
        {
            // The slot layout matches setLoopPoints, but slots 2 and 4 are not read; only the two
            // TIMEUNITs in slots 3 and 5 are inputs.
            ToLua.CheckArgsCount(L, 5);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            uint arg0;
            FMOD.TIMEUNIT arg1 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
            uint arg2;
            FMOD.TIMEUNIT arg3 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 5, typeof(FMOD.TIMEUNIT));
            FMOD.RESULT o = obj.getLoopPoints(out arg0, arg1, out arg2, arg3);
            ToLua.Push(L, o);
            LuaDLL.lua_pushnumber(L, arg0);
            LuaDLL.lua_pushnumber(L, arg2);
            // Three values were pushed in the order RESULT, loop start, loop end, hence the count
            // of 3.
            return 3;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int isVirtual(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            bool arg0;
            FMOD.RESULT o = obj.isVirtual(out arg0);
            ToLua.Push(L, o);
            // The bool out value becomes a Lua boolean, the second result after the RESULT.
            LuaDLL.lua_pushboolean(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getCurrentSound(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            // The Sound starts as null and holds whatever getCurrentSound writes to it; PushObject
            // then places it after the RESULT.
            FMOD.Sound arg0 = null;
            FMOD.RESULT o = obj.getCurrentSound(out arg0);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getIndex(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Channel obj = (FMOD.Channel)ToLua.CheckObject(L, 1, typeof(FMOD.Channel));
            int arg0;
            FMOD.RESULT o = obj.getIndex(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Neither operand's type is checked before the cast; a value that is not a HandleBase
            // makes the cast throw, and the catch turns that into a Lua error.
            FMOD.HandleBase arg0 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
            FMOD.HandleBase arg1 = (FMOD.HandleBase)ToLua.ToObject(L, 2);
            // The comparison uses == as resolved for HandleBase, so an operator declared only on
            // Channel is not used.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // No try/catch here; nil is pushed when slot 1 yields no object.
        object obj = ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaDLL.lua_pushnil(L);
        }

        return 1;
    }
}
