/*
 * Publishes the static SensorHelper API to Lua as a library table, so its functions are called
 * with a dot and take no instance argument. Four functions forward straight to SensorHelper. Two
 * read-only variables expose its rotation and its gotFirstValue flag. The functions catch
 * exceptions and turn them into Lua errors, but the two getters have no try block.
 */
using System;
using LuaInterface;

public class SensorHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SensorHelper");
		L.RegFunction("FetchValue", FetchValue);
		L.RegFunction("TryForceRotationFallback", TryForceRotationFallback);
		L.RegFunction("ActivateRotation", ActivateRotation);
		L.RegFunction("DeactivateRotation", DeactivateRotation);
		L.RegVar("rotation", get_rotation, null);
		L.RegVar("gotFirstValue", get_gotFirstValue, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FetchValue(IntPtr L)
	{
		try
		{
			// Zero arguments are required, so Lua must call SensorHelper.FetchValue() with nothing
			// passed.
			ToLua.CheckArgsCount(L, 0);
			SensorHelper.FetchValue();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryForceRotationFallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The fallback value is checked as a RotationFallbackType object and then unboxed, and
			// the bool result is the single value returned to Lua.
			RotationFallbackType arg0 = (RotationFallbackType)ToLua.CheckObject(L, 1, typeof(RotationFallbackType));
			bool o = SensorHelper.TryForceRotationFallback(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivateRotation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SensorHelper.ActivateRotation();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeactivateRotation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SensorHelper.DeactivateRotation();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotation(IntPtr L)
	{
		// The static value is read on every access, so Lua sees the rotation as it is at that
		// moment.
		ToLua.Push(L, SensorHelper.rotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gotFirstValue(IntPtr L)
	{
		LuaDLL.lua_pushboolean(L, SensorHelper.gotFirstValue);
		return 1;
	}
}
