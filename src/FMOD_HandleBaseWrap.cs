/*
 * Exposes FMOD.HandleBase to Lua, the class that the Geometry binding names as its base type, so
 * its members sit in the base table of that hierarchy. Register binds each name, and each callback
 * checks its stack arguments, calls the HandleBase member and pushes one result. Exceptions are
 * caught and converted into Lua errors.
 */
using System;
using LuaInterface;

public class FMOD_HandleBaseWrap
{
	public static void Register(LuaState L)
	{
		// object is passed as the base, so this table is the root of the handle class chain.
		L.BeginClass(typeof(FMOD.HandleBase), typeof(object), null);
		L.RegFunction("isValid", new LuaCSFunction(FMOD_HandleBaseWrap.isValid));
		L.RegFunction("getRaw", new LuaCSFunction(FMOD_HandleBaseWrap.getRaw));
		L.RegFunction("Equals", new LuaCSFunction(FMOD_HandleBaseWrap.Equals));
		L.RegFunction("GetHashCode", new LuaCSFunction(FMOD_HandleBaseWrap.GetHashCode));
		L.RegFunction("New", new LuaCSFunction(FMOD_HandleBaseWrap._CreateFMOD_HandleBase));
		L.RegFunction("__eq", new LuaCSFunction(FMOD_HandleBaseWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(FMOD_HandleBaseWrap.Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFMOD_HandleBase(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Exactly one argument is accepted. The pointer is read with lua_touserdata, so a
			// light userdata returned by getRaw can be passed back in to wrap the same address.
			if (num == 1)
			{
				IntPtr raw = LuaDLL.lua_touserdata(L, 1);
				FMOD.HandleBase obj = new FMOD.HandleBase(raw);
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.HandleBase.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isValid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.HandleBase handleBase = (FMOD.HandleBase)ToLua.CheckObject(L, 1, typeof(FMOD.HandleBase));
			// Unlike the Geometry calls, no FMOD.RESULT is pushed here; the boolean is the only
			// return value.
			bool value = handleBase.isValid();
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getRaw(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.HandleBase handleBase = (FMOD.HandleBase)ToLua.CheckObject(L, 1, typeof(FMOD.HandleBase));
			IntPtr raw = handleBase.getRaw();
			// The raw handle goes out as light userdata, the same form that New reads back with
			// lua_touserdata.
			LuaDLL.lua_pushlightuserdata(L, raw);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Equals(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is chosen from the stack types. With two handles the typed Equals is
			// used, otherwise any second value is read with ToVarObject. If the first argument is
			// null, the result is true only when the second is null too, for example Equals(nil,
			// nil) gives true.
			if (num == 2 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.HandleBase), typeof(FMOD.HandleBase)))
			{
				FMOD.HandleBase handleBase = (FMOD.HandleBase)ToLua.ToObject(L, 1);
				FMOD.HandleBase a = (FMOD.HandleBase)ToLua.ToObject(L, 2);
				bool value = (handleBase != null) ? handleBase.Equals(a) : (a == null);
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else if (num == 2 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.HandleBase), typeof(object)))
			{
				FMOD.HandleBase handleBase2 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
				object obj = ToLua.ToVarObject(L, 2);
				bool value2 = (handleBase2 != null) ? handleBase2.Equals(obj) : (obj == null);
				LuaDLL.lua_pushboolean(L, value2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD.HandleBase.Equals");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHashCode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.HandleBase handleBase = (FMOD.HandleBase)ToLua.CheckObject(L, 1, typeof(FMOD.HandleBase));
			// The hash is pushed as a Lua integer and is the only result.
			int value = handleBase.GetHashCode();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// This is the same comparison as the Geometry binding: a failed cast is reported as a
			// Lua error, and nil arrives as null before == is applied.
			FMOD.HandleBase left = (FMOD.HandleBase)ToLua.ToObject(L, 1);
			FMOD.HandleBase right = (FMOD.HandleBase)ToLua.ToObject(L, 2);
			bool value = left == right;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// Outside any try block, a null object yields nil and anything else yields its ToString
		// text; one value is returned either way.
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}
}
