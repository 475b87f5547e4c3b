/*
 * Binds NeoHTTP to Lua with constructors, POST and GET request creation, abort, two ways of
 * sending (RequestRaw and Send), and read-only TOKEN and USERNAME. Instance methods expect the
 * NeoHTTP object at stack index 1, so Lua calls them with colon syntax, as in http:CreateGET(url),
 * which returns a NeoHTTPRequest userdata of the kind Send takes. Callback arguments may be plain
 * Lua functions, which are wrapped into the matching C# delegate type before the call. Each
 * callback turns C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class NeoHTTPWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NeoHTTP), typeof(object), null);
        L.RegFunction("CreatePOST", new LuaCSFunction(CreatePOST));
        L.RegFunction("CreateGET", new LuaCSFunction(CreateGET));
        L.RegFunction("Abort", new LuaCSFunction(Abort));
        L.RegFunction("RequestRaw", new LuaCSFunction(RequestRaw));
        L.RegFunction("Send", new LuaCSFunction(Send));
        L.RegFunction("New", new LuaCSFunction(_CreateNeoHTTP));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        // The setter slot is null, so Lua can read TOKEN and USERNAME but cannot assign them.
        L.RegVar("TOKEN", new LuaCSFunction(get_TOKEN), null);
        L.RegVar("USERNAME", new LuaCSFunction(get_USERNAME), null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNeoHTTP(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Two forms are accepted: no arguments, or exactly two strings. Any other count, or a
            // non-string argument, reaches the error below.
            if (count == 0)
            {
                NeoHTTP obj = new NeoHTTP();
                ToLua.PushObject(L, obj);
                return 1;
            }

            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
            {
                string arg1 = ToLua.CheckString(L, 1);
                string arg2 = ToLua.CheckString(L, 2);
                NeoHTTP obj = new NeoHTTP(arg1, arg2);
                ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NeoHTTP.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreatePOST(IntPtr L)
    {
        try
        {
            // The count of two includes the receiver, so Lua passes only the URL, and the new
            // NeoHTTPRequest comes back to Lua as one value.
            ToLua.CheckArgsCount(L, 2);
            NeoHTTP obj = (NeoHTTP)ToLua.CheckObject(L, 1, typeof(NeoHTTP));
            string url = ToLua.CheckString(L, 2);
            NeoHTTPRequest request = obj.CreatePOST(url);
            ToLua.PushObject(L, request);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateGET(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            NeoHTTP obj = (NeoHTTP)ToLua.CheckObject(L, 1, typeof(NeoHTTP));
            string url = ToLua.CheckString(L, 2);
            NeoHTTPRequest request = obj.CreateGET(url);
            ToLua.PushObject(L, request);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Abort(IntPtr L)
    {
        try
        {
            // Argument 2 is the string passed to NeoHTTP.Abort. Nothing is pushed, so the call
            // returns no values to Lua.
            ToLua.CheckArgsCount(L, 2);
            NeoHTTP obj = (NeoHTTP)ToLua.CheckObject(L, 1, typeof(NeoHTTP));
            string arg1 = ToLua.CheckString(L, 2);
            obj.Abort(arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RequestRaw(IntPtr L)
    {
        try
        {
            // The seven stack slots hold the receiver, three strings, a ValidateInfo object and
            // two callbacks. A missing trailing argument fails this count check instead of taking
            // a default.
            ToLua.CheckArgsCount(L, 7);
            NeoHTTP obj = (NeoHTTP)ToLua.CheckObject(L, 1, typeof(NeoHTTP));
            string arg1 = ToLua.CheckString(L, 2);
            string arg2 = ToLua.CheckString(L, 3);
            string arg3 = ToLua.CheckString(L, 4);
            // CheckObject raises an error unless slot 5 holds a ValidateInfo, such as one made by
            // NeoHTTPRequest.ValidateInfo.New(length, hash).
            NeoHTTPRequest.ValidateInfo validation = (NeoHTTPRequest.ValidateInfo)ToLua.CheckObject(L, 5, typeof(NeoHTTPRequest.ValidateInfo));

            StringIntIntDelegate cbReceiveHeader = null;
            // A Lua function in slot 6 is wrapped by DelegateFactory into a StringIntIntDelegate
            // that calls back into Lua. Any other value must already be a StringIntIntDelegate
            // object, or CheckObject raises an error.
            LuaTypes headerType = LuaDLL.lua_type(L, 6);

            if (headerType != LuaTypes.LUA_TFUNCTION)
            {
                cbReceiveHeader = (StringIntIntDelegate)ToLua.CheckObject(L, 6, typeof(StringIntIntDelegate));
            }
            else
            {
                LuaFunction headerFunction = ToLua.ToLuaFunction(L, 6);
                cbReceiveHeader = DelegateFactory.CreateDelegate(typeof(StringIntIntDelegate), headerFunction) as StringIntIntDelegate;
            }

            StringBoolStringDelegate cbFinished = null;
            // Slot 7 follows the same rule with StringBoolStringDelegate, so a Lua finish handler
            // can be passed directly.
            LuaTypes finishedType = LuaDLL.lua_type(L, 7);

            if (finishedType != LuaTypes.LUA_TFUNCTION)
            {
                cbFinished = (StringBoolStringDelegate)ToLua.CheckObject(L, 7, typeof(StringBoolStringDelegate));
            }
            else
            {
                LuaFunction finishedFunction = ToLua.ToLuaFunction(L, 7);
                cbFinished = DelegateFactory.CreateDelegate(typeof(StringBoolStringDelegate), finishedFunction) as StringBoolStringDelegate;
            }

            // The string RequestRaw returns is pushed as the single Lua result.
            string result = obj.RequestRaw(arg1, arg2, arg3, validation, cbReceiveHeader, cbFinished);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Send(IntPtr L)
    {
        try
        {
            // The three slots hold the receiver, a NeoHTTPRequest such as one from CreatePOST or
            // CreateGET, and the finish callback.
            ToLua.CheckArgsCount(L, 3);
            NeoHTTP obj = (NeoHTTP)ToLua.CheckObject(L, 1, typeof(NeoHTTP));
            NeoHTTPRequest request = (NeoHTTPRequest)ToLua.CheckObject(L, 2, typeof(NeoHTTPRequest));

            StringBoolStringDelegate cbFinished = null;
            LuaTypes finishedType = LuaDLL.lua_type(L, 3);

            // As in RequestRaw, a Lua function becomes a StringBoolStringDelegate, and any other
            // value must already be that delegate type.
            if (finishedType != LuaTypes.LUA_TFUNCTION)
            {
                cbFinished = (StringBoolStringDelegate)ToLua.CheckObject(L, 3, typeof(StringBoolStringDelegate));
            }
            else
            {
                LuaFunction finishedFunction = ToLua.ToLuaFunction(L, 3);
                cbFinished = DelegateFactory.CreateDelegate(typeof(StringBoolStringDelegate), finishedFunction) as StringBoolStringDelegate;
            }

            string result = obj.Send(request, cbFinished);
            LuaDLL.lua_pushstring(L, result);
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
    private static int get_TOKEN(IntPtr L)
    {
        object target = null;

        try
        {
            // Storing target before the cast lets the catch report a nil receiver as an
            // index-on-nil error and any other failure with its own message.
            target = ToLua.ToObject(L, 1);
            NeoHTTP obj = (NeoHTTP)target;
            string value = obj.TOKEN;
            LuaDLL.lua_pushstring(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index TOKEN on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_USERNAME(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTP obj = (NeoHTTP)target;
            string value = obj.USERNAME;
            LuaDLL.lua_pushstring(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index USERNAME on a nil value" : e.Message);
        }
    }
}
