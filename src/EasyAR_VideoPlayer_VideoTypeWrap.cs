/*
Automatic generate by ToLua. Don't edit it.
*/

using System;
using LuaInterface;

/// <summary>
/// Lets Lua scripts read the three VideoType members by name and turn a number into a VideoType
/// with IntToEnum.
/// </summary>
public class EasyAR_VideoPlayer_VideoTypeWrap
{
	public EasyAR_VideoPlayer_VideoTypeWrap()
	{
		
	}

	public static void Register(LuaInterface.LuaState L)
    {
		// The three RegVar calls and IntToEnum must all come between BeginEnum and EndEnum to be
		// attached to VideoType.
		L.BeginEnum(typeof(EasyAR.VideoPlayer.VideoType));
		// The null setter makes each member read-only on the Lua side.
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("TransparentSideBySide", get_TransparentSideBySide, null);
		L.RegVar("TransparentTopAndBottom", get_TransparentTopAndBottom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	#region Register

	/// <summary>
	/// Each getter pushes a single constant and returns 1 as its result count.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Normal(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayer.VideoType.Normal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TransparentSideBySide(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayer.VideoType.TransparentSideBySide);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TransparentTopAndBottom(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayer.VideoType.TransparentTopAndBottom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated to an int, so 1.9 becomes 1, and that int is cast straight
		// to VideoType without a range check.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		EasyAR.VideoPlayer.VideoType o = (EasyAR.VideoPlayer.VideoType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
	#endregion
}
