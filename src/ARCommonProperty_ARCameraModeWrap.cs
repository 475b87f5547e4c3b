/*
 * Registers ARCommonProperty.ARCameraMode with Lua as an enum table. Each of its four names reads
 * its member through a getter that has no setter, and IntToEnum turns a Lua number back into the
 * enum. Register has to run on the LuaState before Lua code indexes the table.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes ARCommonProperty.ARCameraMode to Lua as a read-only enum table, for ARCommonProperty's
/// CameraMode setter.
/// </summary>
public class ARCommonProperty_ARCameraModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ARCommonProperty.ARCameraMode));
		L.RegVar("CameraCenter", new LuaCSFunction(get_CameraCenter), null);
		L.RegVar("UserDefinedCenter", new LuaCSFunction(get_UserDefinedCenter), null);
		L.RegVar("StickScreen", new LuaCSFunction(get_StickScreen), null);
		L.RegVar("Gyro", new LuaCSFunction(get_Gyro), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	/// <summary>
	/// Each getter pushes one member and returns 1, the count of values left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CameraCenter(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.ARCameraMode.CameraCenter);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_UserDefinedCenter(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.ARCameraMode.UserDefinedCenter);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_StickScreen(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.ARCameraMode.StickScreen);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Gyro(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.ARCameraMode.Gyro);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the int cast drops any fraction, so 2.7
		// yields member value 2. No check is made that the number names a declared member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ARCommonProperty.ARCameraMode o = (ARCommonProperty.ARCameraMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
