/*
 * Exposes a CheckBookQRCode object to Lua as a class based on Singleton<CheckBookQRCode>, with
 * Init, Uninit, a readable and writable Pause field, and __tostring. Init and Uninit are instance
 * methods, so Lua calls them with a colon and the object sits in slot 1. Init turns a Lua function
 * into a CheckBookQRCodeDelegate so the C# side can call back into Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// CheckBookQRCode as handed out by CheckBookQRCodeCSWrap.Instance: Init starts the scan loop with
/// the camera and the state callback, Uninit stops it, Pause holds it.
/// </summary>
public class CheckBookQRCodeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CheckBookQRCode), typeof(Singleton<CheckBookQRCode>));
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("Uninit", new LuaCSFunction(Uninit));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("Pause", new LuaCSFunction(get_Pause), new LuaCSFunction(set_Pause));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Exactly three slots are needed: the object, a Transform and the callback, as in
			// obj:Init(t, f). Any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 3);
			CheckBookQRCode obj = (CheckBookQRCode)ToLua.CheckObject(L, 1, typeof(CheckBookQRCode));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			CheckBookQRCodeDelegate arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			// The state reaches Lua as a CheckBookQRCode.CheckState enum userdata; state:ToInt()
			// gives its number.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a Lua function must already be a CheckBookQRCodeDelegate
				 // userdata, or CheckObject raises a type error.
				 arg1 = (CheckBookQRCodeDelegate)ToLua.CheckObject(L, 3, typeof(CheckBookQRCodeDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				// Wraps the Lua function in a delegate that runs it whenever C# invokes the
				// callback.
				arg1 = DelegateFactory.CreateDelegate(typeof(CheckBookQRCodeDelegate), func) as CheckBookQRCodeDelegate;
			}

			obj.Init(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Uninit(IntPtr L)
	{
		try
		{
			// Only the object itself is expected, as obj:Uninit().
			ToLua.CheckArgsCount(L, 1);
			CheckBookQRCode obj = (CheckBookQRCode)ToLua.CheckObject(L, 1, typeof(CheckBookQRCode));
			obj.Uninit();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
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

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Pause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CheckBookQRCode obj = (CheckBookQRCode)o;
			bool ret = obj.Pause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Pause on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Pause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CheckBookQRCode obj = (CheckBookQRCode)o;
			// luaL_checkboolean accepts only a boolean in slot 2. Writing obj.Pause = 1 therefore
			// raises an error instead of converting the value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Pause = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Pause on a nil value" : e.Message);
		}
	}
}
