/*
 * Binds RawFactory<Sprite> to Lua as RawFactory_Sprite, mirroring the Material binding member for
 * member: a zero-argument New, Has, GetRefCount, AsynLoad, Unload, UnloadAll, Retrive, Takeback,
 * __tostring and a read-only TotalCount. Instance callbacks read the factory from slot 1, validate
 * the remaining slots, call the factory and leave zero or one result on the Lua stack. Every
 * callback except __tostring catches C# exceptions and raises them as Lua errors. Register has to
 * run on the LuaState before Lua code can use RawFactory_Sprite.
 */
using System;
using LuaInterface;
using UnityEngine;

public class RawFactory_SpriteWrap
{
	public static void Register(LuaState L)
	{
		// The class is exposed under RawFactory_Sprite since the generic C# name with angle
		// brackets cannot be a Lua identifier.
		L.BeginClass(typeof(RawFactory<Sprite>), typeof(object), "RawFactory_Sprite");
		L.RegFunction("Has", new LuaCSFunction(RawFactory_SpriteWrap.Has));
		L.RegFunction("GetRefCount", new LuaCSFunction(RawFactory_SpriteWrap.GetRefCount));
		L.RegFunction("AsynLoad", new LuaCSFunction(RawFactory_SpriteWrap.AsynLoad));
		L.RegFunction("Unload", new LuaCSFunction(RawFactory_SpriteWrap.Unload));
		L.RegFunction("UnloadAll", new LuaCSFunction(RawFactory_SpriteWrap.UnloadAll));
		L.RegFunction("Retrive", new LuaCSFunction(RawFactory_SpriteWrap.Retrive));
		L.RegFunction("Takeback", new LuaCSFunction(RawFactory_SpriteWrap.Takeback));
		L.RegFunction("New", new LuaCSFunction(RawFactory_SpriteWrap._CreateRawFactory_Sprite));
		L.RegFunction("__tostring", new LuaCSFunction(RawFactory_SpriteWrap.Lua_ToString));
		// A null setter leaves TotalCount with no setter registered, so it can only be read from
		// Lua.
		L.RegVar("TotalCount", new LuaCSFunction(RawFactory_SpriteWrap.get_TotalCount), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRawFactory_Sprite(IntPtr L)
	{
		int result;
		try
		{
			// Only a call with no arguments constructs a factory; for example New(1) has one
			// argument on the stack and raises the invalid-arguments error instead.
			int num = LuaDLL.lua_gettop(L);
			RawFactory<Sprite> obj;
			if (num == 0)
			{
				obj = new RawFactory<Sprite>();
				ToLua.PushObject(L, obj);
				result = 1;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: RawFactory<UnityEngine.Sprite>.New");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Has(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The factory comes from slot 1, as in f:Has(name), and slot 2 must be a string.
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			string s = ToLua.CheckString(L, 2);
			bool b = rawFactory.Has(s);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRefCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			string s = ToLua.CheckString(L, 2);
			int i = rawFactory.GetRefCount(s);
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsynLoad(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			string name = ToLua.CheckString(L, 2);
			// Casting the Lua number to int truncates toward zero, so a desired id of 7.8 is
			// passed on as 7.
			int desireid = (int)LuaDLL.luaL_checknumber(L, 3);
			FloatStringDelegate update;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 4);
			// Slot 4 becomes a FloatStringDelegate and slot 5 a BoolStringDelegate; a Lua function
			// in either slot is wrapped by DelegateFactory, and any other value must already be a
			// delegate of that type or CheckObject raises a Lua error.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				update = (FloatStringDelegate)ToLua.CheckObject(L, 4, typeof(FloatStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				update = (DelegateFactory.CreateDelegate(typeof(FloatStringDelegate), func) as FloatStringDelegate);
			}
			BoolStringDelegate load;
			LuaTypes luaTypes2 = LuaDLL.lua_type(L, 5);
			if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
			{
				load = (BoolStringDelegate)ToLua.CheckObject(L, 5, typeof(BoolStringDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 5);
				load = (DelegateFactory.CreateDelegate(typeof(BoolStringDelegate), func2) as BoolStringDelegate);
			}
			rawFactory.AsynLoad(name, desireid, update, load);
			// Nothing is pushed, so the Lua caller receives no return value from AsynLoad.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unload(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			string name = ToLua.CheckString(L, 2);
			rawFactory.Unload(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAll(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument, the factory itself, is expected.
			ToLua.CheckArgsCount(L, 1);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			rawFactory.UnloadAll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Retrive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			string name = ToLua.CheckString(L, 2);
			Sprite o = rawFactory.Retrive(name);
			// The Sprite returned by Retrive is pushed as the single result.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Takeback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)ToLua.CheckObject(L, 1, typeof(RawFactory<Sprite>));
			string name = ToLua.CheckString(L, 2);
			// Slot 3 goes through CheckUnityObject because Sprite is a UnityEngine object, unlike
			// the plain CheckObject used for the factory.
			Sprite obj = (Sprite)ToLua.CheckUnityObject(L, 3, typeof(Sprite));
			rawFactory.Takeback(name, obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// Without a try/catch or type check, a nil slot 1 yields nil as the string form, and any
		// other object yields its ToString text.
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
	private static int get_TotalCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Because ToObject does not check the type, a nil slot leaves obj null and the
			// property read throws, giving the nil-index message; a value of the wrong type fails
			// the cast with obj set, so the exception's own message is reported.
			obj = ToLua.ToObject(L, 1);
			RawFactory<Sprite> rawFactory = (RawFactory<Sprite>)obj;
			int totalCount = rawFactory.TotalCount;
			LuaDLL.lua_pushinteger(L, totalCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index TotalCount on a nil value");
		}
		return result;
	}
}
