/*
 * Exposes StaticLogicTable to Lua through the ToLua binding layer. Register opens a class table
 * named after the type, attaches each static callback below as a Lua function or as a
 * getter/setter pair, then closes the table. Each callback receives only the native Lua state
 * pointer and reads its arguments from the Lua stack by position; instance members expect the
 * StaticLogicTable itself at position 1. Each callback calls the matching C# member, pushes any
 * result and returns how many values it pushed. Exceptions raised inside most callbacks are caught
 * and turned into Lua errors by toluaL_exception rather than being left to escape into native
 * code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class StaticLogicTableWrap
{
	/// <summary>
	/// Binds every Lua-visible name to its callback while the class table is open. The string keys
	/// are what scripts use, so renaming one breaks callers even if the C# method keeps its name;
	/// the C# names may differ freely, as New does here. All registrations must stay between
	/// BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(StaticLogicTable), typeof(System.Object));
		L.RegFunction("DecodeString", DecodeString);
		L.RegFunction("Merge", Merge);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadNewFresh", LoadNewFresh);
		L.RegFunction("ClearSaved", ClearSaved);
		L.RegFunction("GetCategoryByAlbumName", GetCategoryByAlbumName);
		L.RegFunction("GetInfoValue", GetInfoValue);
		L.RegFunction("GetProjectsCount", GetProjectsCount);
		L.RegFunction("GetProjectTable", GetProjectTable);
		L.RegFunction("GetProjectNameBySubID", GetProjectNameBySubID);
		L.RegFunction("IsIdInList", IsIdInList);
		L.RegFunction("GetProjectTableByPackageID", GetProjectTableByPackageID);
		L.RegFunction("GetSubTable", GetSubTable);
		L.RegFunction("GetSubTableByPackageID", GetSubTableByPackageID);
		L.RegFunction("GetProjectsIDList", GetProjectsIDList);
		L.RegFunction("Save", Save);
		L.RegFunction("SaveNewFresh", SaveNewFresh);
		L.RegFunction("GetAPPURL", GetAPPURL);
		L.RegFunction("SetBornInMainLand", SetBornInMainLand);
		L.RegFunction("SetInMainLand", SetInMainLand);
		L.RegFunction("SetLocalBaseCode", SetLocalBaseCode);
		L.RegFunction("GetProjectCommonLangLocalStateValue", GetProjectCommonLangLocalStateValue);
		L.RegFunction("GetSubLangLocalStateValue", GetSubLangLocalStateValue);
		L.RegFunction("GetProjectCommonLocalStateValue", GetProjectCommonLocalStateValue);
		L.RegFunction("SetProjectCommonLocalStateValue", SetProjectCommonLocalStateValue);
		L.RegFunction("SetProjectCommonLocalLangStateValue", SetProjectCommonLocalLangStateValue);
		L.RegFunction("GetLocalStateValue", GetLocalStateValue);
		L.RegFunction("SetLocalStateValue", SetLocalStateValue);
		L.RegFunction("SetLocalLangStateValue", SetLocalLangStateValue);
		L.RegFunction("HasUpdateCommonLocal", HasUpdateCommonLocal);
		L.RegFunction("HasUpdateCommonLocalLang", HasUpdateCommonLocalLang);
		L.RegFunction("HasUpdateLocal", HasUpdateLocal);
		L.RegFunction("HasUpdateLocalLang", HasUpdateLocalLang);
		L.RegFunction("ClearStatic", ClearStatic);
		L.RegFunction("SaveVersionBundle", SaveVersionBundle);
		L.RegFunction("SaveCommonVersionBundle", SaveCommonVersionBundle);
		L.RegFunction("CurrentVersionBundle", CurrentVersionBundle);
		L.RegFunction("CurrentCommonVersionBundle", CurrentCommonVersionBundle);
		L.RegFunction("GetUpdateLocalLangFiles", GetUpdateLocalLangFiles);
		L.RegFunction("GetUpdateLocalFiles", GetUpdateLocalFiles);
		L.RegFunction("GetCommonUpdateLocalFiles", GetCommonUpdateLocalFiles);
		L.RegFunction("GetCommonUpdateLocalLangFiles", GetCommonUpdateLocalLangFiles);
		L.RegFunction("GetProjectPDFLocalStateValue", GetProjectPDFLocalStateValue);
		L.RegFunction("SetProjectPDFLocalStateValue", SetProjectPDFLocalStateValue);
		// "New" is the name scripts call to construct an instance. "__tostring" is the metamethod
		// Lua's tostring() uses, so printing an instance runs Lua_ToString.
		L.RegFunction("New", _CreateStaticLogicTable);
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar pairs a getter and a setter. Reading obj.MiniAppBundleCode in Lua runs
		// get_MiniAppBundleCode, and assigning to it runs set_MiniAppBundleCode.
		L.RegVar("MiniAppBundleCode", get_MiniAppBundleCode, set_MiniAppBundleCode);
		L.RegVar("Info", get_Info, set_Info);
		L.RegVar("Projects", get_Projects, set_Projects);
		L.RegVar("InApproveCode", get_InApproveCode, set_InApproveCode);
		L.RegVar("Categories", get_Categories, set_Categories);
		L.RegVar("BaseFileInfo", get_BaseFileInfo, set_BaseFileInfo);
		L.RegVar("BornInMainLand", get_BornInMainLand, set_BornInMainLand);
		L.RegVar("InMainLand", get_InMainLand, set_InMainLand);
		L.RegVar("LocalBaseCode", get_LocalBaseCode, set_LocalBaseCode);
		L.RegVar("SubLocalCode", get_SubLocalCode, set_SubLocalCode);
		L.RegVar("SubLocalLangCode", get_SubLocalLangCode, set_SubLocalLangCode);
		L.RegVar("ProjectCommonLocalCode", get_ProjectCommonLocalCode, set_ProjectCommonLocalCode);
		L.RegVar("ProjectCommonLocalLangCode", get_ProjectCommonLocalLangCode, set_ProjectCommonLocalLangCode);
		L.RegVar("ProjectPDFLocalCode", get_ProjectPDFLocalCode, set_ProjectPDFLocalCode);
		// A null setter is registered for InfoPath, so Lua has only a getter for it. That getter
		// reads the static member and never looks at an instance.
		L.RegVar("InfoPath", get_InfoPath, null);
		L.EndClass();
	}
	
	/// <summary>
	/// Accepts only an empty argument list. StaticLogicTable.New() builds an instance and pushes it
	/// as the single result. Any argument, including the class table that colon syntax
	/// (StaticLogicTable:New()) passes implicitly, makes the count nonzero and raises the "invalid
	/// arguments" error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateStaticLogicTable(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which is the number of
			// arguments the script passed.
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				StaticLogicTable obj = new StaticLogicTable();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Reports the argument mismatch to Lua as an error carrying this message instead
				// of returning a result.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: StaticLogicTable.New");
			}
		}
		catch(Exception e)
		{
			// Any .NET exception thrown while building the object is converted into a Lua error,
			// so the script sees an error instead of a crash.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Static call taking exactly one string. CheckArgsCount rejects zero or two arguments, and
	/// CheckString rejects a non-string first argument. The decoded table is pushed back as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DecodeString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			StaticLogicTable o = StaticLogicTable.DecodeString(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Static call needing two StaticLogicTable instances; CheckObject raises a Lua error if either
	/// has another type. Positions 1 and 2 map straight onto Merge's first and second parameters,
	/// so swapping them in Lua swaps them in C#.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Merge(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable arg0 = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			StaticLogicTable arg1 = (StaticLogicTable)ToLua.CheckObject(L, 2, typeof(StaticLogicTable));
			StaticLogicTable o = StaticLogicTable.Merge(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes no arguments at all. Lua must call StaticLogicTable.Load(); a colon call would push
	/// the class table and fail the zero-count check. The loaded table is returned as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			StaticLogicTable o = StaticLogicTable.Load();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Same calling rule as Load: zero stack values, dot syntax. One StaticLogicTable result is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadNewFresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			StaticLogicTable o = StaticLogicTable.LoadNewFresh();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Static call with one string argument. It returns 0, so the Lua caller receives no values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearSaved(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			StaticLogicTable.ClearSaved(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Instance method. Position 1 must hold the StaticLogicTable, so scripts write
	/// obj:GetCategoryByAlbumName(name), which puts two values on the stack. Calling it with dot
	/// syntax and no explicit obj fails the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCategoryByAlbumName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			Category o = obj.GetCategoryByAlbumName(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns the looked-up value to Lua as a string through lua_pushstring.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInfoValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String o = obj.GetInfoValue(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Needs only the instance. The C# int goes back through lua_pushinteger, so Lua receives an
	/// integer number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectsCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.Int32 o = obj.GetProjectsCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus one string key; the StaticProjectTable result is pushed as a wrapped
	/// object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			StaticProjectTable o = obj.GetProjectTable(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus a string sub ID; the project name is returned as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectNameBySubID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String o = obj.GetProjectNameBySubID(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Three stack values: the instance and two strings, passed to IsIdInList in that order. The
	/// result is pushed with lua_pushboolean, so Lua gets true or false rather than a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsIdInList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Boolean o = obj.IsIdInList(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus a package ID string; one StaticProjectTable is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectTableByPackageID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			StaticProjectTable o = obj.GetProjectTableByPackageID(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance followed by two strings, which become GetSubTable's two parameters in the same
	/// order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSubTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			StaticSubTable o = obj.GetSubTable(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Two C# overloads share this one Lua name, so the dispatch checks the count and runtime types
	/// itself instead of calling CheckArgsCount. The StaticProjectTable form is tried first.
	/// obj:GetSubTableByPackageID(project, "pkg") takes the first branch and
	/// obj:GetSubTableByPackageID("id", "pkg") takes the second. Two arguments, or a number in
	/// position 2, matches neither branch and raises the error below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSubTableByPackageID(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(StaticLogicTable), typeof(StaticProjectTable), typeof(string)))
			{
				// Unchecked ToObject and ToString are enough here because CheckTypes has already
				// confirmed the types of all three positions.
				StaticLogicTable obj = (StaticLogicTable)ToLua.ToObject(L, 1);
				StaticProjectTable arg0 = (StaticProjectTable)ToLua.ToObject(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				StaticSubTable o = obj.GetSubTableByPackageID(arg0,arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(StaticLogicTable), typeof(string), typeof(string)))
			{
				StaticLogicTable obj = (StaticLogicTable)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				StaticSubTable o = obj.GetSubTableByPackageID(arg0,arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: StaticLogicTable.GetSubTableByPackageID");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The string array is returned through the general ToLua.Push overload for arrays, not through
	/// PushObject as the other results are.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectsIDList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String[] o = obj.GetProjectsIDList();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Needs only the instance and pushes nothing, so Lua gets no return value from obj:Save().
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Save(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			obj.Save();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Same shape as Save: the instance alone, with no values returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SaveNewFresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			obj.SaveNewFresh();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance alone; the URL string is pushed as one Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAPPURL(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String o = obj.GetAPPURL();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// luaL_checkboolean demands a boolean at position 2; the value is passed on unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBornInMainLand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBornInMainLand(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Same pattern as SetBornInMainLand: the instance, then a boolean at position 2, and no return
	/// values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInMainLand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetInMainLand(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// luaL_checknumber yields a double, and the cast to int drops any fraction toward zero. For
	/// example, 7.9 becomes 7 and -1.5 becomes -1, so scripts should pass whole numbers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLocalBaseCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLocalBaseCode(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The returned Dictionary is pushed with PushObject as a C# object rather than converted into
	/// a plain Lua table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectCommonLangLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			Dictionary<System.String, System.Int32> o = obj.GetProjectCommonLangLocalStateValue(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus a string key; the resulting string-to-int Dictionary is pushed as an
	/// object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSubLangLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			Dictionary<System.String, System.Int32> o = obj.GetSubLangLocalStateValue(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns a single int state value as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectCommonLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 o = obj.GetProjectCommonLocalStateValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Three values: the instance, a string key and a number. The number is truncated to int as in
	/// SetLocalBaseCode, so 2.6 is stored as 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetProjectCommonLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetProjectCommonLocalStateValue(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Four values: the instance, two strings and a number that is truncated to int. The two
	/// strings keep their order when passed to the C# call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetProjectCommonLocalLangStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetProjectCommonLocalLangStateValue(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus one string; the int state is pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 o = obj.GetLocalStateValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Four values in fixed order: the instance, two strings, then the number. Putting the number
	/// earlier makes CheckString or luaL_checknumber raise an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetLocalStateValue(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Five values: the instance, three strings and a trailing number truncated to int. Nothing is
	/// returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLocalLangStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.SetLocalLangStateValue(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Pushes an integer, not a boolean. In Lua every number, including 0, counts as true, so `if
	/// obj:HasUpdateCommonLocal(k) then` always passes; callers must compare the value itself.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasUpdateCommonLocal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 o = obj.HasUpdateCommonLocal(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns a string-to-int Dictionary as a C# object, not a Lua boolean or table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasUpdateCommonLocalLang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			Dictionary<System.String, System.Int32> o = obj.HasUpdateCommonLocalLang(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Like HasUpdateCommonLocal, this returns an integer that Lua treats as true even when it is
	/// 0. It takes the instance plus two strings.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasUpdateLocal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 o = obj.HasUpdateLocal(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus two strings; a string-to-int Dictionary is pushed as an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasUpdateLocalLang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Dictionary<System.String, System.Int32> o = obj.HasUpdateLocalLang(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Needs only the instance and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearStatic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			obj.ClearStatic();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance alone, with no return values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SaveVersionBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			obj.SaveVersionBundle();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance alone, with no return values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SaveCommonVersionBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			obj.SaveCommonVersionBundle();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus two strings; the VersionFileInfoBundle is pushed as a wrapped object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CurrentVersionBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			VersionFileInfoBundle o = obj.CurrentVersionBundle(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus one string; one VersionFileInfoBundle is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CurrentCommonVersionBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			VersionFileInfoBundle o = obj.CurrentCommonVersionBundle(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Four values: the instance and three strings passed in order. The result is a Dictionary of
	/// VersionFileInfo keyed by string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetUpdateLocalLangFiles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			Dictionary<System.String, VersionFileInfo> o = obj.GetUpdateLocalLangFiles(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus two strings; the Dictionary of VersionFileInfo comes back as a C# object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetUpdateLocalFiles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Dictionary<System.String, VersionFileInfo> o = obj.GetUpdateLocalFiles(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus one string; one Dictionary result is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCommonUpdateLocalFiles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			Dictionary<System.String, VersionFileInfo> o = obj.GetCommonUpdateLocalFiles(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus two strings; one Dictionary result is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCommonUpdateLocalLangFiles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Dictionary<System.String, VersionFileInfo> o = obj.GetCommonUpdateLocalLangFiles(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance plus a string key; an int pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProjectPDFLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 o = obj.GetProjectPDFLocalStateValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The instance, a string key and a number truncated to int; no values are returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetProjectPDFLocalStateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StaticLogicTable obj = (StaticLogicTable)ToLua.CheckObject(L, 1, typeof(StaticLogicTable));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetProjectPDFLocalStateValue(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Backs Lua's tostring(). Unlike the other callbacks it has no try/catch. A nil or non-object
	/// at position 1 yields nil, and otherwise the object's own ToString() text is pushed.
	/// </summary>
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
	
	/// <summary>
	/// Property getters fetch self with ToObject, which does no type check. obj is declared outside
	/// the try so the catch can tell the cases apart. A nil self leaves obj null, and the member
	/// access throws, reported as "attempt to index MiniAppBundleCode on a nil value". A
	/// wrong-typed self fails the cast instead and reports that exception's own message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MiniAppBundleCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Int32 ret = o.MiniAppBundleCode;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index MiniAppBundleCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Pushes the Info Dictionary as an object; the nil-self handling matches
	/// get_MiniAppBundleCode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Info(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.String> ret = o.Info;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Info on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns the Projects Dictionary keyed by string as a pushed object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Projects(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, StaticProjectTable> ret = o.Projects;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Projects on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The int value is pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InApproveCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Int32 ret = o.InApproveCode;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InApproveCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Pushes the Categories Dictionary as an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Categories(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, Category> ret = o.Categories;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Categories on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Pushes the StaticFileInfo held in BaseFileInfo as a wrapped object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BaseFileInfo(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			StaticFileInfo ret = o.BaseFileInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index BaseFileInfo on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns a Lua boolean from lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BornInMainLand(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Boolean ret = o.BornInMainLand;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index BornInMainLand on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns a Lua boolean, with the same error-message rule for a nil self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InMainLand(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Boolean ret = o.InMainLand;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InMainLand on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The int value is pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LocalBaseCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Int32 ret = o.LocalBaseCode;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index LocalBaseCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns the string-to-int Dictionary as a pushed object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SubLocalCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.Int32> ret = o.SubLocalCode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubLocalCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The value is a two-level Dictionary, with an inner string-to-int map per outer key, pushed
	/// as one object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SubLocalLangCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, Dictionary<System.String, System.Int32>> ret = o.SubLocalLangCode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubLocalLangCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns a string-to-int Dictionary as an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ProjectCommonLocalCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.Int32> ret = o.ProjectCommonLocalCode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonLocalCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A nested Dictionary like SubLocalLangCode, pushed as one object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ProjectCommonLocalLangCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, Dictionary<System.String, System.Int32>> ret = o.ProjectCommonLocalLangCode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonLocalLangCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns a string-to-int Dictionary as an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ProjectPDFLocalCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.Int32> ret = o.ProjectPDFLocalCode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectPDFLocalCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Reads the static InfoPath with no instance and no try/catch, so any StaticLogicTable value
	/// or the class itself returns the same string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InfoPath(IntPtr L)
	{
		LuaDLL.lua_pushstring(L, StaticLogicTable.InfoPath);
		return 1;
	}
	
	/// <summary>
	/// Setters take the instance at position 1 and the new value at position 2. The number is
	/// truncated to int, so obj.MiniAppBundleCode = 4.7 stores 4. A nil self gives the "attempt to
	/// index" message, as in the getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MiniAppBundleCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.MiniAppBundleCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index MiniAppBundleCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// CheckObject requires position 2 to be a Dictionary&lt;string,string&gt; object, so assigning
	/// a value of another type raises an error before Info is touched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Info(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.String> arg0 = (Dictionary<System.String, System.String>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, System.String>));
			o.Info = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Info on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Position 2 must be a Dictionary of StaticProjectTable keyed by string; CheckObject enforces
	/// the exact generic type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Projects(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, StaticProjectTable> arg0 = (Dictionary<System.String, StaticProjectTable>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, StaticProjectTable>));
			o.Projects = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Projects on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The assigned number is truncated to int before it is stored in InApproveCode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_InApproveCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.InApproveCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InApproveCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Only a Dictionary of Category keyed by string is accepted for the assignment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Categories(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, Category> arg0 = (Dictionary<System.String, Category>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, Category>));
			o.Categories = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Categories on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The value must be a StaticFileInfo object; any other type errors in CheckObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BaseFileInfo(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			StaticFileInfo arg0 = (StaticFileInfo)ToLua.CheckObject(L, 2, typeof(StaticFileInfo));
			o.BaseFileInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index BaseFileInfo on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// luaL_checkboolean requires a true or false value; a number or string assigned here raises a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BornInMainLand(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.BornInMainLand = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index BornInMainLand on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same boolean requirement as set_BornInMainLand.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_InMainLand(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.InMainLand = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InMainLand on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The number is truncated to int, so 3.9 is stored as 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LocalBaseCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.LocalBaseCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index LocalBaseCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Accepts only a string-to-int Dictionary object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SubLocalCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.Int32> arg0 = (Dictionary<System.String, System.Int32>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, System.Int32>));
			o.SubLocalCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubLocalCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The assigned value must be the nested string-to-(string-to-int) Dictionary type, checked by
	/// CheckObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SubLocalLangCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, Dictionary<System.String, System.Int32>> arg0 = (Dictionary<System.String, Dictionary<System.String, System.Int32>>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, Dictionary<System.String, System.Int32>>));
			o.SubLocalLangCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubLocalLangCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Accepts only a string-to-int Dictionary object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ProjectCommonLocalCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.Int32> arg0 = (Dictionary<System.String, System.Int32>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, System.Int32>));
			o.ProjectCommonLocalCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonLocalCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Requires the same nested Dictionary type as SubLocalLangCode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ProjectCommonLocalLangCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, Dictionary<System.String, System.Int32>> arg0 = (Dictionary<System.String, Dictionary<System.String, System.Int32>>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, Dictionary<System.String, System.Int32>>));
			o.ProjectCommonLocalLangCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectCommonLocalLangCode on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Accepts only a string-to-int Dictionary; the nil-self message matches the other setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ProjectPDFLocalCode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			StaticLogicTable o = (StaticLogicTable)obj;
			Dictionary<System.String, System.Int32> arg0 = (Dictionary<System.String, System.Int32>)ToLua.CheckObject(L, 2, typeof(Dictionary<System.String, System.Int32>));
			o.ProjectPDFLocalCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ProjectPDFLocalCode on a nil value" : e.Message);
		}
	}
}
