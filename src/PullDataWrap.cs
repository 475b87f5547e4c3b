/*
 * Binds the PullData class to Lua so scripts can create one with New, drive it through Init,
 * Start, Cancel and Uninit, query byte totals, and read four properties. Each callback reads its
 * arguments from the Lua stack, calls the C# member, pushes any result and returns the number of
 * values pushed. For instance methods and properties, the instance sits at index 1. Exceptions
 * from the C# side are caught and passed to toluaL_exception, so a failure surfaces as a Lua error
 * in the calling script. PreCalcDownloadData is bound as a static call taking only two strings. It
 * returns the same DownloadFilesInfo type that the Checked property yields.
 */
using System;
using LuaInterface;

public class PullDataWrap
{
	public PullDataWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// System.Object is given as the base. The four RegVar entries get null setters, so
		// LocalRoot, Checked, MainID and SubID are read-only from Lua.
		L.BeginClass(typeof(PullData), typeof(System.Object), null);
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("Uninit", new LuaCSFunction(Uninit));
		L.RegFunction("TotalTobeDownloadedBytesSize", new LuaCSFunction(TotalTobeDownloadedBytesSize));
		L.RegFunction("GetCurrentDownloadedTotalSize", new LuaCSFunction(GetCurrentDownloadedTotalSize));
		L.RegFunction("Start", new LuaCSFunction(Start));
		L.RegFunction("Cancel", new LuaCSFunction(Cancel));
		L.RegFunction("PreCalcDownloadData", new LuaCSFunction(PreCalcDownloadData));
		L.RegFunction("New", new LuaCSFunction(_CreatePullData));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("LocalRoot", new LuaCSFunction(get_LocalRoot), null);
		L.RegVar("Checked", new LuaCSFunction(get_Checked), null);
		L.RegVar("MainID", new LuaCSFunction(get_MainID), null);
		L.RegVar("SubID", new LuaCSFunction(get_SubID), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreatePullData(IntPtr L)
	{
		try
		{
			// lua_gettop counts the arguments, and only a call with none constructs.
			// PullData.New() works, but the colon form PullData:New() passes the table as an
			// argument and is rejected with the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PullData obj = new PullData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PullData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument, the instance, is
			// present. Init therefore has to be called with the colon form, obj:Init().
			ToLua.CheckArgsCount(L, 1);
			PullData obj = (PullData)ToLua.CheckObject(L, 1, typeof(PullData));
			// Init's boolean result is handed back to Lua unchanged as a Lua boolean.
			bool o = obj.Init();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Uninit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PullData obj = (PullData)ToLua.CheckObject(L, 1, typeof(PullData));
			obj.Uninit();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int TotalTobeDownloadedBytesSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PullData obj = (PullData)ToLua.CheckObject(L, 1, typeof(PullData));
			long o = obj.TotalTobeDownloadedBytesSize();
			// The long is pushed as a Lua number, which is a double, so byte counts above 2^53 are
			// no longer exact.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetCurrentDownloadedTotalSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PullData obj = (PullData)ToLua.CheckObject(L, 1, typeof(PullData));
			long o = obj.GetCurrentDownloadedTotalSize();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Start(IntPtr L)
	{
		try
		{
			// Exactly six arguments are required: the instance, two strings at indexes 2 and 3,
			// and three callbacks at indexes 4, 5 and 6.
			ToLua.CheckArgsCount(L, 6);
			PullData obj = (PullData)ToLua.CheckObject(L, 1, typeof(PullData));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			FloatLongDelegate arg2 = null;
			// Each callback slot accepts either a plain Lua function or an existing object. A Lua
			// function is wrapped into the needed delegate type by DelegateFactory. Any other
			// value goes through CheckObject against that delegate type.
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (FloatLongDelegate)ToLua.CheckObject(L, 4, typeof(FloatLongDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(FloatLongDelegate), func) as FloatLongDelegate;
			}

			StringDelegate arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg3 = (StringDelegate)ToLua.CheckObject(L, 5, typeof(StringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg3 = DelegateFactory.CreateDelegate(typeof(StringDelegate), func) as StringDelegate;
			}

			PullDataResultDelegate arg4 = null;
			LuaTypes funcType5 = LuaDLL.lua_type(L, 6);

			if (funcType5 != LuaTypes.LUA_TFUNCTION)
			{
				arg4 = (PullDataResultDelegate)ToLua.CheckObject(L, 6, typeof(PullDataResultDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				arg4 = DelegateFactory.CreateDelegate(typeof(PullDataResultDelegate), func) as PullDataResultDelegate;
			}

			// The two strings and three delegates are passed in stack order. The method returns 0
			// because nothing is pushed back to Lua.
			obj.Start(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Cancel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PullData obj = (PullData)ToLua.CheckObject(L, 1, typeof(PullData));
			obj.Cancel();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PreCalcDownloadData(IntPtr L)
	{
		try
		{
			// No instance is read here, unlike the other methods. The call takes exactly two
			// strings, as in PullData.PreCalcDownloadData(a, b).
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			PullData.DownloadFilesInfo o = PullData.PreCalcDownloadData(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// ToObject does no type check, so any object at index 1 prints through its own ToString. A
		// null value yields nil.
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
	private static int get_LocalRoot(IntPtr L)
	{
		object obj = null;

		try
		{
			// A nil receiver leaves obj null, so the property read throws and the catch reports
			// "attempt to index LocalRoot on a nil value". A wrong-typed object fails the cast,
			// and its own exception message is passed on instead.
			obj = ToLua.ToObject(L, 1);
			PullData target = (PullData)obj;
			string ret = target.LocalRoot;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index LocalRoot on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Checked(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData target = (PullData)obj;
			PullData.DownloadFilesInfo ret = target.Checked;
			// The DownloadFilesInfo is pushed as an object, so Lua reaches its fields through the
			// members bound for PullData.DownloadFilesInfo.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Checked on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_MainID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData target = (PullData)obj;
			string ret = target.MainID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index MainID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SubID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PullData target = (PullData)obj;
			string ret = target.SubID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SubID on a nil value" : e.Message);
		}
	}
}
