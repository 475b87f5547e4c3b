/*
 * Binds AnimEvent, a MonoBehaviour, into Lua with three read-write delegate properties plus the
 * equality and string metamethods. Getters push the delegate currently held. Setters take either a
 * Lua function, which DelegateFactory wraps into the matching delegate type, or an existing
 * delegate object. A failure in any accessor becomes a Lua error, with a nil-receiver message when
 * the first argument was nil.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for AnimEvent: the delegates it calls on an animation event and on entering and leaving
/// an Animator state, as properties that take Lua functions.
/// </summary>
public class AnimEventWrap
{
	public static void Register(LuaState L)
	{
		// Giving MonoBehaviour as the base lets Lua look up members not registered here in the
		// base class's registration.
		L.BeginClass(typeof(AnimEvent), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("OnAnimEventAction", get_OnAnimEventAction, set_OnAnimEventAction);
		L.RegVar("OnEnterAction", get_OnEnterAction, set_OnEnterAction);
		L.RegVar("OnExitAction", get_OnExitAction, set_OnExitAction);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Compares with UnityEngine.Object's == operator, so a destroyed object compares equal
			// to nil rather than only by reference.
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
		// There is no try block here; a nil first argument pushes nil, and otherwise the object's
		// own ToString is pushed.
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
	static int get_OnAnimEventAction(IntPtr L)
	{
		// o is declared outside the try so the catch can tell the two failures apart. With a nil
		// receiver, casting null succeeds and the property read then throws, which gets the nil
		// message. Any other failure keeps its own message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimEvent obj = (AnimEvent)o;
			TransformStringDelegate ret = obj.OnAnimEventAction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnAnimEventAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnEnterAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimEvent obj = (AnimEvent)o;
			// OnEnterAction and OnExitAction have the same OnStateDelegate type, so either
			// getter's result can be assigned through the other's setter.
			OnStateDelegate ret = obj.OnEnterAction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnEnterAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnExitAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimEvent obj = (AnimEvent)o;
			OnStateDelegate ret = obj.OnExitAction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnExitAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnAnimEventAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimEvent obj = (AnimEvent)o;
			TransformStringDelegate arg0 = null;
			// A Lua function goes through DelegateFactory into a TransformStringDelegate. Any
			// other value must already be that delegate type, which CheckObject checks.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (TransformStringDelegate)ToLua.CheckObject(L, 2, typeof(TransformStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(TransformStringDelegate), func) as TransformStringDelegate;
			}

			obj.OnAnimEventAction = arg0;
			// Returns 0 because a setter leaves no values on the Lua stack.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnAnimEventAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnEnterAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimEvent obj = (AnimEvent)o;
			OnStateDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (OnStateDelegate)ToLua.CheckObject(L, 2, typeof(OnStateDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(OnStateDelegate), func) as OnStateDelegate;
			}

			obj.OnEnterAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnEnterAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnExitAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimEvent obj = (AnimEvent)o;
			OnStateDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (OnStateDelegate)ToLua.CheckObject(L, 2, typeof(OnStateDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(OnStateDelegate), func) as OnStateDelegate;
			}

			obj.OnExitAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnExitAction on a nil value" : e.Message);
		}
	}
}
