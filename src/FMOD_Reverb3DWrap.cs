/*
 * Exposes FMOD.Reverb3D to Lua as a class derived from FMOD.HandleBase. Register binds Lua names
 * to the static callbacks below. Each callback reads its arguments from the Lua stack, calls the
 * matching Reverb3D method and pushes the FMOD.RESULT first, followed by any ref or out values.
 * The int each callback returns tells Lua how many values it pushed. Exceptions from argument
 * checks or the call are caught and passed to toluaL_exception; Lua_ToString is the only callback
 * without that guard.
 */
using System;
using LuaInterface;

public class FMOD_Reverb3DWrap
{
	public static void Register(LuaState L)
	{
		// The names registered between BeginClass and EndClass belong to this class. Because __eq
		// and __tostring are Lua metamethods, a == b and tostring(x) on these objects run
		// op_Equality and Lua_ToString.
		L.BeginClass(typeof(FMOD.Reverb3D), typeof(FMOD.HandleBase));
		L.RegFunction("release", new LuaCSFunction(release));
		L.RegFunction("set3DAttributes", new LuaCSFunction(set3DAttributes));
		L.RegFunction("get3DAttributes", new LuaCSFunction(get3DAttributes));
		L.RegFunction("setProperties", new LuaCSFunction(setProperties));
		L.RegFunction("getProperties", new LuaCSFunction(getProperties));
		L.RegFunction("setActive", new LuaCSFunction(setActive));
		L.RegFunction("getActive", new LuaCSFunction(getActive));
		L.RegFunction("setUserData", new LuaCSFunction(setUserData));
		L.RegFunction("getUserData", new LuaCSFunction(getUserData));
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_Reverb3D));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Reverb3D(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument is accepted. lua_touserdata yields a null pointer for anything
			// that is not userdata, so New(5) wraps IntPtr.Zero instead of raising an error.
			if (count == 1)
			{
				IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
				FMOD.Reverb3D obj = new FMOD.Reverb3D(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Reverb3D.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int release(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			FMOD.RESULT o = obj.release();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DAttributes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			FMOD.VECTOR arg0 = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			// The vector goes in by ref and is pushed back after the call, so
			// rev:set3DAttributes(v, 1, 10) returns two values: the result code and the vector.
			FMOD.RESULT o = obj.set3DAttributes(ref arg0, arg1, arg2);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DAttributes(IntPtr L)
	{
		try
		{
			// All four slots are required even though they are outputs. A call such as
			// rev:get3DAttributes(v, 0, 0) supplies placeholders that the method overwrites
			// through ref, and Lua receives the result, the vector and both floats.
			ToLua.CheckArgsCount(L, 4);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			FMOD.VECTOR arg0 = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			FMOD.RESULT o = obj.get3DAttributes(ref arg0, ref arg1, ref arg2);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setProperties(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			FMOD.REVERB_PROPERTIES arg0 = (FMOD.REVERB_PROPERTIES)ToLua.CheckObject(L, 2, typeof(FMOD.REVERB_PROPERTIES));
			// The struct is passed by ref and pushed back as the second result, so any fields the
			// method writes into it reach the Lua caller.
			FMOD.RESULT o = obj.setProperties(ref arg0);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getProperties(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			// Reading the properties works the same way: the caller must supply a
			// REVERB_PROPERTIES value for the method to fill in, and the filled struct comes back
			// as the second result.
			FMOD.REVERB_PROPERTIES arg0 = (FMOD.REVERB_PROPERTIES)ToLua.CheckObject(L, 2, typeof(FMOD.REVERB_PROPERTIES));
			FMOD.RESULT o = obj.getProperties(ref arg0);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT o = obj.setActive(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getActive(IntPtr L)
	{
		try
		{
			// The count check demands a second argument, but only index 1 is read; the flag comes
			// from the out parameter and is returned as the second value.
			ToLua.CheckArgsCount(L, 2);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			bool arg0;
			FMOD.RESULT o = obj.getActive(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			// lua_touserdata gives the address of a full or light userdata and a null pointer for
			// any other value, so passing nil stores IntPtr.Zero.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT o = obj.setUserData(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Reverb3D obj = (FMOD.Reverb3D)ToLua.CheckObject(L, 1, typeof(FMOD.Reverb3D));
			// As in getActive, two arguments are required but only the object is read. The stored
			// pointer is returned to Lua as light userdata.
			IntPtr arg0;
			FMOD.RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch (Exception e)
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
			// ToObject does no type check, so an operand that is not a HandleBase fails the cast
			// and is reported through the catch block.
			FMOD.HandleBase arg0 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
			FMOD.HandleBase arg1 = (FMOD.HandleBase)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// A null object produces nil instead of a string.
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
