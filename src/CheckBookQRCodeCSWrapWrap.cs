/*
 * Publishes the CheckBookQRCodeCSWrap singleton to Lua as a read-only Instance field of a static
 * library of that name.
 */
using System;
using LuaInterface;

public class CheckBookQRCodeCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("CheckBookQRCodeCSWrap");
		L.RegVar("Instance", get_Instance, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		ToLua.PushObject(L, CheckBookQRCodeCSWrap.Instance);
		return 1;
	}
}
