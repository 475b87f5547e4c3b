/*
 * Registers only UNKNOWN_FORMAT as a read-only getter on a Lua enum table; IntToEnum reaches the
 * other values by number.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes Vuforia's Image.PIXEL_FORMAT to Lua as a read-only enum table, for
/// ExtendVuforia.SetArCameraFrameFormat.
/// </summary>
public class Vuforia_Image_PIXEL_FORMATWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Vuforia.Image.PIXEL_FORMAT));
		L.RegVar("UNKNOWN_FORMAT", new LuaCSFunction(get_UNKNOWN_FORMAT), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_UNKNOWN_FORMAT(IntPtr L)
	{
		ToLua.Push(L, Vuforia.Image.PIXEL_FORMAT.UNKNOWN_FORMAT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0, and the int is cast straight to PIXEL_FORMAT, so any
		// format is reached by its numeric value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Vuforia.Image.PIXEL_FORMAT o = (Vuforia.Image.PIXEL_FORMAT)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
