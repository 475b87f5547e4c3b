/*
 * Registers a Lua static library with one read-only field, Instance, whose getter pushes
 * UGUIManagerCSWrap.Instance; a C# exception while reading it becomes a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library UGUIManagerCSWrap: Instance is the shared UGUIManager (read-only).
/// </summary>
public class UGUIManagerCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UGUIManagerCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			UGUIManager o = UGUIManagerCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
