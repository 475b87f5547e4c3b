/*
Automatic generate by ToLua. Don't edit it.
*/

using System;
using LuaInterface;

/// <summary>
/// Lets Lua scripts read each ScaleMode member by name and turn a plain number into a ScaleMode
/// through IntToEnum.
/// </summary>
public class EasyAR_VideoPlayerBaseBehaviour_ScaleModeWrap
{
	public EasyAR_VideoPlayerBaseBehaviour_ScaleModeWrap()
	{
		
	}

	public static void Register(LuaInterface.LuaState L)
    {
		// BeginEnum opens the table that the following RegVar and RegFunction calls fill, and
		// EndEnum closes it, so every registration must stay between these two calls.
		L.BeginEnum(typeof(EasyAR.VideoPlayerBaseBehaviour.ScaleMode));
		// Passing null as the setter leaves each name read-only from Lua.
		L.RegVar("None", get_None, null);
		L.RegVar("Fill", get_Fill, null);
		L.RegVar("Fit", get_Fit, null);
		L.RegVar("FitWidth", get_FitWidth, null);
		L.RegVar("FitHeight", get_FitHeight, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	#region Register

	/// <summary>
	/// Each getter pushes one enum value onto the Lua stack and returns 1, the number of results
	/// Lua receives.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScaleMode.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Fill(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScaleMode.Fill);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Fit(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScaleMode.Fit);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FitWidth(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScaleMode.FitWidth);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FitHeight(IntPtr L)
	{
		ToLua.Push(L, EasyAR.VideoPlayerBaseBehaviour.ScaleMode.FitHeight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the cast truncates toward zero, so 2.9 becomes 2; the
		// enum cast then accepts any int, including one that matches no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		EasyAR.VideoPlayerBaseBehaviour.ScaleMode o = (EasyAR.VideoPlayerBaseBehaviour.ScaleMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
	#endregion
}
