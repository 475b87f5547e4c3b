/*
Automatic generate by ToLua. Don't edit it.
*/

using System;
using LuaInterface;

/// <summary>
/// Lets Lua scripts read the six ScalePlane axis-pair members by name and convert numbers back into
/// ScalePlane values.
/// </summary>
public class EasyAR_VideoPlayerBaseBehaviour_ScalePlaneWrap
{
	public EasyAR_VideoPlayerBaseBehaviour_ScalePlaneWrap()
	{
		
	}

	public static void Register(LuaInterface.LuaState L)
    {
		// Every RegVar and RegFunction call must come after BeginEnum and before EndEnum so that
		// it lands on this enum's table.
		L.BeginEnum(typeof(EasyAR.VideoPlayerBaseBehaviour.ScalePlane));
		// With a null setter, Lua can read these names but cannot assign to them.
		L.RegVar("XY", get_XY, null);
		L.RegVar("XZ", get_XZ, null);
		L.RegVar("YX", get_YX, null);
		L.RegVar("YZ", get_YZ, null);
		L.RegVar("ZX", get_ZX, null);
		L.RegVar("ZY", get_ZY, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	#region Register

	/// <summary>
	/// Like the other getters here, this pushes one value and returns 1, so Lua sees exactly one
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_XY(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScalePlane.XY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_XZ(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScalePlane.XZ);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_YX(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScalePlane.YX);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_YZ(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScalePlane.YZ);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ZX(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScalePlane.ZX);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ZY(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScalePlane.ZY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A fractional argument is truncated, so 1.7 becomes 1, and the unchecked enum cast passes
		// on any resulting int unchanged.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		EasyAR.VideoPlayerBaseBehaviour.ScalePlane o = (EasyAR.VideoPlayerBaseBehaviour.ScalePlane)arg0;
		ToLua.Push(L, o);
		return 1;
	}
	#endregion
}
