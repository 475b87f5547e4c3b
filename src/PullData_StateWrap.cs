/*
 * Exposes the PullData.State enum to Lua as a read-only table holding None and Finish, plus
 * IntToEnum to turn a number into a State value.
 */
using System;
using LuaInterface;

public class PullData_StateWrap
{
	public PullData_StateWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(PullData.State));
		L.RegVar("None", new LuaCSFunction(get_None), null);
		L.RegVar("Finish", new LuaCSFunction(get_Finish), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_None(IntPtr L)
	{
		ToLua.Push(L, PullData.State.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Finish(IntPtr L)
	{
		ToLua.Push(L, PullData.State.Finish);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument reads as 0 and any fraction is dropped. The cast also accepts
		// integers that are neither of the two named members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		PullData.State o = (PullData.State)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
