/*
 * Exposes ValidateNeoDB to Lua through the ToLua binding layer. Register declares the class and
 * routes its constructor, Init, Uninit, string conversion and six properties to the static
 * callbacks below. Each callback reads its arguments from the Lua stack L, calls the matching
 * member on the C# object, pushes any result and returns how many values it pushed. Exceptions are
 * caught and passed to toluaL_exception, which turns them into Lua errors instead of letting them
 * escape into native Lua.
 */
using System;
using LuaInterface;

public class ValidateNeoDBWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table with System.Object as its base, and every RegFunction
		// and RegVar call must come before EndClass closes it.
		L.BeginClass(typeof(ValidateNeoDB), typeof(System.Object));
		L.RegFunction("Init", Init);
		L.RegFunction("Uninit", Uninit);
		L.RegFunction("New", _CreateValidateNeoDB);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("TextureHeight", get_TextureHeight, set_TextureHeight);
		L.RegVar("TextureWidth", get_TextureWidth, set_TextureWidth);
		L.RegVar("DefaultWaitingTime", get_DefaultWaitingTime, set_DefaultWaitingTime);
		L.RegVar("SaveSS", get_SaveSS, set_SaveSS);
		L.RegVar("Pause", get_Pause, set_Pause);
		// Passing null as the setter leaves InitOk read-only from Lua.
		L.RegVar("InitOk", get_InitOk, null);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua call this static method as a LuaCSFunction
	/// under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateValidateNeoDB(IntPtr L)
	{
		try
		{
			// Only the zero-argument constructor is supported, so ValidateNeoDB.New(5) sees a
			// count of 1 and raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ValidateNeoDB obj = new ValidateNeoDB();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ValidateNeoDB.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The four stack slots are the instance, a string, a callback and a Transform, in that
			// order.
			ToLua.CheckArgsCount(L, 4);
			ValidateNeoDB obj = (ValidateNeoDB)ToLua.CheckObject(L, 1, typeof(ValidateNeoDB));
			string arg0 = ToLua.CheckString(L, 2);
			StringDelegate arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);
			
			// A plain Lua function in slot 3 is wrapped into a StringDelegate by DelegateFactory,
			// and anything else must already be a StringDelegate object.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (StringDelegate)ToLua.CheckObject(L, 3, typeof(StringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(StringDelegate), func) as StringDelegate;
			}

			UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 4, typeof(UnityEngine.Transform));
			// The call returns 0 because Init pushes nothing back to Lua.
			obj.Init(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Uninit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ValidateNeoDB obj = (ValidateNeoDB)ToLua.CheckObject(L, 1, typeof(ValidateNeoDB));
			obj.Uninit();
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
		// This callback has no try block, and when slot 1 yields no object it pushes nil, so it
		// returns one value in either case.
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
	static int get_TextureHeight(IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a missing instance from a failure
		// inside the property. A null obj casts to a null ValidateNeoDB, the property access then
		// throws, and the catch reports "attempt to index ... on a nil value" rather than the
		// exception message.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			int ret = o.TextureHeight;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TextureHeight on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TextureWidth(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			int ret = o.TextureWidth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TextureWidth on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultWaitingTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			// The float is widened and pushed as a Lua number.
			float ret = o.DefaultWaitingTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DefaultWaitingTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SaveSS(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			bool ret = o.SaveSS;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SaveSS on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pause(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			bool ret = o.Pause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Pause on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InitOk(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			// InitOk has no matching setter in this file because it was registered as read-only.
			bool ret = o.InitOk;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InitOk on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TextureHeight(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 2.9 from
			// Lua stores 2 and -2.9 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.TextureHeight = arg0;
			// A setter pushes nothing, so it returns 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TextureHeight on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TextureWidth(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.TextureWidth = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TextureWidth on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefaultWaitingTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			// The double from Lua is narrowed to float, which can drop precision for values such
			// as 0.1.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.DefaultWaitingTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DefaultWaitingTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SaveSS(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			// The value in slot 2 goes through luaL_checkboolean, which performs the check on the
			// Lua side before SaveSS is assigned.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.SaveSS = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SaveSS on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Pause(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			ValidateNeoDB o = (ValidateNeoDB)obj;
			// Pause is assigned the same way as SaveSS, with the value read from slot 2 through
			// luaL_checkboolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.Pause = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Pause on a nil value" : e.Message);
		}
	}
}
