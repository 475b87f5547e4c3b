/*
 * Registers a Lua static library whose single field, Instance, has a getter that pushes
 * SpecifyDownloadCSWrap.Instance and no setter, so assigning it from Lua is not bound.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library SpecifyDownloadCSWrap: Instance is the shared SpecifyDownload (read-only).
/// </summary>
public class SpecifyDownloadCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SpecifyDownloadCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			SpecifyDownload o = SpecifyDownloadCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
