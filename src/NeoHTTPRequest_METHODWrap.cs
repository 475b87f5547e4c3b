/*
 * Exposes the NeoHTTPRequest.METHOD enum to Lua as read-only POST and GET values, plus IntToEnum,
 * which turns a number into a METHOD.
 */
using System;
using LuaInterface;

public class NeoHTTPRequest_METHODWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(NeoHTTPRequest.METHOD));
        L.RegVar("POST", new LuaCSFunction(get_POST), null);
        L.RegVar("GET", new LuaCSFunction(get_GET), null);
        L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
        L.EndEnum();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_POST(IntPtr L)
    {
        ToLua.Push(L, NeoHTTPRequest.METHOD.POST);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_GET(IntPtr L)
    {
        ToLua.Push(L, NeoHTTPRequest.METHOD.GET);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IntToEnum(IntPtr L)
    {
        // The cast truncates lua_tonumber's double, so 1.9 becomes 1; nothing checks that the
        // number matches POST or GET.
        int number = (int)LuaDLL.lua_tonumber(L, 1);
        NeoHTTPRequest.METHOD method = (NeoHTTPRequest.METHOD)number;
        ToLua.Push(L, method);
        return 1;
    }
}
