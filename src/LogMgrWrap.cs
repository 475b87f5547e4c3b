/*
 * Exposes LogMgr to Lua as a class based on Singleton<LogMgr>, with three instance methods and a
 * read-only Instance field. The methods expect the object in slot 1, so Lua calls them with a
 * colon on the shared instance, as LogMgr.Instance:LogShelfEnter().
 */
using System;
using LuaInterface;

/// <summary>
/// LogMgr as LogMgr.Instance: the analytics messages for entering Vizario, the shelf and an album.
/// </summary>
public class LogMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LogMgr), typeof(Singleton<LogMgr>));
		L.RegFunction("LogVizarioEnter", LogVizarioEnter);
		L.RegFunction("LogShelfEnter", LogShelfEnter);
		L.RegFunction("LogAlbumEnter", LogAlbumEnter);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogVizarioEnter(IntPtr L)
	{
		try
		{
			// Only the object itself is allowed here, and an extra argument raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			LogMgr obj = (LogMgr)ToLua.CheckObject(L, 1, typeof(LogMgr));
			obj.LogVizarioEnter();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogShelfEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogMgr obj = (LogMgr)ToLua.CheckObject(L, 1, typeof(LogMgr));
			obj.LogShelfEnter();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogAlbumEnter(IntPtr L)
	{
		try
		{
			// Takes the object plus the album string, as LogMgr.Instance:LogAlbumEnter(s).
			ToLua.CheckArgsCount(L, 2);
			LogMgr obj = (LogMgr)ToLua.CheckObject(L, 1, typeof(LogMgr));
			string arg0 = ToLua.CheckString(L, 2);
			obj.LogAlbumEnter(arg0);
			return 0;
		}
		catch(Exception e)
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Reads LogMgr.Instance on every access and pushes it. No setter is registered, so
			// Instance cannot be replaced through this field.
			ToLua.Push(L, LogMgr.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
