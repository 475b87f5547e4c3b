/*
 * Registers a global Lua table whose Instance field runs get_Instance on every read. Lua therefore
 * sees whatever AssetLoaderCSWrap.Instance holds at that moment.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library AssetLoaderCSWrap: Instance is the shared AssetLoader (read-only).
/// </summary>
public class AssetLoaderCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AssetLoaderCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			Assets.Scripts.Common.Manager.Asset.AssetLoader o = AssetLoaderCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// Turns the C# exception into a Lua error in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
