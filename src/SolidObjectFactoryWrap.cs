/*
 * Binds SolidObjectFactory's methods to Lua. Each binding checks the exact argument count, reads
 * self from slot 1 and the remaining arguments in order, calls the C# method and pushes its result
 * if it has one. Any C# exception is turned into a Lua error by toluaL_exception instead of
 * unwinding into native code. Every method except UnloadAll takes a string key. AsynLoad reports
 * back only through its two callbacks, Retrive and RetriveForce return a GameObject, and Takeback
 * hands one back under its key.
 */
using System;
using LuaInterface;

/// <summary>
/// SolidObjectFactory as handed out by AssetCreater.SolidObjectFactory: load a bundle's prefab into
/// a pool, take instances out and give them back, unload.
/// </summary>
public class SolidObjectFactoryWrap
{
	public static void Register(LuaState L)
	{
		// Naming AbsAssetFactory<GameObject> as the base lets Lua look up members registered for
		// that base through this class too.
		L.BeginClass(typeof(SolidObjectFactory), typeof(AbsAssetFactory<UnityEngine.GameObject>));
		L.RegFunction("Has", new LuaCSFunction(Has));
		L.RegFunction("AsynLoad", new LuaCSFunction(AsynLoad));
		L.RegFunction("Unload", new LuaCSFunction(Unload));
		L.RegFunction("UnloadAll", new LuaCSFunction(UnloadAll));
		L.RegFunction("Retrive", new LuaCSFunction(Retrive));
		L.RegFunction("RetriveForce", new LuaCSFunction(RetriveForce));
		L.RegFunction("Takeback", new LuaCSFunction(Takeback));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Has(IntPtr L)
	{
		try
		{
			// Exactly two values, self plus the key; with colon syntax, factory:Has(key) supplies
			// both.
			ToLua.CheckArgsCount(L, 2);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.Has(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AsynLoad(IntPtr L)
	{
		try
		{
			// Five values: self, a string key, a number, and two callbacks.
			ToLua.CheckArgsCount(L, 5);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber rejects non-numbers, and the int cast truncates, so 3.9 becomes 3.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			FloatStringDelegate arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			// A slot that is not a Lua function must already hold a FloatStringDelegate userdata,
			// checked by CheckObject; a Lua function is wrapped by DelegateFactory so C# can call
			// it later. Slot 5 follows the same rule for BoolStringDelegate.
			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (FloatStringDelegate)ToLua.CheckObject(L, 4, typeof(FloatStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(FloatStringDelegate), func) as FloatStringDelegate;
			}

			BoolStringDelegate arg3 = null;
			LuaTypes funcType5 = LuaDLL.lua_type(L, 5);

			if (funcType5 != LuaTypes.LUA_TFUNCTION)
			{
				 arg3 = (BoolStringDelegate)ToLua.CheckObject(L, 5, typeof(BoolStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg3 = DelegateFactory.CreateDelegate(typeof(BoolStringDelegate), func) as BoolStringDelegate;
			}

			obj.AsynLoad(arg0, arg1, arg2, arg3);
			// Nothing is pushed, so any outcome reaches Lua only through the callbacks.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			string arg0 = ToLua.CheckString(L, 2);
			obj.Unload(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadAll(IntPtr L)
	{
		try
		{
			// Only self is taken; this binding has no key argument.
			ToLua.CheckArgsCount(L, 1);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			obj.UnloadAll();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Retrive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.Retrive(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RetriveForce(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.RetriveForce(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Takeback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SolidObjectFactory obj = (SolidObjectFactory)ToLua.CheckObject(L, 1, typeof(SolidObjectFactory));
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 must hold a Unity GameObject, checked by CheckUnityObject.
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.GameObject));
			obj.Takeback(arg0, arg1);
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
		// ToObject does no type check, so any userdata in slot 1 is printed with its own ToString;
		// when it yields null, nil is returned rather than an error.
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
