/*
 * Binds FMOD.Debug to Lua as a class based on System.Object, with a constructor, Initialize and a
 * __tostring metamethod. Each callback reads its arguments from the Lua stack, calls FMOD.Debug
 * and pushes the result. toluaL_exception turns any exception into a Lua error instead of letting
 * it escape into native code.
 */
using System;
using LuaInterface;
using UnityEngine;


public class FMOD_DebugWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(FMOD.Debug), typeof(System.Object));
        L.RegFunction("Initialize", Initialize);
        L.RegFunction("New", _CreateFMOD_Debug);
        L.RegFunction("__tostring", Lua_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFMOD_Debug(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments constructs an instance; any other argument count makes
            // New raise a Lua error.
            if (count == 0)
            {
                FMOD.Debug obj = new FMOD.Debug();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Debug.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Initialize(IntPtr L)
    {
        try
        {
            // Exactly four arguments are required: flags, mode, callback and a string, read from
            // slots 1 to 4 in that order.
            ToLua.CheckArgsCount(L, 4);
            FMOD.DEBUG_FLAGS arg0 = (FMOD.DEBUG_FLAGS)ToLua.CheckObject(L, 1, typeof(FMOD.DEBUG_FLAGS));
            FMOD.DEBUG_MODE arg1 = (FMOD.DEBUG_MODE)ToLua.CheckObject(L, 2, typeof(FMOD.DEBUG_MODE));
            FMOD.DEBUG_CALLBACK arg2 = null;
            LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

            // If slot 3 holds a Lua function, DelegateFactory wraps it into a DEBUG_CALLBACK
            // delegate; anything else must already be a DEBUG_CALLBACK object.
            if (funcType3 != LuaTypes.LUA_TFUNCTION)
            {
                arg2 = (FMOD.DEBUG_CALLBACK)ToLua.CheckObject(L, 3, typeof(FMOD.DEBUG_CALLBACK));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 3);
                arg2 = DelegateFactory.CreateDelegate(typeof(FMOD.DEBUG_CALLBACK), func) as FMOD.DEBUG_CALLBACK;
            }

            string arg3 = ToLua.CheckString(L, 4);
            FMOD.RESULT o = FMOD.Debug.Initialize(arg0, arg1, arg2, arg3);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // Pushes the object's ToString text, or nil when slot 1 yields no object; it returns one
        // value in both cases.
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
