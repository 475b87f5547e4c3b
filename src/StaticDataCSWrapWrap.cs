/*
 * Gives Lua read access to StaticDataCSWrap.Instance through a getter on a static library;
 * Register must run on the LuaState before any script reads the field.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library StaticDataCSWrap: Instance is the shared StaticDatas (read-only).
/// </summary>
public class StaticDataCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("StaticDataCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			StaticDatas o = StaticDataCSWrap.Instance;
			ToLua.PushObject(L, o);
			// Returning 1 tells Lua the getter left one value on the stack.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
