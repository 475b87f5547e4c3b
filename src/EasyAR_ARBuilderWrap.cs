/*
 * Exposes EasyAR.ARBuilder to Lua. It offers a zero-argument constructor and the setup calls
 * InitializeEasyAR, EasyBuild, Init and Uninit. It also gives read access to the builder's camera
 * device, augmenter, image tracker array and data path. The boolean-returning calls pass their
 * result straight back to Lua, and Init picks a C# overload from the number and types of its
 * arguments. The four properties are registered without setters, so Lua can read them but cannot
 * assign them.
 */
using System;
using LuaInterface;

public class EasyAR_ARBuilderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EasyAR.ARBuilder), typeof(System.Object));
		L.RegFunction("InitializeEasyAR", InitializeEasyAR);
		L.RegFunction("EasyBuild", EasyBuild);
		L.RegFunction("Init", Init);
		L.RegFunction("Uninit", Uninit);
		L.RegFunction("New", _CreateEasyAR_ARBuilder);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("CameraDeviceBehaviour", get_CameraDeviceBehaviour, null);
		L.RegVar("AugmenterBehaviour", get_AugmenterBehaviour, null);
		L.RegVar("TrackerBehaviours", get_TrackerBehaviours, null);
		L.RegVar("DataPath", get_DataPath, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEasyAR_ARBuilder(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Any argument passed to New is rejected with a Lua error instead of being ignored.
			if (count == 0)
			{
				EasyAR.ARBuilder obj = new EasyAR.ARBuilder();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EasyAR.ARBuilder.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitializeEasyAR(IntPtr L)
	{
		try
		{
			// A missing or non-string second argument is rejected by CheckString before
			// InitializeEasyAR runs.
			ToLua.CheckArgsCount(L, 2);
			EasyAR.ARBuilder obj = (EasyAR.ARBuilder)ToLua.CheckObject(L, 1, typeof(EasyAR.ARBuilder));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.InitializeEasyAR(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EasyBuild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EasyAR.ARBuilder obj = (EasyAR.ARBuilder)ToLua.CheckObject(L, 1, typeof(EasyAR.ARBuilder));
			bool o = obj.EasyBuild();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The argument count selects the overload: builder:Init() calls Init(), and
			// builder:Init(s) calls Init(string).
			int count = LuaDLL.lua_gettop(L);
			
			// CheckTypes returns a boolean instead of raising an error, so a type mismatch falls
			// through to the next branch.
			if(count == 1 && TypeChecker.CheckTypes(L, 1, typeof(EasyAR.ARBuilder)))
			{
				EasyAR.ARBuilder obj = (EasyAR.ARBuilder)ToLua.ToObject(L, 1);
				bool o = obj.Init();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if(count == 2 && TypeChecker.CheckTypes(L, 1, typeof(EasyAR.ARBuilder), typeof(string)))
			{
				EasyAR.ARBuilder obj = (EasyAR.ARBuilder)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				bool o = obj.Init(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			// Any other combination, such as three arguments or a number in slot 2, ends here with
			// a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: EasyAR.ARBuilder.Init");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Uninit(IntPtr L)
	{
		try
		{
			// Uninit returns nothing, so the callback reports zero results.
			ToLua.CheckArgsCount(L, 1);
			EasyAR.ARBuilder obj = (EasyAR.ARBuilder)ToLua.CheckObject(L, 1, typeof(EasyAR.ARBuilder));
			obj.Uninit();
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
	static int get_CameraDeviceBehaviour(IntPtr L)
	{
		object obj = null;
		
		try
		{
			// Property getters use ToObject and a plain cast. A nil receiver therefore surfaces as
			// a NullReferenceException on the property read, and the catch turns it into the
			// nil-index message.
			obj = ToLua.ToObject(L, 1);
			EasyAR.ARBuilder o = (EasyAR.ARBuilder)obj;
			EasyAR.CameraDeviceBehaviour ret = o.CameraDeviceBehaviour;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CameraDeviceBehaviour on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AugmenterBehaviour(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyAR.ARBuilder o = (EasyAR.ARBuilder)obj;
			EasyAR.AugmenterBehaviour ret = o.AugmenterBehaviour;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index AugmenterBehaviour on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TrackerBehaviours(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyAR.ARBuilder o = (EasyAR.ARBuilder)obj;
			EasyAR.ImageTrackerBehaviour[] ret = o.TrackerBehaviours;
			// The whole ImageTrackerBehaviour array is handed to ToLua.Push in one call rather
			// than pushed element by element.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TrackerBehaviours on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DataPath(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyAR.ARBuilder o = (EasyAR.ARBuilder)obj;
			// DataPath is returned to Lua as a plain string.
			string ret = o.DataPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DataPath on a nil value" : e.Message);
		}
	}
}
