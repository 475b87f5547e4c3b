/*
 * Gives Lua a static library, ARCommonPropertyCSWrap, whose one variable Instance is read through
 * get_Instance; no setter is registered, so Lua cannot assign it.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library ARCommonPropertyCSWrap: Instance is the shared ARCommonProperty (read-only).
/// </summary>
public class ARCommonPropertyCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ARCommonPropertyCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is read again on every access from Lua, and the 1 returned is the count of
			// values pushed onto the Lua stack.
			ARCommonProperty o = ARCommonPropertyCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
