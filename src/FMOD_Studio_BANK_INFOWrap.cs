/*
 * Exposes the Studio BANK_INFO struct to Lua with a zeroed constructor, integer fields, a raw
 * pointer field and four file-callback delegate fields. As in the other struct wrappers, each
 * accessor unboxes a copy of the value at stack index 1. Setters modify that copy and write it
 * back with ToLua.SetBack so that Lua sees the change. Callback setters accept either an existing
 * delegate object or a plain Lua function. DelegateFactory wraps a Lua function into the matching
 * delegate type, so file handling can be written in Lua.
 */
using System;
using LuaInterface;

public class FMOD_Studio_BANK_INFOWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A null base type means BANK_INFO is registered with no parent class.
		L.BeginClass(typeof(FMOD.Studio.BANK_INFO), null);
		L.RegFunction("New", _CreateFMOD_Studio_BANK_INFO);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("size", get_size, set_size);
		L.RegVar("userData", get_userData, set_userData);
		L.RegVar("userDataLength", get_userDataLength, set_userDataLength);
		L.RegVar("openCallback", get_openCallback, set_openCallback);
		L.RegVar("closeCallback", get_closeCallback, set_closeCallback);
		L.RegVar("readCallback", get_readCallback, set_readCallback);
		L.RegVar("seekCallback", get_seekCallback, set_seekCallback);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Studio_BANK_INFO(System.IntPtr L)
	{
		// Every field of the new value starts at its default: zero for the integers and the
		// pointer, and null for the four callbacks.
		ToLua.PushValue(L, default(FMOD.Studio.BANK_INFO));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// Unboxing fails with NullReferenceException when index 1 is nil, and that case
			// selects the "index size on a nil value" message.
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			int ret = target.size;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index size on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userData(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			System.IntPtr ret = target.userData;
			// userData is an IntPtr, so it reaches Lua as light userdata: a bare pointer with no
			// managed object behind it.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index userData on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userDataLength(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			int ret = target.userDataLength;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index userDataLength on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_OPENCALLBACK ret = target.openCallback;
			// The delegate is pushed through ToLua.Push, which lets Lua hold the callback and pass
			// it back into set_openCallback later.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index openCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_closeCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_CLOSECALLBACK ret = target.closeCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index closeCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_readCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_READCALLBACK ret = target.readCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index readCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_seekCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_SEEKCALLBACK ret = target.seekCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index seekCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			// luaL_checknumber rejects non-numbers. The int cast drops any fraction, so 1024.9
			// stores 1024.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.size = arg0;
			// Without SetBack the new size would stay in the local copy and be lost.
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index size on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userData(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			// lua_touserdata returns the pointer for full or light userdata and a null pointer for
			// any other Lua type. A number or string therefore stores IntPtr.Zero instead of
			// raising an error.
			System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			target.userData = arg0;
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index userData on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userDataLength(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.userDataLength = arg0;
			// The write-back keeps userDataLength in step on the Lua-side struct; the copy alone
			// would be discarded.
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index userDataLength on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_OPENCALLBACK arg0 = null;
			// The Lua type of argument 2 decides whether it is treated as an existing delegate or
			// as a Lua function to wrap.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a function goes through CheckObject, which validates it
				 // against FILE_OPENCALLBACK.
				 arg0 = (FMOD.FILE_OPENCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_OPENCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function in a delegate of the requested type. The
				// as-cast yields null instead of throwing if the factory returns some other type.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_OPENCALLBACK), func) as FMOD.FILE_OPENCALLBACK;
			}

			target.openCallback = arg0;
			// This stores the struct, now holding the delegate, back at index 1 so that the Lua
			// value carries the callback.
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index openCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_closeCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_CLOSECALLBACK arg0 = null;
			// The close callback uses the same two-way dispatch as set_openCallback: a Lua
			// function is wrapped, and anything else must already be a FILE_CLOSECALLBACK.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.FILE_CLOSECALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_CLOSECALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Each call wraps a fresh delegate around the Lua function, replacing any close
				// callback stored before.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_CLOSECALLBACK), func) as FMOD.FILE_CLOSECALLBACK;
			}

			target.closeCallback = arg0;
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index closeCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_readCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_READCALLBACK arg0 = null;
			// Read callbacks follow the same rule: the type of argument 2 chooses between wrapping
			// a Lua function and checking for an existing delegate.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.FILE_READCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_READCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// A Lua function passed here becomes a FILE_READCALLBACK delegate through
				// DelegateFactory.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_READCALLBACK), func) as FMOD.FILE_READCALLBACK;
			}

			target.readCallback = arg0;
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index readCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_seekCallback(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BANK_INFO target = (FMOD.Studio.BANK_INFO)obj;
			FMOD.FILE_SEEKCALLBACK arg0 = null;
			// The seek setter makes the same Lua-function-or-delegate choice as the other three
			// callback setters.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.FILE_SEEKCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_SEEKCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// The Lua function is converted to FILE_SEEKCALLBACK; the as-cast leaves arg0 null
				// if the factory's result is of another type.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_SEEKCALLBACK), func) as FMOD.FILE_SEEKCALLBACK;
			}

			target.seekCallback = arg0;
			// The write-back is the last step. Any exception raised earlier skips it, so the
			// Lua-side struct keeps its previous seek callback.
			ToLua.SetBack(L, 1, target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index seekCallback on a nil value" : e.Message);
		}
	}
}
