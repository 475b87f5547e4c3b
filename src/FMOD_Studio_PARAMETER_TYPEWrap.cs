/*
 * Exposes the PARAMETER_TYPE enum to Lua by name, for example for assigning the type field of a
 * parameter description. One getter is registered per member, all read-only because no setter
 * callback is given, and IntToEnum converts numbers. The registration calls must stay between
 * BeginEnum and EndEnum so that they attach to this enum's table. Each getter pushes exactly one
 * value and returns 1.
 */
using System;
using LuaInterface;

public class FMOD_Studio_PARAMETER_TYPEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.PARAMETER_TYPE));
		// Each name is paired with its own static getter, so adding a member means adding both the
		// getter method and this registration line.
		L.RegVar("GAME_CONTROLLED", get_GAME_CONTROLLED, null);
		L.RegVar("AUTOMATIC_DISTANCE", get_AUTOMATIC_DISTANCE, null);
		L.RegVar("AUTOMATIC_EVENT_CONE_ANGLE", get_AUTOMATIC_EVENT_CONE_ANGLE, null);
		L.RegVar("AUTOMATIC_EVENT_ORIENTATION", get_AUTOMATIC_EVENT_ORIENTATION, null);
		L.RegVar("AUTOMATIC_DIRECTION", get_AUTOMATIC_DIRECTION, null);
		L.RegVar("AUTOMATIC_ELEVATION", get_AUTOMATIC_ELEVATION, null);
		L.RegVar("AUTOMATIC_LISTENER_ORIENTATION", get_AUTOMATIC_LISTENER_ORIENTATION, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GAME_CONTROLLED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.GAME_CONTROLLED);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUTOMATIC_DISTANCE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.AUTOMATIC_DISTANCE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUTOMATIC_EVENT_CONE_ANGLE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.AUTOMATIC_EVENT_CONE_ANGLE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUTOMATIC_EVENT_ORIENTATION(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.AUTOMATIC_EVENT_ORIENTATION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUTOMATIC_DIRECTION(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.AUTOMATIC_DIRECTION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUTOMATIC_ELEVATION(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.AUTOMATIC_ELEVATION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUTOMATIC_LISTENER_ORIENTATION(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.PARAMETER_TYPE.AUTOMATIC_LISTENER_ORIENTATION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Slot 1 is read as a number and truncated, so 4.9 becomes 4. The result is cast to the
		// enum without a range check, so an unnamed integer yields an unnamed PARAMETER_TYPE.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.PARAMETER_TYPE o = (FMOD.Studio.PARAMETER_TYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
