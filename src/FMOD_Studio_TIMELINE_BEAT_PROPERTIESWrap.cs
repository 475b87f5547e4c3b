/// <summary>
/// Lets Lua scripts create and edit FMOD Studio timeline beat property values as if they were
/// objects with fields. Register opens a class entry for the struct, binds a constructor, a
/// tostring metamethod and a getter/setter pair per field, then closes the entry, so every
/// registration call has to sit between BeginClass and EndClass. Each accessor reads the target
/// value from Lua stack slot 1 and unboxes it into a local struct. Getters push one field back,
/// while setters overwrite one field from slot 2 and pass the changed copy to SetBack for slot 1.
/// Any exception is turned into a Lua error, with a nil-specific message when slot 1 held no
/// object.
/// </summary>
public class FMOD_Studio_TIMELINE_BEAT_PROPERTIESWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// No base type is given, so the struct is registered on its own rather than under a parent
		// class.
		L.BeginClass(typeof(FMOD.Studio.TIMELINE_BEAT_PROPERTIES), null);
		L.RegFunction("New", _CreateFMOD_Studio_TIMELINE_BEAT_PROPERTIES);
		L.RegFunction("__tostring", Lua_ToString);
		// Every field gets both a getter and a setter, so all six are writable from Lua under the
		// same names the struct uses.
		L.RegVar("bar", get_bar, set_bar);
		L.RegVar("beat", get_beat, set_beat);
		L.RegVar("position", get_position, set_position);
		L.RegVar("tempo", get_tempo, set_tempo);
		L.RegVar("timeSignatureUpper", get_timeSignatureUpper, set_timeSignatureUpper);
		L.RegVar("timeSignatureLower", get_timeSignatureLower, set_timeSignatureLower);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_Studio_TIMELINE_BEAT_PROPERTIES(System.IntPtr L)
	{
		// The new struct is default-initialised, so bar, beat, position and both time signature
		// parts start at 0 and tempo at 0.0 until a setter runs.
		LuaInterface.ToLua.PushValue(L, new FMOD.Studio.TIMELINE_BEAT_PROPERTIES());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// There is no try block here: when ToObject gives null the metamethod answers nil instead
		// of raising an error, and any other object is printed with its own ToString.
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
	static int get_bar(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a missing target (still null) from
		// a bad cast or other failure.
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing gives a local copy; a null obj makes this cast throw, which lands in the
			// catch with the nil message.
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int ret = self.bar;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			// Returning 1 tells Lua that exactly one value, the field, was pushed.
			return 1;
		}
		catch (System.Exception e)
		{
			// If obj is null the message names the field, so reading bar off nil reports that bar
			// was indexed on a nil value; otherwise the exception's own text, such as an invalid
			// cast, is passed on.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index bar on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_beat(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int ret = self.beat;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index beat on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int ret = self.position;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index position on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_tempo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			// tempo is the only float field, so it goes out with lua_pushnumber while the others
			// use lua_pushinteger.
			float ret = self.tempo;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index tempo on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeSignatureUpper(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int ret = self.timeSignatureUpper;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index timeSignatureUpper on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeSignatureLower(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int ret = self.timeSignatureLower;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index timeSignatureLower on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bar(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			// luaL_checknumber yields a double that the cast truncates toward zero: 4.9 stores 4
			// and -1.5 stores -1; a non-number in slot 2 is rejected by the check.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.bar = arg0;
			// self is only a copy of the boxed value, so without SetBack the new bar would be lost
			// when the method returns.
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index bar on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_beat(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.beat = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index beat on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.position = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index position on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_tempo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			// The double is narrowed to float, so 120.1 is stored as the nearest float rather than
			// exactly; nothing is truncated here, unlike the integer fields.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.tempo = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index tempo on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeSignatureUpper(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.timeSignatureUpper = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index timeSignatureUpper on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeSignatureLower(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_BEAT_PROPERTIES self = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.timeSignatureLower = arg0;
			// As in every setter here, the write-back must follow the field assignment, or Lua
			// keeps the old timeSignatureLower.
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index timeSignatureLower on a nil value" : e.Message);
		}
	}
}
