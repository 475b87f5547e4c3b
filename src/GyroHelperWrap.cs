/*
 * Exposes GyroHelper to Lua as a class with a constructor New and a static UpdateTransform.
 * UpdateTransform is called with a dot and a Transform, as GyroHelper.UpdateTransform(t).
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for GyroHelper: UpdateTransform turns a transform by the device's gyroscope.
/// </summary>
public class GyroHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GyroHelper), typeof(System.Object));
		L.RegFunction("UpdateTransform", UpdateTransform);
		L.RegFunction("New", _CreateGyroHelper);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGyroHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments. GyroHelper.New() pushes a fresh object, while any argument
			// raises an invalid-arguments error.
			if (count == 0)
			{
				GyroHelper obj = new GyroHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GyroHelper.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTransform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckUnityObject requires a Transform in slot 1 and raises a Lua error for any other
			// type.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Transform));
			GyroHelper.UpdateTransform(arg0);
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
		object obj = ToLua.ToObject(L, 1);

		// The shared __tostring: nil in, nil out.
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
