/*
 * Exposes EasyAR.ImageTarget to Lua as a subclass of EasyAR.Target, with a zero-argument
 * constructor, instance loaders that report success as a boolean, static loaders that return a
 * list of targets, and a read/write Size property. Each callback reads its arguments from the Lua
 * stack by position, calls the matching ImageTarget member and pushes at most one result. Any .NET
 * exception is caught and raised in Lua as an error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class EasyAR_ImageTargetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EasyAR.ImageTarget), typeof(EasyAR.Target), null);
		L.RegFunction("LoadJsonFile", LoadJsonFile);
		L.RegFunction("LoadJsonString", LoadJsonString);
		L.RegFunction("LoadImage", LoadImage);
		L.RegFunction("LoadListFromJsonFile", LoadListFromJsonFile);
		L.RegFunction("LoadListFromJsonString", LoadListFromJsonString);
		L.RegFunction("New", _CreateEasyAR_ImageTarget);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("Size", get_Size, set_Size);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEasyAR_ImageTarget(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the argument count is checked, so any argument at all, for example New(1), is
			// rejected with a Lua error instead of being ignored.
			if (count == 0)
			{
				EasyAR.ImageTarget obj = new EasyAR.ImageTarget();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EasyAR.ImageTarget.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadJsonFile(IntPtr L)
	{
		try
		{
			// Instance method called with colon syntax, so slot 1 is the target itself and slots 2
			// to 4 are its three arguments, making exactly four stack values required.
			ToLua.CheckArgsCount(L, 4);
			EasyAR.ImageTarget obj = (EasyAR.ImageTarget)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTarget));
			string arg0 = ToLua.CheckString(L, 2);
			EasyAR.StorageType arg1 = (EasyAR.StorageType)ToLua.CheckObject(L, 3, typeof(EasyAR.StorageType));
			string arg2 = ToLua.CheckString(L, 4);
			bool o = obj.LoadJsonFile(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadJsonString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			EasyAR.ImageTarget obj = (EasyAR.ImageTarget)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTarget));
			string arg0 = ToLua.CheckString(L, 2);
			EasyAR.StorageType arg1 = (EasyAR.StorageType)ToLua.CheckObject(L, 3, typeof(EasyAR.StorageType));
			string arg2 = ToLua.CheckString(L, 4);
			bool o = obj.LoadJsonString(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadImage(IntPtr L)
	{
		try
		{
			// Five values: the target, a path string, the storage type, a second string and a
			// Vector2 in slot 5.
			ToLua.CheckArgsCount(L, 5);
			EasyAR.ImageTarget obj = (EasyAR.ImageTarget)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTarget));
			string arg0 = ToLua.CheckString(L, 2);
			EasyAR.StorageType arg1 = (EasyAR.StorageType)ToLua.CheckObject(L, 3, typeof(EasyAR.StorageType));
			string arg2 = ToLua.CheckString(L, 4);
			// Slot 5 is converted with ToVector2 rather than a Check call like the slots before
			// it.
			Vector2 arg3 = ToLua.ToVector2(L, 5);
			bool o = obj.LoadImage(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadListFromJsonFile(IntPtr L)
	{
		try
		{
			// Static function, so there is no self slot: the path string is slot 1 and the storage
			// type is slot 2.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			EasyAR.StorageType arg1 = (EasyAR.StorageType)ToLua.CheckObject(L, 2, typeof(EasyAR.StorageType));
			List<EasyAR.Target> o = EasyAR.ImageTarget.LoadListFromJsonFile(arg0, arg1);
			// The List<Target> is pushed as a userdata object, not converted into a Lua table.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadListFromJsonString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			EasyAR.StorageType arg1 = (EasyAR.StorageType)ToLua.CheckObject(L, 2, typeof(EasyAR.StorageType));
			List<EasyAR.Target> o = EasyAR.ImageTarget.LoadListFromJsonString(arg0, arg1);
			ToLua.PushObject(L, o);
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
		object obj = ToLua.ToObject(L, 1);

		// A null object pushes nil rather than a string.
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
	static int get_Size(IntPtr L)
	{
		object o = null;

		try
		{
			// The target arrives in slot 1, and o is declared outside the try so the catch can
			// tell a nil receiver apart from any other failure.
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTarget obj = (EasyAR.ImageTarget)o;
			Vector2 ret = obj.Size;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When slot 1 was nil, the message reads like Lua's own index error, for example
			// reading target.Size on a nil target; otherwise the exception text is passed on.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTarget obj = (EasyAR.ImageTarget)o;
			// Slot 2 holds the new value, because the Lua assignment target.Size = v arrives here
			// as (target, v).
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.Size = arg0;
			// Returns zero results because a property assignment yields nothing in Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
		}
	}
}
