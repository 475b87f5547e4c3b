/*
 * Exposes the Prof.BookState enum to Lua as a read-only table of four named values plus an
 * IntToEnum converter. Register must run on a LuaState before scripts can read these fields. Each
 * callback pushes one value and returns 1 as its result count.
 */
using System;
using LuaInterface;

public class Prof_BookStateWrap
{
	public Prof_BookStateWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Prof.BookState));
		// Passing null as the setter makes each enum field read-only from Lua.
		L.RegVar("NotActivated", new LuaCSFunction(get_NotActivated), null);
		L.RegVar("ActivateOK", new LuaCSFunction(get_ActivateOK), null);
		L.RegVar("Padding2", new LuaCSFunction(get_Padding2), null);
		L.RegVar("Padding3", new LuaCSFunction(get_Padding3), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_NotActivated(IntPtr L)
	{
		ToLua.Push(L, Prof.BookState.NotActivated);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ActivateOK(IntPtr L)
	{
		ToLua.Push(L, Prof.BookState.ActivateOK);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Padding2(IntPtr L)
	{
		ToLua.Push(L, Prof.BookState.Padding2);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Padding3(IntPtr L)
	{
		ToLua.Push(L, Prof.BookState.Padding3);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, and the cast truncates toward zero, so
		// 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check that the number names a member, so any integer gives a BookState
		// value.
		Prof.BookState o = (Prof.BookState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
