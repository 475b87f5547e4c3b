/*
 * Publishes PullDataCSWrap.Instance to Lua as a read-only field of a static library table, pushed
 * as an object on each read.
 */
using System;
using LuaInterface;

public class PullDataCSWrapWrap
{
	public PullDataCSWrapWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("PullDataCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		ToLua.PushObject(L, PullDataCSWrap.Instance);
		return 1;
	}
}
