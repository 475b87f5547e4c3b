/*
 * Exposes MonoEvent's luaname string and LuaComponent table to Lua as read/write properties, along
 * with Unity-aware equality and tostring. Register binds each name to a static callback. Each
 * callback takes the receiver from stack slot 1, setters take the new value from slot 2, and each
 * returns the number of values it pushed. Errors are caught and handed to Lua through
 * toluaL_exception, with a nil receiver reported as an index on a nil value.
 */
using System;
using LuaInterface;

public class MonoEventWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as base lets MonoEvent objects in Lua also resolve members
		// registered for the base class.
		L.BeginClass(typeof(MonoEvent), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(MonoEventWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(MonoEventWrap.Lua_ToString));
		L.RegVar("luaname", new LuaCSFunction(MonoEventWrap.get_luaname), new LuaCSFunction(MonoEventWrap.set_luaname));
		L.RegVar("LuaComponent", new LuaCSFunction(MonoEventWrap.get_LuaComponent), new LuaCSFunction(MonoEventWrap.set_LuaComponent));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Comparison uses Unity's overloaded ==, which considers destroyed objects null,
			// rather than reference equality.
			bool b = lhs == rhs;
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
	private static int Lua_ToString(IntPtr L)
	{
		// No try block is used; a null object yields nil, so tostring never raises here.
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaname(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// obj is captured before the cast so a nil receiver produces "attempt to index luaname
			// on a nil value" rather than a NullReferenceException message.
			obj = ToLua.ToObject(L, 1);
			MonoEvent monoEvent = (MonoEvent)obj;
			string luaname = monoEvent.luaname;
			LuaDLL.lua_pushstring(L, luaname);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index luaname on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaComponent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MonoEvent monoEvent = (MonoEvent)obj;
			LuaTable luaComponent = monoEvent.LuaComponent;
			ToLua.Push(L, luaComponent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index LuaComponent on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaname(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MonoEvent monoEvent = (MonoEvent)obj;
			// CheckString validates argument 2 before the assignment, so a bad value leaves
			// luaname unchanged.
			string luaname = ToLua.CheckString(L, 2);
			monoEvent.luaname = luaname;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index luaname on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LuaComponent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MonoEvent monoEvent = (MonoEvent)obj;
			// CheckLuaTable validates argument 2 before assigning, so a bad value leaves
			// LuaComponent unchanged.
			LuaTable luaComponent = ToLua.CheckLuaTable(L, 2);
			monoEvent.LuaComponent = luaComponent;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index LuaComponent on a nil value" : e.Message);
		}
		return result;
	}
}
