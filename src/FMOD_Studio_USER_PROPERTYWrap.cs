/// <summary>
/// Gives Lua read-write access to FMOD Studio user property values: a name, a type tag and one slot
/// each for integer, boolean, float and string data. Register wraps all bindings between BeginClass
/// and EndClass. Every accessor fetches the value from stack slot 1 as an unboxed copy. Getters
/// push one field, and setters replace one field from slot 2 and then return the copy to slot 1
/// through SetBack so the change is kept. Nothing here ties the type tag to which value field is
/// set, so each can be written independently.
/// </summary>
public class FMOD_Studio_USER_PROPERTYWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.USER_PROPERTY), null);
		L.RegFunction("New", _CreateFMOD_Studio_USER_PROPERTY);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("name", get_name, set_name);
		L.RegVar("type", get_type, set_type);
		L.RegVar("intValue", get_intValue, set_intValue);
		L.RegVar("boolValue", get_boolValue, set_boolValue);
		L.RegVar("floatValue", get_floatValue, set_floatValue);
		L.RegVar("stringValue", get_stringValue, set_stringValue);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_Studio_USER_PROPERTY(System.IntPtr L)
	{
		// All fields start at their defaults: numbers 0, boolValue false, strings null and type
		// the enum's zero value.
		LuaInterface.ToLua.PushValue(L, new FMOD.Studio.USER_PROPERTY());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// Any non-null object is printed through its own ToString; a null result gives nil rather
		// than an error.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			string ret = self.name;
			// The managed string is pushed as a Lua string; the other value getters each use the
			// push call that matches their C# type.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_type(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			FMOD.Studio.USER_PROPERTY_TYPE ret = self.type;
			// The enum goes through ToLua.Push rather than a raw integer push, so Lua receives it
			// in the same form as the enum wrapper's constants and IntToEnum produce.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index type on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_intValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			int ret = self.intValue;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index intValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_boolValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			bool ret = self.boolValue;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index boolValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_floatValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			float ret = self.floatValue;
			// The float widens to a Lua number without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index floatValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_stringValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			string ret = self.stringValue;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stringValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			// Slot 2 goes through the checked string read before anything is assigned, so if that
			// read throws, self is never written back.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.name = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_type(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			// CheckObject is asked for USER_PROPERTY_TYPE and its result is unboxed into that
			// enum; if this fails, the catch reports it and the stored type stays unchanged.
			FMOD.Studio.USER_PROPERTY_TYPE arg0 = (FMOD.Studio.USER_PROPERTY_TYPE)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.Studio.USER_PROPERTY_TYPE));
			self.type = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index type on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_intValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			// Fractions are cut toward zero, so 7.9 stores 7; changing intValue leaves type as it
			// was.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.intValue = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index intValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_boolValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			// luaL_checkboolean reads slot 2 as a boolean before the field is replaced.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			self.boolValue = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index boolValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_floatValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			// The double is narrowed to float, so values such as 0.1 are kept only to float
			// precision.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.floatValue = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index floatValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_stringValue(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.USER_PROPERTY self = (FMOD.Studio.USER_PROPERTY)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.stringValue = arg0;
			// Skipping this write-back would leave the Lua-held property with its old stringValue,
			// since self is a copy.
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stringValue on a nil value" : e.Message);
		}
	}
}
