using System;
using LuaInterface;

/// <summary>
/// Static library ProfManagerCSWrap: Instance is the loaded profile, nil until one is loaded (read-only).
/// </summary>
public class ProfManagerCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ProfManagerCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			Prof o = ProfManagerCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
