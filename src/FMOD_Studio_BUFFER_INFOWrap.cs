/*
 * Exposes the FMOD.Studio.BUFFER_INFO struct to Lua as a class with a New constructor, a
 * __tostring metamethod and five read/write fields. Register must run on the LuaState before Lua
 * code touches the type, and it binds each field to a getter/setter pair between BeginClass and
 * EndClass. Each getter reads the value at stack slot 1, takes one field out and pushes it as a
 * Lua number. Each setter reads a number from slot 2, edits the field and calls SetBack so the
 * change reaches the Lua-side value. Failures become Lua errors, with a nil-specific message when
 * slot 1 held nothing.
 */
using System;
using LuaInterface;

public class FMOD_Studio_BUFFER_INFOWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.BUFFER_INFO), null);
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_Studio_BUFFER_INFO));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// Each RegVar pairs a getter with a setter, so both reading info.capacity and writing
		// info.capacity = 8 in Lua go through the functions below.
		L.RegVar("currentUsage", new LuaCSFunction(get_currentUsage), new LuaCSFunction(set_currentUsage));
		L.RegVar("peakUsage", new LuaCSFunction(get_peakUsage), new LuaCSFunction(set_peakUsage));
		L.RegVar("capacity", new LuaCSFunction(get_capacity), new LuaCSFunction(set_capacity));
		L.RegVar("stallCount", new LuaCSFunction(get_stallCount), new LuaCSFunction(set_stallCount));
		L.RegVar("stallTime", new LuaCSFunction(get_stallTime), new LuaCSFunction(set_stallTime));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFMOD_Studio_BUFFER_INFO(IntPtr L)
	{
		// New ignores any arguments and pushes a default-constructed struct.
		ToLua.PushValue(L, new FMOD.Studio.BUFFER_INFO());
		// The return value is the number of results left on the Lua stack; here that is the one
		// new value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// When slot 1 holds no object this pushes nil rather than raising an error, so tostring
		// never fails here.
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
	private static int get_currentUsage(IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a nil receiver apart from other
		// failures and choose the message.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int ret = objCSharp.currentUsage;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index currentUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_peakUsage(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int ret = objCSharp.peakUsage;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index peakUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_capacity(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int ret = objCSharp.capacity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index capacity on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_stallCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int ret = objCSharp.stallCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stallCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_stallTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			// stallTime is the one float field, so it is pushed with lua_pushnumber, while the
			// four int fields use lua_pushinteger.
			float ret = objCSharp.stallTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stallTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_currentUsage(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			// luaL_checknumber raises a Lua error for a non-number argument, and the (int) cast
			// truncates toward zero, so 2.9 stores 2 and -2.9 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			objCSharp.currentUsage = arg0;
			// The cast unboxes the struct into a local copy, so SetBack is what writes the edited
			// value back into slot 1; without it the assignment would change only objCSharp.
			ToLua.SetBack(L, 1, objCSharp);
			// Setters return 0, so a Lua assignment gets no result back.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index currentUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_peakUsage(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			objCSharp.peakUsage = arg0;
			ToLua.SetBack(L, 1, objCSharp);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index peakUsage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_capacity(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			objCSharp.capacity = arg0;
			ToLua.SetBack(L, 1, objCSharp);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index capacity on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_stallCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			objCSharp.stallCount = arg0;
			ToLua.SetBack(L, 1, objCSharp);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stallCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_stallTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_INFO objCSharp = (FMOD.Studio.BUFFER_INFO)obj;
			// The Lua number arrives as a double and is narrowed to float, so digits beyond float
			// precision are rounded away.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			objCSharp.stallTime = arg0;
			ToLua.SetBack(L, 1, objCSharp);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stallTime on a nil value" : e.Message);
		}
	}
}
