/*
 * Exposes FMOD.VERSION to Lua as a class derived from System.Object. It offers a zero-argument
 * New, __tostring, a number constant and a read-only dll string. New pushes a reference object
 * with PushObject.
 */
using System;
using LuaInterface;

public class FMOD_VERSIONWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(FMOD.VERSION), typeof(System.Object), null);
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_VERSION));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
        // The value is converted to double and copied into the table once, when Register runs;
        // later changes to FMOD.VERSION.number would not be seen from Lua.
        L.RegConstant("number", (double)FMOD.VERSION.number);
        L.RegVar("dll", new LuaInterface.LuaCSFunction(get_dll), null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFMOD_VERSION(System.IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments is accepted; passing even one argument raises the
            // invalid-arguments error.
            if (count == 0)
            {
                FMOD.VERSION obj = new FMOD.VERSION();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.VERSION.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(System.IntPtr L)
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
    static int get_dll(System.IntPtr L)
    {
        // Reads the static dll field on every access instead of storing a copy at registration.
        LuaDLL.lua_pushstring(L, FMOD.VERSION.dll);
        return 1;
    }
}
