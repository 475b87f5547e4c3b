/*
 * Exposes the NeoStart MonoBehaviour to Lua with Init, Uninit and Quit, plus Unity-aware equality
 * and __tostring. Each method takes the NeoStart object as its only argument, so Lua calls them
 * with colon syntax, and C# exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class NeoStartWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NeoStart), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("Init", new LuaCSFunction(Init));
        L.RegFunction("Uninit", new LuaCSFunction(Uninit));
        L.RegFunction("Quit", new LuaCSFunction(Quit));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Init(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            NeoStart obj = (NeoStart)ToLua.CheckObject(L, 1, typeof(NeoStart));
            // Init's bool result is pushed as the one return value, while Uninit and Quit push
            // nothing and return 0.
            bool result = obj.Init();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Uninit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            NeoStart obj = (NeoStart)ToLua.CheckObject(L, 1, typeof(NeoStart));
            obj.Uninit();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Quit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            NeoStart obj = (NeoStart)ToLua.CheckObject(L, 1, typeof(NeoStart));
            obj.Quit();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject is used here instead of CheckObject, and the operands are typed as
            // UnityEngine.Object so Unity's == applies, which treats a destroyed object as equal
            // to null. An operand that is not a Unity object fails the cast and is reported as a
            // Lua error.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool result = left == right;
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_ToString(IntPtr L)
    {
        // nil is returned when the receiver cannot be resolved.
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
