/*
 * Lets Lua create FMOD.Memory objects, print them, and call the static Initialize and GetStats
 * methods. Register opens a class scope based on System.Object and binds the four entries. Each
 * callback reads its arguments from the Lua stack, calls into FMOD.Memory, pushes the results and
 * returns their count. A C# exception raised along the way is turned into a Lua error by
 * toluaL_exception instead of escaping the callback.
 */
using System;
using LuaInterface;

public class FMOD_MemoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.Memory), typeof(System.Object));
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("GetStats", GetStats);
		L.RegFunction("New", _CreateFMOD_Memory);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFMOD_Memory(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object, and any argument makes the
			// constructor raise a Lua error.
			if (count == 0)
			{
				FMOD.Memory obj = new FMOD.Memory();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Memory.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			// Exactly six arguments are required. Each callback in slots 3 to 5 accepts either a
			// Lua function, which DelegateFactory wraps into the matching delegate type, or an
			// object that is already of that delegate type.
			ToLua.CheckArgsCount(L, 6);
			// lua_touserdata yields a zero pointer when argument 1 is not userdata.
			System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.MEMORY_ALLOC_CALLBACK arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (FMOD.MEMORY_ALLOC_CALLBACK)ToLua.CheckObject(L, 3, typeof(FMOD.MEMORY_ALLOC_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(FMOD.MEMORY_ALLOC_CALLBACK), func) as FMOD.MEMORY_ALLOC_CALLBACK;
			}

			FMOD.MEMORY_REALLOC_CALLBACK arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg3 = (FMOD.MEMORY_REALLOC_CALLBACK)ToLua.CheckObject(L, 4, typeof(FMOD.MEMORY_REALLOC_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg3 = DelegateFactory.CreateDelegate(typeof(FMOD.MEMORY_REALLOC_CALLBACK), func) as FMOD.MEMORY_REALLOC_CALLBACK;
			}

			FMOD.MEMORY_FREE_CALLBACK arg4 = null;
			LuaTypes funcType5 = LuaDLL.lua_type(L, 5);

			if (funcType5 != LuaTypes.LUA_TFUNCTION)
			{
				 arg4 = (FMOD.MEMORY_FREE_CALLBACK)ToLua.CheckObject(L, 5, typeof(FMOD.MEMORY_FREE_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg4 = DelegateFactory.CreateDelegate(typeof(FMOD.MEMORY_FREE_CALLBACK), func) as FMOD.MEMORY_FREE_CALLBACK;
			}

			FMOD.MEMORY_TYPE arg5 = (FMOD.MEMORY_TYPE)ToLua.CheckObject(L, 6, typeof(FMOD.MEMORY_TYPE));
			FMOD.RESULT o = FMOD.Memory.Initialize(arg0, arg1, arg2, arg3, arg4, arg5);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStats(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			int arg0;
			int arg1;

			// The argument count picks the overload. The LuaOut<int> slots only mark the two out
			// parameters, whose values are pushed after the result, so both forms return three
			// values.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(LuaOut<int>), typeof(LuaOut<int>)))
			{
				FMOD.RESULT o = FMOD.Memory.GetStats(out arg0, out arg1);
				ToLua.Push(L, o);
				LuaDLL.lua_pushinteger(L, arg0);
				LuaDLL.lua_pushinteger(L, arg1);
				return 3;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(LuaOut<int>), typeof(LuaOut<int>), typeof(bool)))
			{
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				FMOD.RESULT o = FMOD.Memory.GetStats(out arg0, out arg1, arg2);
				ToLua.Push(L, o);
				LuaDLL.lua_pushinteger(L, arg0);
				LuaDLL.lua_pushinteger(L, arg1);
				return 3;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD.Memory.GetStats");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Serves as the __tostring metamethod, and a missing or null object gives nil instead of a
		// string.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L,obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}
}
