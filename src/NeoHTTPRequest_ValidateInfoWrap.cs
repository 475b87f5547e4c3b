/*
 * Lets Lua build and edit NeoHTTPRequest.ValidateInfo objects that hold a Length and a Hash.
 * Register binds New, __tostring and the two read/write properties. Each callback reads its inputs
 * from the Lua stack, returns the number of values it pushed, and turns C# exceptions into Lua
 * errors.
 */
using System;
using LuaInterface;

public class NeoHTTPRequest_ValidateInfoWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NeoHTTPRequest.ValidateInfo), typeof(object), null);
        L.RegFunction("New", new LuaCSFunction(_CreateNeoHTTPRequest_ValidateInfo));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.RegVar("Hash", new LuaCSFunction(get_Hash), new LuaCSFunction(set_Hash));
        L.RegVar("Length", new LuaCSFunction(get_Length), new LuaCSFunction(set_Length));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNeoHTTPRequest_ValidateInfo(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the two-argument form exists, and the order matters: length comes first, then
            // hash. Any other count goes to the error below.
            if (count == 2)
            {
                // luaL_checknumber raises a Lua error for a non-number, and the cast truncates the
                // double, so New(1024.7, "h") stores a length of 1024.
                int length = (int)LuaDLL.luaL_checknumber(L, 1);
                string hash = ToLua.CheckString(L, 2);
                NeoHTTPRequest.ValidateInfo obj = new NeoHTTPRequest.ValidateInfo(length, hash);
                ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NeoHTTPRequest.ValidateInfo.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_ToString(IntPtr L)
    {
        // If the receiver cannot be resolved, nil is returned instead of a string.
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
    private static int get_Hash(IntPtr L)
    {
        object target = null;

        try
        {
            // Storing target first lets the catch report a nil receiver as an index-on-nil error.
            // A wrong-type receiver reports the cast exception's message instead.
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.ValidateInfo obj = (NeoHTTPRequest.ValidateInfo)target;
            string value = obj.Hash;
            LuaDLL.lua_pushstring(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index Hash on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Length(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.ValidateInfo obj = (NeoHTTPRequest.ValidateInfo)target;
            int value = obj.Length;
            // Length is pushed as a Lua integer, while Hash goes through lua_pushstring.
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index Length on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_Hash(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.ValidateInfo obj = (NeoHTTPRequest.ValidateInfo)target;
            // If CheckString raises an error, the assignment below never runs.
            string value = ToLua.CheckString(L, 2);
            obj.Hash = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index Hash on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_Length(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.ValidateInfo obj = (NeoHTTPRequest.ValidateInfo)target;
            // This truncates the same way as the constructor: assigning 3.99 sets Length to 3.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.Length = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index Length on a nil value" : e.Message);
        }
    }
}
