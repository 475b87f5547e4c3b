/*
 * Binds SceneFactory to Lua with a no-argument constructor, an asynchronous load, single-key and
 * full unloads, and a string conversion. Each method callback validates the argument count, calls
 * the matching SceneFactory method on the instance at stack index 1, and returns the number of
 * values it pushed. Exceptions inside the try blocks become Lua errors. The bindings follow the
 * Texture2D factory wrapper, but retrieval, reference-count and total-count accessors are not
 * registered.
 */
using System;
using LuaInterface;

public class SceneFactoryWrap
{
	public static void Register(LuaState L)
	{
		// Unlike the generic factory, no explicit Lua name is passed here.
		L.BeginClass(typeof(SceneFactory), typeof(System.Object));
		L.RegFunction("AsynLoad", AsynLoad);
		L.RegFunction("Unload", Unload);
		L.RegFunction("UnloadAll", UnloadAll);
		L.RegFunction("New", _CreateSceneFactory);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneFactory(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument, including the class table that a colon call passes, makes New raise an
			// error instead of constructing.
			if (count == 0)
			{
				SceneFactory obj = new SceneFactory();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SceneFactory.New");

		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsynLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			SceneFactory obj = (SceneFactory)ToLua.CheckObject(L, 1, typeof(SceneFactory));
			System.String key = ToLua.CheckString(L, 2);
			// The number is truncated to int the same way as in the Texture2D wrapper, so 2.5
			// becomes 2.
			System.Int32 isShared = (int)LuaDLL.luaL_checknumber(L, 3);
			FloatStringDelegate arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 4);

			// Each callback argument may be a Lua function wrapped through DelegateFactory, or an
			// existing delegate object taken through CheckObject.
			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FloatStringDelegate)ToLua.CheckObject(L, 4, typeof(FloatStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg0 = DelegateFactory.CreateDelegate(typeof(FloatStringDelegate), func) as FloatStringDelegate;
			}

			BoolStringDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 5);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (BoolStringDelegate)ToLua.CheckObject(L, 5, typeof(BoolStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg1 = DelegateFactory.CreateDelegate(typeof(BoolStringDelegate), func) as BoolStringDelegate;
			}

			obj.AsynLoad(key, isShared, arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SceneFactory obj = (SceneFactory)ToLua.CheckObject(L, 1, typeof(SceneFactory));
			System.String key = ToLua.CheckString(L, 2);
			obj.Unload(key);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAll(IntPtr L)
	{
		try
		{
			// Only the instance is expected, so factory:UnloadAll() must be called with no further
			// arguments.
			ToLua.CheckArgsCount(L, 1);
			SceneFactory obj = (SceneFactory)ToLua.CheckObject(L, 1, typeof(SceneFactory));
			obj.UnloadAll();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// This runs without a try block, and a null object yields nil as its string form.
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
