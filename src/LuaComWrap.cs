/*
 * Exposes LuaCom components to Lua through the ToLua binding. Register builds the class table, and
 * each static callback reads its arguments from the Lua stack, reads or writes the component, and
 * returns how many values it pushed. Exceptions inside the callbacks are turned into Lua errors by
 * toluaL_exception, so they do not escape into native code.
 */
using System;
using LuaInterface;

public class LuaComWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua reach inherited members through the base class
		// table. Every RegFunction and RegVar call must sit between BeginClass and EndClass.
		L.BeginClass(typeof(LuaCom), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaCSFunction(LuaComWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LuaComWrap.Lua_ToString));
		L.RegVar("luaname", new LuaCSFunction(LuaComWrap.get_luaname), new LuaCSFunction(LuaComWrap.set_luaname));
		L.RegVar("LuaComponent", new LuaCSFunction(LuaComWrap.get_LuaComponent), new LuaCSFunction(LuaComWrap.set_LuaComponent));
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
			// This uses Unity's overloaded == rather than comparing references alone, so a
			// destroyed object compares equal to null.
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
		// A nil receiver gives nil instead of an error string, and this callback has no try block.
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
			obj = ToLua.ToObject(L, 1);
			// If ToObject gave null, the cast yields null and the field read below throws a
			// NullReferenceException.
			LuaCom luaCom = (LuaCom)obj;
			string s = luaCom.luaname;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			// A null receiver is reported as indexing a nil value. A receiver of the wrong type
			// reports the cast exception's own message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index luaname on a nil value");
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
			LuaCom luaCom = (LuaCom)obj;
			LuaTable luaComponent = luaCom.LuaComponent;
			ToLua.Push(L, luaComponent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index LuaComponent on a nil value");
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
			LuaCom luaCom = (LuaCom)obj;
			// CheckString raises an error if argument 2 is not a string, so the assignment below
			// is skipped in that case.
			string luaname = ToLua.CheckString(L, 2);
			luaCom.luaname = luaname;
			// Setters push nothing, so they report zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index luaname on a nil value");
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
			LuaCom luaCom = (LuaCom)obj;
			LuaTable luaComponent = ToLua.CheckLuaTable(L, 2);
			luaCom.LuaComponent = luaComponent;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index LuaComponent on a nil value");
		}
		return result;
	}
}
