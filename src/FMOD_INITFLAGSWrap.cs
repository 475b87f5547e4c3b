/*
 * Exposes the FMOD.INITFLAGS enum to Lua as a table of named constants plus an IntToEnum
 * converter. Register must run first: it opens the enum scope, binds each name to a getter, adds
 * IntToEnum and closes the scope, so every entry has to sit between BeginEnum and EndEnum. Each
 * getter and IntToEnum follows the Lua C-function convention: it pushes its result onto the stack
 * of the given state and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class FMOD_INITFLAGSWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.INITFLAGS));
		// Passing null as the setter gives Lua no C# routine for writing these names, so they act
		// as read-only constants.
		L.RegVar("NORMAL", get_NORMAL, null);
		L.RegVar("STREAM_FROM_UPDATE", get_STREAM_FROM_UPDATE, null);
		L.RegVar("MIX_FROM_UPDATE", get_MIX_FROM_UPDATE, null);
		L.RegVar("_3D_RIGHTHANDED", get__3D_RIGHTHANDED, null);
		L.RegVar("CHANNEL_LOWPASS", get_CHANNEL_LOWPASS, null);
		L.RegVar("CHANNEL_DISTANCEFILTER", get_CHANNEL_DISTANCEFILTER, null);
		L.RegVar("PROFILE_ENABLE", get_PROFILE_ENABLE, null);
		L.RegVar("VOL0_BECOMES_VIRTUAL", get_VOL0_BECOMES_VIRTUAL, null);
		L.RegVar("GEOMETRY_USECLOSEST", get_GEOMETRY_USECLOSEST, null);
		L.RegVar("PREFER_DOLBY_DOWNMIX", get_PREFER_DOLBY_DOWNMIX, null);
		L.RegVar("THREAD_UNSAFE", get_THREAD_UNSAFE, null);
		L.RegVar("PROFILE_METER_ALL", get_PROFILE_METER_ALL, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The Mono callback attribute lets native code call this static method on ahead-of-time
	/// compiled platforms, and the return of 1 tells Lua that one value was pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NORMAL(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.NORMAL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_STREAM_FROM_UPDATE(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.STREAM_FROM_UPDATE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MIX_FROM_UPDATE(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.MIX_FROM_UPDATE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_RIGHTHANDED(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS._3D_RIGHTHANDED);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHANNEL_LOWPASS(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.CHANNEL_LOWPASS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHANNEL_DISTANCEFILTER(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.CHANNEL_DISTANCEFILTER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PROFILE_ENABLE(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.PROFILE_ENABLE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VOL0_BECOMES_VIRTUAL(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.VOL0_BECOMES_VIRTUAL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GEOMETRY_USECLOSEST(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.GEOMETRY_USECLOSEST);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PREFER_DOLBY_DOWNMIX(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.PREFER_DOLBY_DOWNMIX);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_THREAD_UNSAFE(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.THREAD_UNSAFE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PROFILE_METER_ALL(IntPtr L)
	{
		ToLua.Push(L, FMOD.INITFLAGS.PROFILE_METER_ALL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double and gives 0 when it is not a number or numeric
		// string. The int cast drops any fraction toward zero, so 4.9 becomes 4 and -4.9 becomes
		// -4, and the enum cast accepts any int, even one that matches no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.INITFLAGS o = (FMOD.INITFLAGS)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
