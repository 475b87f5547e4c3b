/*
 * Binds the generic RawFactory<Material> to Lua as the class RawFactory_Material, with a
 * constructor, seven instance methods, a __tostring metamethod and a read-only TotalCount
 * property. Each method callback takes the factory object from stack slot 1, checks the remaining
 * arguments, forwards to the matching RawFactory method and pushes at most one result. In every
 * callback except __tostring, an exception is caught and raised as a Lua error. Register must be
 * called on the LuaState before scripts use the class name.
 */
using System;
using LuaInterface;
using UnityEngine;

public class RawFactory_MaterialWrap
{
	public static void Register(LuaState L)
	{
		// The Lua-side name is RawFactory_Material because the generic C# name, with angle
		// brackets, is not a valid Lua identifier.
		L.BeginClass(typeof(RawFactory<Material>), typeof(object), "RawFactory_Material");
		L.RegFunction("Has", new LuaCSFunction(RawFactory_MaterialWrap.Has));
		L.RegFunction("GetRefCount", new LuaCSFunction(RawFactory_MaterialWrap.GetRefCount));
		L.RegFunction("AsynLoad", new LuaCSFunction(RawFactory_MaterialWrap.AsynLoad));
		L.RegFunction("Unload", new LuaCSFunction(RawFactory_MaterialWrap.Unload));
		L.RegFunction("UnloadAll", new LuaCSFunction(RawFactory_MaterialWrap.UnloadAll));
		L.RegFunction("Retrive", new LuaCSFunction(RawFactory_MaterialWrap.Retrive));
		L.RegFunction("Takeback", new LuaCSFunction(RawFactory_MaterialWrap.Takeback));
		L.RegFunction("New", new LuaCSFunction(RawFactory_MaterialWrap._CreateRawFactory_Material));
		L.RegFunction("__tostring", new LuaCSFunction(RawFactory_MaterialWrap.Lua_ToString));
		// Only a getter is given and the setter is null, so TotalCount is readable from Lua but
		// has no setter registered.
		L.RegVar("TotalCount", new LuaCSFunction(RawFactory_MaterialWrap.get_TotalCount), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRawFactory_Material(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments passed to New; only the zero-argument form
			// is accepted, so RawFactory_Material.New() returns a fresh factory while New(x)
			// reaches the luaL_throw below.
			int num = LuaDLL.lua_gettop(L);
			RawFactory<Material> obj;
			if (num == 0)
			{
				obj = new RawFactory<Material>();
				ToLua.PushObject(L, obj);
				result = 1;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: RawFactory<UnityEngine.Material>.New");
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
			// Slot 1 is the factory itself, as passed by a colon call such as f:Has(name), and
			// slot 2 must be a string.
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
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
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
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
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
			string name = ToLua.CheckString(L, 2);
			// The C# cast truncates the Lua number toward zero, so 3.9 becomes 3 and -2.5 becomes
			// -2.
			int desireid = (int)LuaDLL.luaL_checknumber(L, 3);
			FloatStringDelegate update;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 4);
			// Slots 4 and 5 each accept either a Lua function, wrapped by DelegateFactory, or an
			// existing delegate object of the matching type; slot 4 becomes a FloatStringDelegate
			// and slot 5 a BoolStringDelegate.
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
			// AsynLoad's outcome is not pushed, so the Lua caller receives no return value from
			// this call.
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
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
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
			ToLua.CheckArgsCount(L, 1);
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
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
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
			string name = ToLua.CheckString(L, 2);
			Material o = rawFactory.Retrive(name);
			// The Material returned by Retrive becomes the single result on the Lua stack.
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
			RawFactory<Material> rawFactory = (RawFactory<Material>)ToLua.CheckObject(L, 1, typeof(RawFactory<Material>));
			string name = ToLua.CheckString(L, 2);
			// The third slot goes through CheckUnityObject because Material is a UnityEngine
			// object, unlike the factory in slot 1.
			Material obj = (Material)ToLua.CheckUnityObject(L, 3, typeof(Material));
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
		// This callback has no try/catch; ToObject reads slot 1 without a type check, and a null
		// result pushes nil instead of calling ToString.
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
			// ToObject does no type check, so errors surface in the cast or the property read: a
			// nil slot gives a null obj, the cast of null passes, and reading TotalCount throws a
			// NullReferenceException that is reported with the nil-index message; a value of
			// another type fails the cast while obj is non-null, so the exception's own message is
			// used.
			obj = ToLua.ToObject(L, 1);
			RawFactory<Material> rawFactory = (RawFactory<Material>)obj;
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
