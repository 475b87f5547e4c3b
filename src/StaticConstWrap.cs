using System;
using LuaInterface;

/// <summary>
/// Static library StaticConst: ForceUseZhaozhaoAsset (write-only) switches the asset root to the
/// base's folder and back, so a book's Lua can open a panel whose bundle is in the base.
/// </summary>
public class StaticConstWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("StaticConst");
		L.RegVar("ForceUseZhaozhaoAsset", null, new LuaCSFunction(set_ForceUseZhaozhaoAsset));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ForceUseZhaozhaoAsset(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			StaticConst.ForceUseZhaozhaoAsset = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
