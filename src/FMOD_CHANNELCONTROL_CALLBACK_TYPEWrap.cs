/*
 * Publishes FMOD.CHANNELCONTROL_CALLBACK_TYPE to Lua as read-only fields, plus an IntToEnum
 * converter; each getter pushes one fixed member through ToLua.Push and returns a single value.
 */
using System;
using LuaInterface;

public class FMOD_CHANNELCONTROL_CALLBACK_TYPEWrap
{
	public static void Register(LuaState L)
	{
		// Passing null as the setter makes every field read-only from Lua; BeginEnum and EndEnum
		// must bracket all the registrations.
		L.BeginEnum(typeof(FMOD.CHANNELCONTROL_CALLBACK_TYPE));
		L.RegVar("END", new LuaCSFunction(get_END), null);
		L.RegVar("VIRTUALVOICE", new LuaCSFunction(get_VIRTUALVOICE), null);
		L.RegVar("SYNCPOINT", new LuaCSFunction(get_SYNCPOINT), null);
		L.RegVar("OCCLUSION", new LuaCSFunction(get_OCCLUSION), null);
		L.RegVar("MAX", new LuaCSFunction(get_MAX), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_END(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_CALLBACK_TYPE.END);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VIRTUALVOICE(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_CALLBACK_TYPE.VIRTUALVOICE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SYNCPOINT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_CALLBACK_TYPE.SYNCPOINT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OCCLUSION(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_CALLBACK_TYPE.OCCLUSION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_CALLBACK_TYPE.MAX);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is neither a number nor a numeric string, so a
		// missing argument gives the member with value 0. The cast truncates and checks no range,
		// so 3.9 becomes 3 and an int outside the listed members still becomes an enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.CHANNELCONTROL_CALLBACK_TYPE o = (FMOD.CHANNELCONTROL_CALLBACK_TYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
