/*
 * Registers a Lua static library whose GetStaticBundles is a read-only field, not a function. Lua
 * reads it as a value, and the getter pushes StaticBundlesCSWrap.GetStaticBundles as a generic
 * object.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library StaticBundlesCSWrap: GetStaticBundles is the shared StaticBundles (read-only).
/// </summary>
public class StaticBundlesCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("StaticBundlesCSWrap");
		L.RegVar("GetStaticBundles", new LuaCSFunction(get_GetStaticBundles), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GetStaticBundles(IntPtr L)
	{
		try
		{
			Assets.Scripts.Common.Manager.Asset.StaticBundles o = StaticBundlesCSWrap.GetStaticBundles;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
