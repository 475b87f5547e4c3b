/*
 * Registers ARCommonProperty.GyroOption with Lua as an enum table of three read-only members, plus
 * IntToEnum, which maps a number back to the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes ARCommonProperty.GyroOption to Lua as a read-only enum table, for ARCommonProperty's
/// GyroOptionState setter.
/// </summary>
public class ARCommonProperty_GyroOptionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ARCommonProperty.GyroOption));
		L.RegVar("TrackCard", new LuaCSFunction(get_TrackCard), null);
		L.RegVar("StickScreen", new LuaCSFunction(get_StickScreen), null);
		L.RegVar("StickScreenWithGyro", new LuaCSFunction(get_StickScreenWithGyro), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	/// <summary>
	/// These getters read no arguments from the stack; each pushes its member and returns 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TrackCard(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.GyroOption.TrackCard);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_StickScreen(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.GyroOption.StickScreen);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_StickScreenWithGyro(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.GyroOption.StickScreenWithGyro);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A fractional number is cut toward zero, so 1.9 becomes 1, and a value outside the three
		// members is cast all the same.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ARCommonProperty.GyroOption o = (ARCommonProperty.GyroOption)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
