using System;
using LuaInterface;

/// <summary>
/// Lua binding for the static LangUtil, registered as a library table: the device's language through
/// the Android bridge, and as a LangUtil.Langue.
/// </summary>
public class LangUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("LangUtil");
		L.RegFunction("GetCurrentLanguage", GetCurrentLanguage);
		L.RegFunction("GetLocalLang", GetLocalLang);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentLanguage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = LangUtil.GetCurrentLanguage();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalLang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LangUtil.Langue o = LangUtil.GetLocalLang();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
