using System;
using LuaInterface;

/// <summary>
/// Static library StartCSWrap: Instance is the NeoStart singleton (read-only).
/// </summary>
public class StartCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("StartCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			NeoStart o = StartCSWrap.Instance;
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
