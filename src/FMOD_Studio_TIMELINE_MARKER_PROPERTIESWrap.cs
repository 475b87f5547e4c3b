/// <summary>
/// Exposes FMOD Studio timeline marker property values to Lua with a constructor, a tostring
/// metamethod and read-write access to the marker's name pointer and position. Accessors follow one
/// pattern: take the value in stack slot 1, unbox a local copy, then either push one field or
/// overwrite it from slot 2 and hand the copy back through SetBack. The name field is a raw native
/// pointer, not a string, so Lua only ever sees and supplies it as light userdata.
/// </summary>
public class FMOD_Studio_TIMELINE_MARKER_PROPERTIESWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.TIMELINE_MARKER_PROPERTIES), null);
		L.RegFunction("New", _CreateFMOD_Studio_TIMELINE_MARKER_PROPERTIES);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("name", get_name, set_name);
		L.RegVar("position", get_position, set_position);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_Studio_TIMELINE_MARKER_PROPERTIES(System.IntPtr L)
	{
		// Default construction leaves name as IntPtr.Zero and position at 0.
		LuaInterface.ToLua.PushValue(L, new FMOD.Studio.TIMELINE_MARKER_PROPERTIES());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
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
			FMOD.Studio.TIMELINE_MARKER_PROPERTIES self = (FMOD.Studio.TIMELINE_MARKER_PROPERTIES)obj;
			System.IntPtr ret = self.name;
			// The pointer is pushed as light userdata, so Lua gets an opaque address that it
			// cannot read text from and that carries no metatable of its own.
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_MARKER_PROPERTIES self = (FMOD.Studio.TIMELINE_MARKER_PROPERTIES)obj;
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
	static int set_name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_MARKER_PROPERTIES self = (FMOD.Studio.TIMELINE_MARKER_PROPERTIES)obj;
			// lua_touserdata does not check the argument type: for a value that is neither full
			// nor light userdata it returns a null pointer, and that is what name becomes.
			System.IntPtr arg0 = LuaInterface.LuaDLL.lua_touserdata(L, 2);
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
	static int set_position(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.Studio.TIMELINE_MARKER_PROPERTIES self = (FMOD.Studio.TIMELINE_MARKER_PROPERTIES)obj;
			// The double from slot 2 is truncated toward zero before it is stored, so 250.8
			// becomes 250.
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
}
