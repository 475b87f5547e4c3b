/*
 * Binds FMOD.Factory to Lua as a System.Object-based class with a no-argument New, System_Create
 * and __tostring. Each of these reports exceptions as Lua errors through toluaL_exception.
 */
using System;

using LuaInterface;

using UnityEngine;





public class FMOD_FactoryWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(FMOD.Factory), typeof(System.Object));
        L.RegFunction("System_Create", System_Create);
        L.RegFunction("New", _CreateFMOD_Factory);
        L.RegFunction("__tostring", Lua_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFMOD_Factory(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Any argument makes New raise a Lua error instead of constructing.
            if (count == 0)
            {
                FMOD.Factory obj = new FMOD.Factory();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Factory.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int System_Create(IntPtr L)
    {
        try
        {
            // Exactly one Lua argument must be present, or the call errors before FMOD is reached.
            ToLua.CheckArgsCount(L, 1);
            FMOD.System arg0;
            FMOD.RESULT o = FMOD.Factory.System_Create(out arg0);
            // Two values return to Lua in this order: the FMOD.RESULT, then the System filled by
            // the out parameter.
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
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
}
