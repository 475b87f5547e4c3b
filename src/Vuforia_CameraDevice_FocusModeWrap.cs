/*
 * Registers the two FocusMode values as read-only getters on a Lua enum table, plus IntToEnum to
 * turn a Lua number into a FocusMode.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes Vuforia's CameraDevice.FocusMode to Lua as a read-only enum table, for
/// ExtendVuforia.SetArCameraFocusMode.
/// </summary>
public class Vuforia_CameraDevice_FocusModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Vuforia.CameraDevice.FocusMode));
		L.RegVar("FOCUS_MODE_NORMAL", new LuaCSFunction(get_FOCUS_MODE_NORMAL), null);
		L.RegVar("FOCUS_MODE_CONTINUOUSAUTO", new LuaCSFunction(get_FOCUS_MODE_CONTINUOUSAUTO), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_FOCUS_MODE_NORMAL(IntPtr L)
	{
		ToLua.Push(L, Vuforia.CameraDevice.FocusMode.FOCUS_MODE_NORMAL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_FOCUS_MODE_CONTINUOUSAUTO(IntPtr L)
	{
		ToLua.Push(L, Vuforia.CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the cast to int truncates, so 2.7 becomes 2.
		// The int is then cast straight to FocusMode, even if no member has that value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Vuforia.CameraDevice.FocusMode o = (Vuforia.CameraDevice.FocusMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
