/*
 * Exposes a RawFactory of Texture2D to Lua as the class RawFactory_Texture2D, and Register binds
 * each static callback below to a Lua name once for a given LuaState. Each method callback reads
 * the factory instance from stack index 1 and its arguments from the following indexes. It
 * forwards them to the C# factory, pushes any result and returns how many values it pushed. Most
 * callbacks catch C# exceptions and turn them into Lua errors.
 */
using System;
using LuaInterface;

public class RawFactory_Texture2DWrap
{
	public static void Register(LuaState L)
	{
		// The explicit Lua name gives the closed generic type a plain identifier, and
		// System.Object is registered as its base class.
		L.BeginClass(typeof(RawFactory<UnityEngine.Texture2D>), typeof(System.Object), "RawFactory_Texture2D");
		L.RegFunction("Has", Has);
		L.RegFunction("GetRefCount", GetRefCount);
		L.RegFunction("AsynLoad", AsynLoad);
		L.RegFunction("Unload", Unload);
		L.RegFunction("UnloadAll", UnloadAll);
		L.RegFunction("Retrive", Retrive);
		L.RegFunction("Takeback", Takeback);
		L.RegFunction("New", _CreateRawFactory_Texture2D);
		L.RegFunction("__tostring", Lua_ToString);
		// The setter is null, so Lua can read TotalCount but cannot assign it.
		L.RegVar("TotalCount", get_TotalCount, null);
		L.EndClass();
	}

	/// <summary>
	/// This attribute lets native Lua code call the static method under ahead-of-time compilation,
	/// and every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRawFactory_Texture2D(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the no-argument form constructs, as in RawFactory_Texture2D.New(); any argument
			// raises the ctor error, including the class table that a colon call passes.
			if (count == 0)
			{
				RawFactory<UnityEngine.Texture2D> obj = new RawFactory<UnityEngine.Texture2D>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: RawFactory<UnityEngine.Texture2D>.New");

		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Has(IntPtr L)
	{
		try
		{
			// The count includes the factory itself, so Lua must call factory:Has(key); any other
			// count fails before the factory is touched.
			ToLua.CheckArgsCount(L, 2);
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
			System.String key = ToLua.CheckString(L, 2);
			System.Boolean o = obj.Has(key);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRefCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
			System.String key = ToLua.CheckString(L, 2);
			System.Int32 o = obj.GetRefCount(key);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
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
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
			System.String key = ToLua.CheckString(L, 2);
			// The int cast truncates the Lua number toward zero, so 1.9 arrives as 1.
			System.Int32 isShared = (int)LuaDLL.luaL_checknumber(L, 3);
			FloatStringDelegate arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 4);

			// Argument 4 may be a Lua function, which DelegateFactory wraps into a
			// FloatStringDelegate, or an object that CheckObject accepts as that delegate;
			// argument 5 follows the same rule for BoolStringDelegate.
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
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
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
			ToLua.CheckArgsCount(L, 1);
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
			obj.UnloadAll();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Retrive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
			System.String key = ToLua.CheckString(L, 2);
			UnityEngine.Texture2D o = obj.Retrive(key);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Takeback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)ToLua.CheckObject(L, 1, typeof(RawFactory<UnityEngine.Texture2D>));
			System.String key = ToLua.CheckString(L, 2);
			// The texture is checked with CheckUnityObject, while the factory at index 1 goes
			// through CheckObject.
			UnityEngine.Texture2D value = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.Texture2D));
			obj.Takeback(key, value);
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
		// This callback has no try block, and when ToObject yields null the string form is nil
		// rather than an error.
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
	static int get_TotalCount(IntPtr L)
	{
		object o = null;

		try
		{
			// If index 1 yields null, the cast still succeeds and reading TotalCount throws, so
			// the catch reports an attempt to index a nil value instead of the raw exception
			// message.
			o = ToLua.ToObject(L, 1);
			RawFactory<UnityEngine.Texture2D> obj = (RawFactory<UnityEngine.Texture2D>)o;
			System.Int32 ret = obj.TotalCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TotalCount on a nil value" : e.Message);
		}
	}
}
