/*
 * Exposes the FMOD.SOUNDGROUP_BEHAVIOR enum to Lua. Each member is registered as a field whose
 * getter pushes that member, and IntToEnum converts a Lua number into the enum.
 */
using System;
using LuaInterface;

public class FMOD_SOUNDGROUP_BEHAVIORWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.SOUNDGROUP_BEHAVIOR));
		L.RegVar("BEHAVIOR_FAIL", new LuaCSFunction(get_BEHAVIOR_FAIL), null);
		L.RegVar("BEHAVIOR_MUTE", new LuaCSFunction(get_BEHAVIOR_MUTE), null);
		L.RegVar("BEHAVIOR_STEALLOWEST", new LuaCSFunction(get_BEHAVIOR_STEALLOWEST), null);
		L.RegVar("MAX", new LuaCSFunction(get_MAX), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BEHAVIOR_FAIL(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUNDGROUP_BEHAVIOR.BEHAVIOR_FAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BEHAVIOR_MUTE(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUNDGROUP_BEHAVIOR.BEHAVIOR_MUTE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BEHAVIOR_STEALLOWEST(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUNDGROUP_BEHAVIOR.BEHAVIOR_STEALLOWEST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUNDGROUP_BEHAVIOR.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is not a number, and the int cast truncates, so
		// 2.9 becomes 2. The enum cast accepts integers that match no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.SOUNDGROUP_BEHAVIOR o = (FMOD.SOUNDGROUP_BEHAVIOR)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
