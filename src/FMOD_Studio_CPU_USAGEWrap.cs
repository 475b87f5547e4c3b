/*
 * Exposes FMOD Studio's CPU_USAGE value type to Lua through the ToLua binding layer. Register has
 * to run before Lua can see the type: it opens a class table, binds a constructor, a tostring hook
 * and a getter/setter pair for each of five float fields, then closes the table. Every callback
 * finds its target value in Lua stack slot 1. Getters push one number. Setters read a number from
 * slot 2, change an unboxed copy and write that copy back to slot 1.
 */
using System;
using LuaInterface;

public class FMOD_Studio_CPU_USAGEWrap
{
	public static void Register(LuaState L)
	{
		// Every name registered between BeginClass and EndClass goes into this type's Lua table,
		// so EndClass must stay after the last registration.
		L.BeginClass(typeof(FMOD.Studio.CPU_USAGE), null, null);
		// New pushes a default-constructed value, so all five usage fields start at 0.
		L.RegFunction("New", _CreateFMOD_Studio_CPU_USAGE);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("dspUsage", get_dspUsage, set_dspUsage);
		L.RegVar("streamUsage", get_streamUsage, set_streamUsage);
		L.RegVar("geometryUsage", get_geometryUsage, set_geometryUsage);
		L.RegVar("updateUsage", get_updateUsage, set_updateUsage);
		L.RegVar("studioUsage", get_studioUsage, set_studioUsage);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Studio_CPU_USAGE(IntPtr L)
	{
		ToLua.PushValue(L, new FMOD.Studio.CPU_USAGE());
		// Returning 1 tells Lua that one result, the new value, sits on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// If slot 1 converts to null, as it does for nil, a nil is pushed instead of a string.
		object obj = ToLua.ToObject(L, 1);

		if(obj != null)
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
	static int get_dspUsage(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from any other
		// failure.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Unboxing null throws and lands in the catch with o still null, which gives the "nil
			// value" message; a wrong type throws an invalid cast, which is reported with the
			// exception's own message.
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float ret = obj.dspUsage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The result of toluaL_exception is returned as this callback's result count.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dspUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_streamUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float ret = obj.streamUsage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index streamUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_geometryUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float ret = obj.geometryUsage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index geometryUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float ret = obj.updateUsage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index updateUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_studioUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float ret = obj.studioUsage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index studioUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dspUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number; the Lua double is
			// then narrowed to float, so 0.1 is stored as the nearest float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.dspUsage = arg0;
			// obj is an unboxed copy, so without SetBack the assignment above would be lost and
			// Lua would still see the old dspUsage.
			ToLua.SetBack(L, 1, obj);
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dspUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_streamUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.streamUsage = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index streamUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_geometryUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.geometryUsage = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index geometryUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_updateUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.updateUsage = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index updateUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_studioUsage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.Studio.CPU_USAGE obj = (FMOD.Studio.CPU_USAGE)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// This changes only the local copy until SetBack on the next line stores it into slot
			// 1.
			obj.studioUsage = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			// A nil receiver gets the fixed message, and other failures such as a non-number in
			// slot 2 pass their own message through.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index studioUsage on a nil value" : e.Message);
		}
	}
}
