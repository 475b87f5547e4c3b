using System;
using LuaInterface;

/// <summary>
/// Static library AssetCreaterCSWrap: Instance is the shared AssetCreater, which hands out the factories (read-only).
/// </summary>
public class AssetCreaterCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AssetCreaterCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			Assets.Scripts.Common.Manager.Asset.AssetCreater o = AssetCreaterCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
