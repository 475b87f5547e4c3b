/*
 * Registers ARCommonProperty.StickScreenWithGyroState with Lua as an enum table. None, Enter and
 * Leave are read-only getters, and IntToEnum converts a Lua number.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes ARCommonProperty.StickScreenWithGyroState to Lua as a read-only enum table, for
/// ARCommonProperty's EnterStickScreenWithGyro field.
/// </summary>
public class ARCommonProperty_StickScreenWithGyroStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ARCommonProperty.StickScreenWithGyroState));
		L.RegVar("None", new LuaCSFunction(get_None), null);
		L.RegVar("Enter", new LuaCSFunction(get_Enter), null);
		L.RegVar("Leave", new LuaCSFunction(get_Leave), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	/// <summary>
	/// Each of these getters ignores what is on the stack and returns 1 for the single member it
	/// pushes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_None(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.StickScreenWithGyroState.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Enter(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.StickScreenWithGyroState.Enter);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Leave(IntPtr L)
	{
		ToLua.Push(L, ARCommonProperty.StickScreenWithGyroState.Leave);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0 through lua_tonumber, and -0.5 truncates to 0. The cast keeps
		// any integer, even one that matches none of None, Enter or Leave.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ARCommonProperty.StickScreenWithGyroState o = (ARCommonProperty.StickScreenWithGyroState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
