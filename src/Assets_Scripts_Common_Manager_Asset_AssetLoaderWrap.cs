/// <summary>
/// Registers AssetLoader with a tolua LuaState so Lua scripts can construct it, call Init and
/// Uninit, print it, and read DataFactory and LoadRoot. Register must run first, because it binds
/// each Lua name to one of the static callbacks below. Each callback receives the raw Lua state
/// pointer, reads its arguments from the Lua stack, calls the C# object, pushes any results and
/// returns how many values it pushed. A C# exception is caught and raised as a Lua error rather
/// than passed back into native code.
/// </summary>
public class Assets_Scripts_Common_Manager_Asset_AssetLoaderWrap
{
	public Assets_Scripts_Common_Manager_Asset_AssetLoaderWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass, which open
		// and close the Lua class for AssetLoader.
		L.BeginClass(typeof(Assets.Scripts.Common.Manager.Asset.AssetLoader), typeof(System.Object));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("Uninit", new LuaInterface.LuaCSFunction(Uninit));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(CreateAssets_Scripts_Common_Manager_Asset_AssetLoader));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Passing a null setter leaves DataFactory and LoadRoot read-only from Lua.
		L.RegVar("DataFactory", new LuaInterface.LuaCSFunction(get_DataFactory), null);
		L.RegVar("LoadRoot", new LuaInterface.LuaCSFunction(get_LoadRoot), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateAssets_Scripts_Common_Manager_Asset_AssetLoader(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Lua AssetLoader.New() passes no arguments, so any argument at all falls through to
			// the Lua error below.
			if (count == 0)
			{
				Assets.Scripts.Common.Manager.Asset.AssetLoader obj = new Assets.Scripts.Common.Manager.Asset.AssetLoader();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Common.Manager.Asset.AssetLoader.New");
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

			// The overload is picked by stack size. loader:Init() puts only self on the stack, so
			// count is 1. loader:Init("root") gives count 2, with the string in slot 2.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.AssetLoader)))
			{
				Assets.Scripts.Common.Manager.Asset.AssetLoader obj = (Assets.Scripts.Common.Manager.Asset.AssetLoader)LuaInterface.ToLua.ToObject(L, 1);
				bool o = obj.Init();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.AssetLoader), typeof(string)))
			{
				Assets.Scripts.Common.Manager.Asset.AssetLoader obj = (Assets.Scripts.Common.Manager.Asset.AssetLoader)LuaInterface.ToLua.ToObject(L, 1);
				string loadRoot = LuaInterface.ToLua.ToString(L, 2);
				bool o = obj.Init(loadRoot);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			// This is reached when neither overload matches, for example when slot 2 holds a
			// number instead of a string.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.Common.Manager.Asset.AssetLoader.Init");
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
			// CheckArgsCount and CheckObject raise a Lua error for a wrong count or for a self
			// that is not an AssetLoader. Uninit pushes nothing, so the callback returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetLoader obj = (Assets.Scripts.Common.Manager.Asset.AssetLoader)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Common.Manager.Asset.AssetLoader));
			obj.Uninit();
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
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DataFactory(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetLoader obj = (Assets.Scripts.Common.Manager.Asset.AssetLoader)o;
			NeoDownload ret = obj.DataFactory;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// If slot 1 yields no object, the cast gives null and reading the property throws, so
			// the nil-index message replaces the exception text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DataFactory on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoadRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetLoader obj = (Assets.Scripts.Common.Manager.Asset.AssetLoader)o;
			string ret = obj.LoadRoot;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LoadRoot on a nil value" : e.Message);
		}
	}
}
