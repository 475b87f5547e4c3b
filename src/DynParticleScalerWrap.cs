/*
 * Lets Lua read and write the particleScale and alsoScaleGameobject fields of a DynParticleScaler
 * component, and compare two components with ==. Register declares the class with MonoBehaviour as
 * its base. Getters and setters take the object from stack slot 1. When one of them fails, the Lua
 * error says whether the object was nil or carries the underlying exception message.
 */
using System;
using LuaInterface;

public class DynParticleScalerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DynParticleScaler), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("particleScale", get_particleScale, set_particleScale);
		L.RegVar("alsoScaleGameobject", get_alsoScaleGameobject, set_alsoScaleGameobject);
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
			// Uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
			// nil. A non-Unity value in either slot makes the cast throw, which becomes a Lua
			// error.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_particleScale(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DynParticleScaler o = (DynParticleScaler)obj;
			float ret = o.particleScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// A nil receiver casts to null and then fails on the field read, which produces the
			// nil-index message. A receiver of the wrong type keeps the cast's own message.
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index particleScale on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alsoScaleGameobject(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DynParticleScaler o = (DynParticleScaler)obj;
			bool ret = o.alsoScaleGameobject;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index alsoScaleGameobject on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_particleScale(IntPtr L)
	{
		object obj = null;
		
		try
		{
			// An assignment such as obj.particleScale = v arrives with obj in slot 1 and v in slot
			// 2.
			obj = ToLua.ToObject(L, 1);
			DynParticleScaler o = (DynParticleScaler)obj;
			// Lua numbers arrive as double and are narrowed to float, so 0.1 is stored as about
			// 0.1000000015.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.particleScale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index particleScale on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alsoScaleGameobject(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DynParticleScaler o = (DynParticleScaler)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.alsoScaleGameobject = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index alsoScaleGameobject on a nil value" : e.Message);
		}
	}
}
