/// <summary>
/// Binds StaticBundles into a tolua LuaState so Lua can create it, initialise it with or without a
/// bundle path, look entries up by name, tear it down and read UseDataBundle. Register attaches
/// each Lua name to a static callback. Every callback reads its arguments from the Lua stack,
/// forwards them to the C# instance in slot 1 and returns the number of values it pushed back. The
/// three lookups share one shape and differ only in what they push: a byte array, a string or an
/// Info object. Exceptions are caught and raised as Lua errors.
/// </summary>
public class Assets_Scripts_Common_Manager_Asset_StaticBundlesWrap
{
	public Assets_Scripts_Common_Manager_Asset_StaticBundlesWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Registrations must stay between BeginClass and EndClass, and System.Object is named as
		// the base type.
		L.BeginClass(typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles), typeof(System.Object));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("GetInfo1", new LuaInterface.LuaCSFunction(GetInfo1));
		L.RegFunction("GetInfoString1", new LuaInterface.LuaCSFunction(GetInfoString1));
		L.RegFunction("GetInfo", new LuaInterface.LuaCSFunction(GetInfo));
		L.RegFunction("Uninit", new LuaInterface.LuaCSFunction(Uninit));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(CreateAssets_Scripts_Common_Manager_Asset_StaticBundles));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("UseDataBundle", new LuaInterface.LuaCSFunction(get_UseDataBundle), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateAssets_Scripts_Common_Manager_Asset_StaticBundles(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an object; StaticBundles.New(x) raises the
			// ctor error.
			if (count == 0)
			{
				Assets.Scripts.Common.Manager.Asset.StaticBundles obj = new Assets.Scripts.Common.Manager.Asset.StaticBundles();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Common.Manager.Asset.StaticBundles.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// sb:Init() leaves only self on the stack, so count is 1. sb:Init(path) adds the
			// string, so count is 2, and the overload taking luaBundlePath is called. Both
			// branches push the bool that Init returns.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles)))
			{
				Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)LuaInterface.ToLua.ToObject(L, 1);
				bool o = obj.Init();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles), typeof(string)))
			{
				Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)LuaInterface.ToLua.ToObject(L, 1);
				string luaBundlePath = LuaInterface.ToLua.ToString(L, 2);
				bool o = obj.Init(luaBundlePath);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.Common.Manager.Asset.StaticBundles.Init");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInfo1(System.IntPtr L)
	{
		try
		{
			// Exactly two slots are required, self and the name. CheckString raises a Lua error
			// when slot 2 cannot be read as a string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			byte[] o = obj.GetInfo1(name);
			// Push is called with its byte[] overload for the array that GetInfo1 returns.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInfoString1(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			// The checks match GetInfo1, but the result goes back to Lua as a string.
			string o = obj.GetInfoString1(name);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			Assets.Scripts.Common.Manager.Asset.Info o = obj.GetInfo(name);
			// PushObject wraps the Info result as a Lua object instead of converting it to a
			// primitive.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Uninit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.StaticBundles));
			obj.Uninit();
			// Uninit gives nothing back to Lua, so the callback reports zero values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			// When slot 1 yields no object, tostring gives nil instead of raising an error.
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UseDataBundle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.StaticBundles obj = (Assets.Scripts.Common.Manager.Asset.StaticBundles)o;
			bool ret = obj.UseDataBundle;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Reading UseDataBundle on nil ends here with the nil-index message; any other failure
			// keeps its own exception text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UseDataBundle on a nil value" : e.Message);
		}
	}
}
