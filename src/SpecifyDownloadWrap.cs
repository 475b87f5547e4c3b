/*
 * Binds SpecifyDownload.Start to Lua on a class registered under Singleton<SpecifyDownload>, plus
 * a __tostring. Start reads self, two strings, a boolean, a StaticFileInfo and two VoidDelegate
 * callbacks from seven Lua slots. Lua functions among the callbacks are turned into delegates, and
 * nothing is returned to Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// SpecifyDownload as handed out by SpecifyDownloadCSWrap.Instance: Start downloads and unpacks one
/// archive, then calls the end or the cancel callback.
/// </summary>
public class SpecifyDownloadWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SpecifyDownload), typeof(Singleton<SpecifyDownload>));
		L.RegFunction("Start", new LuaCSFunction(Start));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			// Exactly seven values including self; leaving off a trailing callback fails here.
			ToLua.CheckArgsCount(L, 7);
			SpecifyDownload obj = (SpecifyDownload)ToLua.CheckObject(L, 1, typeof(SpecifyDownload));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			// The file info must be a StaticFileInfo userdata (e.g. a table's BaseFileInfo).
			StaticFileInfo arg3 = (StaticFileInfo)ToLua.CheckObject(L, 5, typeof(StaticFileInfo));
			VoidDelegate arg4 = null;
			LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

			// Slots 6 and 7 follow the same rule: a Lua function is wrapped by DelegateFactory,
			// and anything else must already be a VoidDelegate userdata.
			if (funcType6 != LuaTypes.LUA_TFUNCTION)
			{
				 arg4 = (VoidDelegate)ToLua.CheckObject(L, 6, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				arg4 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			VoidDelegate arg5 = null;
			LuaTypes funcType7 = LuaDLL.lua_type(L, 7);

			if (funcType7 != LuaTypes.LUA_TFUNCTION)
			{
				 arg5 = (VoidDelegate)ToLua.CheckObject(L, 7, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 7);
				arg5 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			obj.Start(arg0, arg1, arg2, arg3, arg4, arg5);
			// Nothing is pushed; the outcome reaches Lua only through the two callbacks.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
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
