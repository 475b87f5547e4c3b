/*
 * Exposes FMOD.ERRORCALLBACK_INFO to Lua with New, __tostring and five fields. BeginClass gets a
 * null base type, and New pushes the instance with PushValue. Field getters read the instance from
 * slot 1, cast it and push one field. Setters take the new value from slot 2, assign it and write
 * the instance back into slot 1. functionname and functionparams have a null setter, so Lua can
 * only read them.
 */
using System;

using LuaInterface;



public class FMOD_ERRORCALLBACK_INFOWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(FMOD.ERRORCALLBACK_INFO), null);
        L.RegFunction("New", _CreateFMOD_ERRORCALLBACK_INFO);
        L.RegFunction("__tostring", Lua_ToString);
        L.RegVar("result", get_result, set_result);
        L.RegVar("instancetype", get_instancetype, set_instancetype);
        L.RegVar("instance", get_instance, set_instance);
        L.RegVar("functionname", get_functionname, null);
        L.RegVar("functionparams", get_functionparams, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFMOD_ERRORCALLBACK_INFO(IntPtr L)
    {
        // No argument count is checked here, so any arguments passed to New are ignored.
        ToLua.PushValue(L, new FMOD.ERRORCALLBACK_INFO());
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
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
    static int get_result(IntPtr L)
    {
        // o is declared outside the try so the catch can tell a missing instance from a failed
        // read. When slot 1 gave null, the message names the field indexed on nil; otherwise the
        // exception's own message is kept.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            FMOD.RESULT ret = obj.result;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index result on a nil value" : e.Message);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_instancetype(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            FMOD.ERRORCALLBACK_INSTANCETYPE ret = obj.instancetype;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instancetype on a nil value" : e.Message);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_instance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            System.IntPtr ret = obj.instance;
            // The native pointer is pushed as light userdata, which Lua compares by address and
            // does not garbage-collect.
            LuaDLL.lua_pushlightuserdata(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instance on a nil value" : e.Message);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_functionname(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            string ret = obj.functionname;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index functionname on a nil value" : e.Message);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_functionparams(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            string ret = obj.functionparams;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index functionparams on a nil value" : e.Message);
        }
    }
    /// <summary>
    /// Setters return 0 because they push nothing back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_result(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            // CheckObject validates slot 2 against FMOD.RESULT before anything is assigned, so a
            // rejected value leaves obj untouched.
            FMOD.RESULT arg0 = (FMOD.RESULT)ToLua.CheckObject(L, 2, typeof(FMOD.RESULT));
            obj.result = arg0;
            // When the instance is held as a value, as New pushes it, the cast gives obj as a
            // copy. SetBack stores that copy back into slot 1 so the Lua-side value sees the
            // change; without it the assignment would be lost.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index result on a nil value" : e.Message);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_instancetype(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            FMOD.ERRORCALLBACK_INSTANCETYPE arg0 = (FMOD.ERRORCALLBACK_INSTANCETYPE)ToLua.CheckObject(L, 2, typeof(FMOD.ERRORCALLBACK_INSTANCETYPE));
            obj.instancetype = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instancetype on a nil value" : e.Message);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_instance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ERRORCALLBACK_INFO obj = (FMOD.ERRORCALLBACK_INFO)o;
            // lua_touserdata yields a zero pointer when slot 2 is not userdata, so any other value
            // clears instance instead of raising an error.
            System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
            obj.instance = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instance on a nil value" : e.Message);
        }
    }
}
