/*
 * Mirrors the FMOD.SYSTEM_CALLBACK_TYPE enum into a Lua table using ToLua's enum registration.
 * Register runs BeginEnum, then one read-only RegVar per member, then the IntToEnum function, and
 * finally EndEnum, which closes the table. Each getter is a static native callback that pushes one
 * enum value and reports a single result. IntToEnum goes the other way, converting a Lua number
 * into the enum without checking whether it is a member.
 */
using System;
using LuaInterface;

public class FMOD_SYSTEM_CALLBACK_TYPEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.SYSTEM_CALLBACK_TYPE));
		// Each name string is the key Lua code uses, and it matches the C# member name exactly.
		L.RegVar("DEVICELISTCHANGED", get_DEVICELISTCHANGED, null);
		L.RegVar("DEVICELOST", get_DEVICELOST, null);
		L.RegVar("MEMORYALLOCATIONFAILED", get_MEMORYALLOCATIONFAILED, null);
		L.RegVar("THREADCREATED", get_THREADCREATED, null);
		L.RegVar("BADDSPCONNECTION", get_BADDSPCONNECTION, null);
		L.RegVar("PREMIX", get_PREMIX, null);
		L.RegVar("POSTMIX", get_POSTMIX, null);
		L.RegVar("ERROR", get_ERROR, null);
		L.RegVar("MIDMIX", get_MIDMIX, null);
		L.RegVar("THREADDESTROYED", get_THREADDESTROYED, null);
		L.RegVar("PREUPDATE", get_PREUPDATE, null);
		L.RegVar("POSTUPDATE", get_POSTUPDATE, null);
		L.RegVar("RECORDLISTCHANGED", get_RECORDLISTCHANGED, null);
		// ALL is exposed the same way as the other members, and its getter pushes
		// FMOD.SYSTEM_CALLBACK_TYPE.ALL.
		L.RegVar("ALL", get_ALL, null);
		// IntToEnum is registered as a function rather than a field, so Lua calls it with the
		// number as its first argument.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Static methods with this attribute can be called from native Lua code in ahead-of-time
	/// builds. Without it, those builds would have no entry point for the callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DEVICELISTCHANGED(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.DEVICELISTCHANGED);
		// One pushed value, so 1 is returned. Lua takes the top result from the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DEVICELOST(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.DEVICELOST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEMORYALLOCATIONFAILED(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.MEMORYALLOCATIONFAILED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_THREADCREATED(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.THREADCREATED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BADDSPCONNECTION(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.BADDSPCONNECTION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PREMIX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.PREMIX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_POSTMIX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.POSTMIX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ERROR(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.ERROR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MIDMIX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.MIDMIX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_THREADDESTROYED(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.THREADDESTROYED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PREUPDATE(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.PREUPDATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_POSTUPDATE(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.POSTUPDATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RECORDLISTCHANGED(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.RECORDLISTCHANGED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALL(IntPtr L)
	{
		ToLua.Push(L, FMOD.SYSTEM_CALLBACK_TYPE.ALL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double from Lua is truncated to an int, so 3.9 gives 3 and -1.5 gives -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // No range check is made, so an integer that names no member still becomes a
        // SYSTEM_CALLBACK_TYPE carrying that value.
        FMOD.SYSTEM_CALLBACK_TYPE o = (FMOD.SYSTEM_CALLBACK_TYPE)arg0;
		ToLua.Push(L, o);
		// Lua uses only the top returned value as the result, so the argument left below it on the
		// stack does not need to be popped.
		return 1;
	}
}
