/*
 * Exposes an AssetCreater object to Lua as a class based on Singleton<AssetCreater>, with six
 * factory fields and a __tostring. Each field getter takes the object from stack slot 1, reads the
 * C# property at that moment and pushes the result, so a factory assigned later on the C# side
 * shows up on the next read. No setter is registered for any field. Every getter catches its
 * exception and raises it as a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// AssetCreater as handed out by AssetCreaterCSWrap.Instance: its factories, read-only.
/// </summary>
public class Assets_Scripts_Common_Manager_Asset_AssetCreaterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.Common.Manager.Asset.AssetCreater), typeof(Singleton<Assets.Scripts.Common.Manager.Asset.AssetCreater>));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// Texture2DFactory, SpriteFactory, MaterialFactory and SceneFactory are null until
		// AssetCreater.Init(root) has run, so they read as nil before that.
		L.RegVar("SolidObjectFactory", new LuaCSFunction(get_SolidObjectFactory), null);
		L.RegVar("Texture2DFactory", new LuaCSFunction(get_Texture2DFactory), null);
		L.RegVar("SpriteFactory", new LuaCSFunction(get_SpriteFactory), null);
		L.RegVar("MaterialFactory", new LuaCSFunction(get_MaterialFactory), null);
		L.RegVar("SceneFactory", new LuaCSFunction(get_SceneFactory), null);
		L.RegVar("AssetFactory", new LuaCSFunction(get_AssetFactory), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		// __tostring pushes obj.ToString(), or nil when slot 1 holds no object.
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
	static int get_SolidObjectFactory(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart from other
		// failures.
		object o = null;

		try
		{
			// A nil in slot 1 gives null here and the cast to AssetCreater still succeeds. Reading
			// the property then throws NullReferenceException, which the catch reports as indexing
			// on a nil value.
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetCreater obj = (Assets.Scripts.Common.Manager.Asset.AssetCreater)o;
			SolidObjectFactory ret = obj.SolidObjectFactory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When slot 1 held some other type, o is not null, so the cast's InvalidCastException
			// message is raised instead.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SolidObjectFactory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Texture2DFactory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetCreater obj = (Assets.Scripts.Common.Manager.Asset.AssetCreater)o;
			// Same steps as get_SolidObjectFactory, reading Texture2DFactory.
			Texture2DFactory ret = obj.Texture2DFactory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Texture2DFactory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SpriteFactory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetCreater obj = (Assets.Scripts.Common.Manager.Asset.AssetCreater)o;
			SpriteFactory ret = obj.SpriteFactory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SpriteFactory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaterialFactory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetCreater obj = (Assets.Scripts.Common.Manager.Asset.AssetCreater)o;
			// Same steps as get_SolidObjectFactory, reading MaterialFactory.
			MaterialFactory ret = obj.MaterialFactory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaterialFactory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SceneFactory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetCreater obj = (Assets.Scripts.Common.Manager.Asset.AssetCreater)o;
			SceneFactory ret = obj.SceneFactory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SceneFactory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AssetFactory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Common.Manager.Asset.AssetCreater obj = (Assets.Scripts.Common.Manager.Asset.AssetCreater)o;
			// Same steps as get_SolidObjectFactory, reading AssetFactory.
			AssetFactory ret = obj.AssetFactory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AssetFactory on a nil value" : e.Message);
		}
	}
}
