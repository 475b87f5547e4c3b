/*
 * Exposes the FMOD.Studio.EVENT_PROPERTY enum to Lua. Register opens an enum entry, binds five
 * named members whose getters each push their fixed enum value, adds an IntToEnum converter, and
 * then closes the entry. The registrations must sit between BeginEnum and EndEnum. No setter is
 * passed for any member.
 */
using System;
using LuaInterface;

public class FMOD_Studio_EVENT_PROPERTYWrap
{
	public static void Register(LuaState L)
    {
		L.BeginEnum(typeof(FMOD.Studio.EVENT_PROPERTY));
		// Passing null as the third argument registers this member with no setter.
		L.RegVar("CHANNELPRIORITY", get_CHANNELPRIORITY, null);
		L.RegVar("SCHEDULE_DELAY", get_SCHEDULE_DELAY, null);
		L.RegVar("SCHEDULE_LOOKAHEAD", get_SCHEDULE_LOOKAHEAD, null);
		L.RegVar("MINIMUM_DISTANCE", get_MINIMUM_DISTANCE, null);
		L.RegVar("MAXIMUM_DISTANCE", get_MAXIMUM_DISTANCE, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHANNELPRIORITY(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_PROPERTY.CHANNELPRIORITY);
		// A Lua C function returns how many values it pushed, here the one enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SCHEDULE_DELAY(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_PROPERTY.SCHEDULE_DELAY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SCHEDULE_LOOKAHEAD(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_PROPERTY.SCHEDULE_LOOKAHEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MINIMUM_DISTANCE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_PROPERTY.MINIMUM_DISTANCE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAXIMUM_DISTANCE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_PROPERTY.MAXIMUM_DISTANCE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads a non-number argument as 0, and the int cast truncates toward zero,
		// so 3.9 becomes 3. The next line accepts any int, even one that matches no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.EVENT_PROPERTY o = (FMOD.Studio.EVENT_PROPERTY)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
