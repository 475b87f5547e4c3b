using System;
using LuaInterface;

/// <summary>
/// Lua binding for the static ExtendEasyAR, registered as a library table: the focus mode and the
/// direction of the camera device that ARBuilder finds in the scene.
/// </summary>
public class ExtendEasyARWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ExtendEasyAR");
		L.RegFunction("SetFocusMode", SetFocusMode);
		L.RegFunction("SetCameraDeviceDir", SetCameraDeviceDir);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFocusMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ExtendEasyAR.SetFocusMode();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraDeviceDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A number, truncated to int: the value of an EasyAR.CameraDevice.Device.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			ExtendEasyAR.SetCameraDeviceDir(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
