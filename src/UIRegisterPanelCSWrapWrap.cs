/*
 * Gives Lua a static table whose only member is a getter-only field that returns
 * UIRegisterPanelCSWrap.Instance as userdata.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library UIRegisterPanelCSWrap: Instance is the shared UIRegisterPanel (read-only).
/// </summary>
public class UIRegisterPanelCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UIRegisterPanelCSWrap");
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Nothing is read from the stack, and Instance is fetched on every read.
			UIRegisterPanel o = UIRegisterPanelCSWrap.Instance;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
