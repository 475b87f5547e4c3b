/*
 * Exposes NeoHTTPUtils to Lua through four static helpers for streams, bytes, query strings and
 * URI encoding, plus a no-argument constructor and __tostring. The helper callbacks take no
 * receiver, so their arguments start at stack index 1. Each helper checks the exact argument
 * count, converts the arguments, calls the C# method and pushes the resulting string; any
 * exception becomes a Lua error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LuaInterface;

public class NeoHTTPUtilsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NeoHTTPUtils), typeof(object), null);
        L.RegFunction("StreamToString", new LuaCSFunction(StreamToString));
        L.RegFunction("BytesToString", new LuaCSFunction(BytesToString));
        L.RegFunction("ParseQueryString", new LuaCSFunction(ParseQueryString));
        L.RegFunction("UriEncode", new LuaCSFunction(UriEncode));
        L.RegFunction("New", new LuaCSFunction(_CreateNeoHTTPUtils));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNeoHTTPUtils(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // New accepts no arguments, and passing any value leads to the error below.
            if (count == 0)
            {
                NeoHTTPUtils obj = new NeoHTTPUtils();
                ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NeoHTTPUtils.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int StreamToString(IntPtr L)
    {
        try
        {
            // CheckArgsCount requires exactly two arguments. Both must already be C# Stream and
            // Encoding objects, because CheckObject raises an error for any other type.
            ToLua.CheckArgsCount(L, 2);
            Stream stream = (Stream)ToLua.CheckObject(L, 1, typeof(Stream));
            Encoding encoding = (Encoding)ToLua.CheckObject(L, 2, typeof(Encoding));
            string result = NeoHTTPUtils.StreamToString(stream, encoding);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int BytesToString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            byte[] bytes = ToLua.CheckByteBuffer(L, 1);
            string result = NeoHTTPUtils.BytesToString(bytes);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ParseQueryString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The argument must already be a Dictionary<string, string> object, as checked by
            // CheckObject; the pushed result is the string NeoHTTPUtils.ParseQueryString builds
            // from it.
            Dictionary<string, string> parameters = (Dictionary<string, string>)ToLua.CheckObject(L, 1, typeof(Dictionary<string, string>));
            string result = NeoHTTPUtils.ParseQueryString(parameters);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UriEncode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string text = ToLua.CheckString(L, 1);
            // The second argument must be a Lua boolean, or luaL_checkboolean raises an error. A
            // call with one argument fails at CheckArgsCount before it gets here.
            bool flag = LuaDLL.luaL_checkboolean(L, 2);
            string result = NeoHTTPUtils.UriEncode(text, flag);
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
        // A nil or unresolvable receiver gives nil rather than a string.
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
