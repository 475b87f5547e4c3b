/*
 * Binds the PARAMETER_DESCRIPTION type to Lua as a class with a constructor, a tostring metamethod
 * and four read-write fields. Every accessor reads the target object from stack slot 1. Each
 * setter also takes its new value from slot 2, assigns it, and writes the object back with
 * SetBack, so later reads in Lua see the change. Getters return 1 result and setters return 0. Any
 * exception is turned into a Lua error whose message depends on whether slot 1 held an object.
 */
using System;
using LuaInterface;

public class FMOD_Studio_PARAMETER_DESCRIPTIONWrap
{
	public static void Register(LuaState L)
	{
		// Both the base type and the extra argument are null, so the class is registered without a
		// parent in this binding.
		L.BeginClass(typeof(FMOD.Studio.PARAMETER_DESCRIPTION), null, null);
		L.RegFunction("New", _CreateFMOD_Studio_PARAMETER_DESCRIPTION);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("name", get_name, set_name);
		L.RegVar("minimum", get_minimum, set_minimum);
		L.RegVar("maximum", get_maximum, set_maximum);
		L.RegVar("type", get_type, set_type);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Studio_PARAMETER_DESCRIPTION(IntPtr L)
	{
		// The object is built with the parameterless constructor, so every field starts at its
		// default value until Lua assigns it.
		ToLua.PushValue(L, new FMOD.Studio.PARAMETER_DESCRIPTION());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// This is the __tostring metamethod, so Lua's tostring() on an instance arrives here. A
		// nil conversion result yields nil rather than an error.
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
	static int get_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The object is assigned to o before the cast, so a wrong type reaches the catch with
			// o non-null and surfaces the exception's own message.
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			string ret = obj.name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The nil-index message is chosen only when slot 1 produced no object at all.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minimum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			float ret = obj.minimum;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index minimum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maximum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			float ret = obj.maximum;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maximum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			FMOD.Studio.PARAMETER_TYPE ret = obj.type;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.name = arg0;
			// The cast above works on an unboxed copy whenever the type is a value type. Without
			// this write-back, the assignment would change only that local copy and leave the
			// Lua-side object untouched.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minimum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			// The Lua double is narrowed to float, so values such as 0.1 lose precision and very
			// large magnitudes become infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.minimum = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index minimum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maximum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maximum = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maximum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.PARAMETER_DESCRIPTION obj = (FMOD.Studio.PARAMETER_DESCRIPTION)o;
			// Argument 2 must already be a PARAMETER_TYPE object, for example one read from the
			// PARAMETER_TYPE table. A raw number is not cast here.
			FMOD.Studio.PARAMETER_TYPE arg0 = (FMOD.Studio.PARAMETER_TYPE)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.PARAMETER_TYPE));
			obj.type = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index type on a nil value" : e.Message);
		}
	}
}
