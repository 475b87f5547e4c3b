/*
 * Exposes NeoHTTPRequest.BODYFORMAT to Lua as an enum table with three read-only members.
 * IntToEnum converts a number into the enum value.
 */
using System;
using LuaInterface;

public class NeoHTTPRequest_BODYFORMATWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(NeoHTTPRequest.BODYFORMAT));
		L.RegVar("Json", get_Json, null);
		L.RegVar("Formed", get_Formed, null);
		L.RegVar("Multipart", get_Multipart, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Json(IntPtr L)
	{
		ToLua.Push(L, NeoHTTPRequest.BODYFORMAT.Json);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Formed(IntPtr L)
	{
		ToLua.Push(L, NeoHTTPRequest.BODYFORMAT.Formed);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Multipart(IntPtr L)
	{
		ToLua.Push(L, NeoHTTPRequest.BODYFORMAT.Multipart);
		return 1;
	}
	
	/// <summary>
	/// lua_tonumber yields 0 for a non-number, and the cast truncates. There is no range check, so
	/// any int becomes a BODYFORMAT even when no member has that value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		NeoHTTPRequest.BODYFORMAT o = (NeoHTTPRequest.BODYFORMAT)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
