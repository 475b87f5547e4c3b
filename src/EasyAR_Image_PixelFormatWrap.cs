/*
 * Maps the EasyAR.Image.PixelFormat enum into Lua as read-only members, each getter pushing the
 * matching enum value, plus IntToEnum for converting a raw number back into the enum.
 */
using System;
using LuaInterface;

public class EasyAR_Image_PixelFormatWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EasyAR.Image.PixelFormat));
		L.RegVar("Unknown", get_Unknown, null);
		L.RegVar("Gray", get_Gray, null);
		L.RegVar("YUV_NV21", get_YUV_NV21, null);
		L.RegVar("YUV_NV12", get_YUV_NV12, null);
		L.RegVar("RGB888", get_RGB888, null);
		L.RegVar("BGR888", get_BGR888, null);
        L.RegVar("RGBA8888", get_RGBA8888, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unknown(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Gray(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.Gray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YUV_NV21(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.YUV_NV21);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YUV_NV12(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.YUV_NV12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGB888(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.RGB888);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BGR888(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.BGR888);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGBA8888(IntPtr L)
	{
		ToLua.Push(L, EasyAR.Image.PixelFormat.RGBA8888);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is neither a number nor a numeric string, and the
		// cast truncates, so IntToEnum(2.8) yields the enum value 2 and IntToEnum("x") the enum
		// value 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does not validate, so a number matching no member still produces a
		// PixelFormat value instead of an error.
		EasyAR.Image.PixelFormat o = (EasyAR.Image.PixelFormat)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
