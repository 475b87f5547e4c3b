/*
 * Binds AnimationEventHandler into Lua with two methods, EvetHandler and AddEvent, plus the
 * equality and string metamethods. Each method checks its exact argument count, with the object
 * itself counted as the first, and reports failures as Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for AnimationEventHandler: AddEvent registers a Lua function for an event of a clip,
/// EvetHandler is what the clip's event calls.
/// </summary>
public class AnimationEventHandlerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AnimationEventHandler), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("EvetHandler", EvetHandler);
		L.RegFunction("AddEvent", AddEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EvetHandler(IntPtr L)
	{
		try
		{
			// Expects exactly two stack slots, the handler and one string; an extra or missing
			// argument fails before EvetHandler runs.
			ToLua.CheckArgsCount(L, 2);
			AnimationEventHandler obj = (AnimationEventHandler)ToLua.CheckObject(L, 1, typeof(AnimationEventHandler));
			string arg0 = ToLua.CheckString(L, 2);
			obj.EvetHandler(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		try
		{
			// Expects five slots: the handler, a Lua function, a string, a number passed on as a
			// double, and a string. Each is type-checked in order, so the first mismatch stops the
			// call.
			ToLua.CheckArgsCount(L, 5);
			AnimationEventHandler obj = (AnimationEventHandler)ToLua.CheckObject(L, 1, typeof(AnimationEventHandler));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			double arg2 = LuaDLL.luaL_checknumber(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.AddEvent(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses the same UnityEngine.Object comparison as above, so a destroyed component
			// equals nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
}
