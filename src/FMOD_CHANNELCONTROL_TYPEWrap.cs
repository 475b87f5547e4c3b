/*
 * Exposes the two FMOD.CHANNELCONTROL_TYPE members to Lua as read-only fields and adds IntToEnum
 * to turn a Lua number back into that enum.
 */
using System;
using LuaInterface;

public class FMOD_CHANNELCONTROL_TYPEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.CHANNELCONTROL_TYPE));
		L.RegVar("CHANNEL", new LuaCSFunction(get_CHANNEL), null);
		L.RegVar("CHANNELGROUP", new LuaCSFunction(get_CHANNELGROUP), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHANNEL(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_TYPE.CHANNEL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHANNELGROUP(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELCONTROL_TYPE.CHANNELGROUP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated with no range check: 1.7 gives the member with value 1, and a
		// missing or non-numeric argument reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.CHANNELCONTROL_TYPE o = (FMOD.CHANNELCONTROL_TYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
