/*
 * Exposes the three named values of PluginsControl.ShareImageResultType to Lua as an enum table,
 * each with a getter and no setter, plus IntToEnum to turn a Lua number back into the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// PluginsControl.ShareImageResultType, what ShareImage hands its callback, as a read-only enum table.
/// </summary>
public class PluginsControl_ShareImageResultTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(PluginsControl.ShareImageResultType));
		L.RegVar("ShareSuccess", get_ShareSuccess, null);
		L.RegVar("ShareImageNull", get_ShareImageNull, null);
		L.RegVar("ShareNotInstallWechat", get_ShareNotInstallWechat, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShareSuccess(IntPtr L)
	{
		ToLua.Push(L, PluginsControl.ShareImageResultType.ShareSuccess);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShareImageNull(IntPtr L)
	{
		ToLua.Push(L, PluginsControl.ShareImageResultType.ShareImageNull);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShareNotInstallWechat(IntPtr L)
	{
		ToLua.Push(L, PluginsControl.ShareImageResultType.ShareNotInstallWechat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-numeric argument, and the int cast drops any fraction, so
		// 2.7 becomes 2; the enum cast does no range check, so a number with no named member is
		// still pushed.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		PluginsControl.ShareImageResultType o = (PluginsControl.ShareImageResultType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
