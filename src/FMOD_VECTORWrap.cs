/*
 * Gives Lua scripts an FMOD.VECTOR with x, y and z fields that they can read and write. New pushes
 * a default vector by value. Each getter takes the receiver from slot 1 and pushes one float as a
 * Lua number. Each setter reads a number from slot 2, assigns it to a local copy and writes that
 * copy back to slot 1 with SetBack. All accessors share one error rule: if slot 1 yields no
 * object, the error names the field being indexed on a nil value; otherwise the exception's own
 * message is used.
 */
using System;
using LuaInterface;

public class FMOD_VECTORWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // No base type is passed. The field accessors and metamethods until EndClass form the
        // Lua-side class.
        L.BeginClass(typeof(FMOD.VECTOR), null);
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_VECTOR));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
        L.RegVar("x", new LuaInterface.LuaCSFunction(get_x), new LuaInterface.LuaCSFunction(set_x));
        L.RegVar("y", new LuaInterface.LuaCSFunction(get_y), new LuaInterface.LuaCSFunction(set_y));
        L.RegVar("z", new LuaInterface.LuaCSFunction(get_z), new LuaInterface.LuaCSFunction(set_z));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFMOD_VECTOR(System.IntPtr L)
    {
        // Takes no arguments from Lua; the new vector starts with its default field values.
        ToLua.PushValue(L, new FMOD.VECTOR());
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(System.IntPtr L)
    {
        // Backs __tostring; a receiver that converts to null prints as nil rather than raising an
        // error.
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_x(System.IntPtr L)
    {
        // Starts as null so the catch can detect a missing receiver even if ToObject itself
        // throws.
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.VECTOR val = (FMOD.VECTOR)obj;
            float ret = val.x;
            // A float widens exactly to a Lua double, so reading never changes the value.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index x on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_y(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.VECTOR val = (FMOD.VECTOR)obj;
            float ret = val.y;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index y on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_z(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.VECTOR val = (FMOD.VECTOR)obj;
            float ret = val.z;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index z on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_x(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.VECTOR val = (FMOD.VECTOR)obj;
            // luaL_checknumber raises a Lua error for a non-number. Narrowing the double to float
            // rounds it, so 0.1 is stored as the nearest float, and a value beyond float range
            // such as 1e40 becomes infinity.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            val.x = arg0;
            // val is a local copy. SetBack writes it back to slot 1, and without it the new x
            // would be lost.
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index x on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_y(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.VECTOR val = (FMOD.VECTOR)obj;
            // Same narrowing as x: the Lua double is rounded to float precision before it is
            // stored.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            val.y = arg0;
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index y on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_z(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.VECTOR val = (FMOD.VECTOR)obj;
            // Same path as the other setters: check for a number, narrow it to float, assign it to
            // the copy, then SetBack.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            val.z = arg0;
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index z on a nil value" : e.Message);
        }
    }
}
