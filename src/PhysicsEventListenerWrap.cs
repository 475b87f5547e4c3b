/*
 * Exposes PhysicsEventListener to Lua: Register ties each Lua name to a static callback, and each
 * callback reads its arguments from the Lua stack, uses the component and pushes the result. The
 * six event fields hold LuaFunctions, so Lua reads and replaces its handlers through getter and
 * setter pairs. Every failure becomes a Lua error, so no C# exception crosses into Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for PhysicsEventListener: Get, and the Lua functions it calls on physics events as
/// properties.
/// </summary>
public class PhysicsEventListenerWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets a listener in Lua reach members registered for
		// that base.
		L.BeginClass(typeof(PhysicsEventListener), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Get", Get);
		// __eq makes Lua's == compare two listeners with UnityEngine.Object equality instead of by
		// reference.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// Each event name gets a getter and setter pair, so Lua reads and assigns it as a field,
		// not as a call.
		L.RegVar("onTriggerEnter", get_onTriggerEnter, set_onTriggerEnter);
		L.RegVar("onTriggerExit", get_onTriggerExit, set_onTriggerExit);
		L.RegVar("onTriggerStay", get_onTriggerStay, set_onTriggerStay);
		L.RegVar("onCollisionEnter", get_onCollisionEnter, set_onCollisionEnter);
		L.RegVar("onCollisionExit", get_onCollisionExit, set_onCollisionExit);
		L.RegVar("onCollisionStay", get_onCollisionStay, set_onCollisionStay);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, and it must be a GameObject; anything else raises
			// a Lua error.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			PhysicsEventListener o = PhysicsEventListener.Get(arg0);
			// Whatever PhysicsEventListener.Get returns is pushed as the single result.
			ToLua.Push(L, o);
			return 1;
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
			// An argument that is not a UnityEngine.Object fails the cast and is reported through
			// the catch; Unity's == also treats a destroyed object as null.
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
		// There is no try block here: ToString of a nil argument gives nil rather than an error.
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
	static int get_onTriggerEnter(IntPtr L)
	{
		object obj = null;

		try
		{
			// Index 1 holds the listener. When it is nil, reading the field throws, and the catch
			// reports that as indexing a nil value rather than the exception text.
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			LuaFunction ret = o.onTriggerEnter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// An object of another type fails the cast instead, and its exception message is kept.
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onTriggerEnter on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerExit(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Same pattern as onTriggerEnter, for the trigger exit handler.
			LuaFunction ret = o.onTriggerExit;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onTriggerExit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerStay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Same pattern, for the trigger stay handler.
			LuaFunction ret = o.onTriggerStay;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onTriggerStay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionEnter(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Same pattern, for the collision enter handler.
			LuaFunction ret = o.onCollisionEnter;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onCollisionEnter on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionExit(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Same pattern, for the collision exit handler.
			LuaFunction ret = o.onCollisionExit;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onCollisionExit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionStay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Same pattern, for the collision stay handler.
			LuaFunction ret = o.onCollisionStay;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onCollisionStay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerEnter(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// The new handler comes from index 2 and must be a Lua function; it replaces the
			// stored one, and no value is returned to Lua.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.onTriggerEnter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onTriggerEnter on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerExit(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Replaces the trigger exit handler the same way.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.onTriggerExit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onTriggerExit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerStay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Replaces the trigger stay handler the same way.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.onTriggerStay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onTriggerStay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionEnter(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Replaces the collision enter handler the same way.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.onCollisionEnter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onCollisionEnter on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionExit(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Replaces the collision exit handler the same way.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.onCollisionExit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onCollisionExit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionStay(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PhysicsEventListener o = (PhysicsEventListener)obj;
			// Replaces the collision stay handler the same way.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.onCollisionStay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onCollisionStay on a nil value" : e.Message);
		}
	}
}
