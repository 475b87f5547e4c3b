/*
 * Binds PullData.DownloadFilesInfo to Lua with a parameterless New, CalcTotalSize and __tostring.
 * It also binds four dictionary properties with getters and setters, a read-only
 * TotalTobeDownloadedBytesSize and a writable CurrentDownloadedBytesSize. Getters and setters take
 * the instance at stack index 1, and setters read the new value at index 2. The dictionaries are
 * pushed and accepted as object references rather than converted into Lua tables, so changes made
 * to one from Lua act on the dictionary this object holds. Every failure is caught and returned as
 * a Lua error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class PullData_DownloadFilesInfoWrap
{
	public PullData_DownloadFilesInfoWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// TotalTobeDownloadedBytesSize is registered with a null setter, so Lua can only read it.
		// The other five properties also accept writes.
		L.BeginClass(typeof(PullData.DownloadFilesInfo), typeof(System.Object), null);
		L.RegFunction("CalcTotalSize", new LuaCSFunction(CalcTotalSize));
		L.RegFunction("New", new LuaCSFunction(_CreatePullData_DownloadFilesInfo));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("ProjectCommonInfos", new LuaCSFunction(get_ProjectCommonInfos), new LuaCSFunction(set_ProjectCommonInfos));
		L.RegVar("ProjectCommonLangInfos", new LuaCSFunction(get_ProjectCommonLangInfos), new LuaCSFunction(set_ProjectCommonLangInfos));
		L.RegVar("SubInfos", new LuaCSFunction(get_SubInfos), new LuaCSFunction(set_SubInfos));
		L.RegVar("SubLangInfos", new LuaCSFunction(get_SubLangInfos), new LuaCSFunction(set_SubLangInfos));
		L.RegVar("TotalTobeDownloadedBytesSize", new LuaCSFunction(get_TotalTobeDownloadedBytesSize), null);
		L.RegVar("CurrentDownloadedBytesSize", new LuaCSFunction(get_CurrentDownloadedBytesSize), new LuaCSFunction(set_CurrentDownloadedBytesSize));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreatePullData_DownloadFilesInfo(IntPtr L)
	{
		try
		{
			// Only a zero-argument call constructs. PullData.DownloadFilesInfo.New() works, and
			// passing anything raises the invalid-arguments error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PullData.DownloadFilesInfo obj = new PullData.DownloadFilesInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PullData.DownloadFilesInfo.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CalcTotalSize(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance, is allowed. CalcTotalSize pushes nothing back,
			// hence the return of 0.
			ToLua.CheckArgsCount(L, 1);
			PullData.DownloadFilesInfo obj = (PullData.DownloadFilesInfo)ToLua.CheckObject(L, 1, typeof(PullData.DownloadFilesInfo));
			obj.CalcTotalSize();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// ToObject does no type check, so whatever object sits at index 1 is printed through its
		// own ToString, and a null value yields nil.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ProjectCommonInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			// With a nil receiver, obj stays null, the cast succeeds and reading the property
			// throws. The catch then substitutes the nil-index message, while other failures keep
			// their own message.
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			Dictionary<string, VersionFileInfo> ret = target.ProjectCommonInfos;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ProjectCommonLangInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			// The nested map is keyed by string at both levels and is pushed whole as a single
			// object, not as a Lua table of tables.
			Dictionary<string, Dictionary<string, VersionFileInfo>> ret = target.ProjectCommonLangInfos;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonLangInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SubInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			Dictionary<string, VersionFileInfo> ret = target.SubInfos;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SubLangInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			Dictionary<string, Dictionary<string, VersionFileInfo>> ret = target.SubLangInfos;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubLangInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TotalTobeDownloadedBytesSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			long ret = target.TotalTobeDownloadedBytesSize;
			// The long is pushed as a double, so totals above 2^53 bytes are no longer exact in
			// Lua.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TotalTobeDownloadedBytesSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CurrentDownloadedBytesSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			long ret = target.CurrentDownloadedBytesSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CurrentDownloadedBytesSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ProjectCommonInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			// The new value must pass CheckObject for Dictionary<string, VersionFileInfo>. Because
			// obj is read before this check, a nil receiver is always reported with the nil-index
			// message, even when the value is also invalid.
			Dictionary<string, VersionFileInfo> arg0 = (Dictionary<string, VersionFileInfo>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, VersionFileInfo>));
			target.ProjectCommonInfos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ProjectCommonLangInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			// The value has to pass CheckObject for the two-level dictionary type exactly as
			// declared on the property.
			Dictionary<string, Dictionary<string, VersionFileInfo>> arg0 = (Dictionary<string, Dictionary<string, VersionFileInfo>>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, Dictionary<string, VersionFileInfo>>));
			target.ProjectCommonLangInfos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonLangInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SubInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			Dictionary<string, VersionFileInfo> arg0 = (Dictionary<string, VersionFileInfo>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, VersionFileInfo>));
			target.SubInfos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SubLangInfos(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			Dictionary<string, Dictionary<string, VersionFileInfo>> arg0 = (Dictionary<string, Dictionary<string, VersionFileInfo>>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, Dictionary<string, VersionFileInfo>>));
			target.SubLangInfos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubLangInfos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CurrentDownloadedBytesSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData.DownloadFilesInfo target = (PullData.DownloadFilesInfo)obj;
			// luaL_checknumber raises an error for a non-number. The cast to long truncates toward
			// zero, so 1024.9 stores 1024.
			long arg0 = (long)LuaDLL.luaL_checknumber(L, 2);
			target.CurrentDownloadedBytesSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CurrentDownloadedBytesSize on a nil value" : e.Message);
		}
	}
}
