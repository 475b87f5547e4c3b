/*
 * Registers a global Lua table CheckQRDataCSWrap whose Instance field pushes the current
 * CheckQRDataCSWrap.Instance, typed as ValidateNeoDB, on each read. No setter is registered.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library CheckQRDataCSWrap: Instance is the shared ValidateNeoDB (read-only).
/// </summary>
public class CheckQRDataCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("CheckQRDataCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ValidateNeoDB o = CheckQRDataCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
