/*
 * Exposes FMOD.Studio.BUFFER_USAGE to Lua with New, __tostring and two fields, each holding a
 * BUFFER_INFO struct. Getters box the nested struct and push it, so Lua receives a copy. Setters
 * type-check slot 2 as BUFFER_INFO, store it in the field and write the outer struct back with
 * SetBack.
 */
using System;
using LuaInterface;

public class FMOD_Studio_BUFFER_USAGEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.BUFFER_USAGE), null);
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_Studio_BUFFER_USAGE));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("studioCommandQueue", new LuaCSFunction(get_studioCommandQueue), new LuaCSFunction(set_studioCommandQueue));
		L.RegVar("studioHandle", new LuaCSFunction(get_studioHandle), new LuaCSFunction(set_studioHandle));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFMOD_Studio_BUFFER_USAGE(IntPtr L)
	{
		// New takes no arguments and pushes a default-constructed struct, including both nested
		// BUFFER_INFO values.
		ToLua.PushValue(L, new FMOD.Studio.BUFFER_USAGE());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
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
	private static int get_studioCommandQueue(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_USAGE objCSharp = (FMOD.Studio.BUFFER_USAGE)obj;
			FMOD.Studio.BUFFER_INFO ret = objCSharp.studioCommandQueue;
			// Boxing pushes a copy, so usage.studioCommandQueue.capacity = 4 changes only that
			// copy. To change the field, read the BUFFER_INFO, edit it, then assign it back
			// through the setter.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index studioCommandQueue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_studioHandle(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_USAGE objCSharp = (FMOD.Studio.BUFFER_USAGE)obj;
			FMOD.Studio.BUFFER_INFO ret = objCSharp.studioHandle;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index studioHandle on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_studioCommandQueue(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_USAGE objCSharp = (FMOD.Studio.BUFFER_USAGE)obj;
			// CheckObject raises a Lua error unless slot 2 holds a BUFFER_INFO, so the field is
			// never assigned from a wrong type.
			FMOD.Studio.BUFFER_INFO arg0 = (FMOD.Studio.BUFFER_INFO)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.BUFFER_INFO));
			objCSharp.studioCommandQueue = arg0;
			// The outer struct was unboxed into a local copy, so SetBack is needed to put the
			// changed field back into the Lua value at slot 1.
			ToLua.SetBack(L, 1, objCSharp);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index studioCommandQueue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_studioHandle(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD.Studio.BUFFER_USAGE objCSharp = (FMOD.Studio.BUFFER_USAGE)obj;
			FMOD.Studio.BUFFER_INFO arg0 = (FMOD.Studio.BUFFER_INFO)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.BUFFER_INFO));
			objCSharp.studioHandle = arg0;
			ToLua.SetBack(L, 1, objCSharp);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index studioHandle on a nil value" : e.Message);
		}
	}
}
