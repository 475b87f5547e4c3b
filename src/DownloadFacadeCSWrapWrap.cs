/*
 * Exposes the DownloadFacadeCSWrap singleton to Lua as a static library field named Instance that
 * can be read but not assigned.
 */
using System;
using LuaInterface;

public class DownloadFacadeCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("DownloadFacadeCSWrap");
		L.RegVar("Instance", get_Instance, null);
		L.EndStaticLibs();
	}

	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		ToLua.PushObject(L, DownloadFacadeCSWrap.Instance);
		return 1;
	}
}
