/// <summary>
/// Exposes the CenterMode enum to Lua as a table of three read-only fields, each pushing its C#
/// enum value. IntToEnum turns a Lua number into a CenterMode so it can be assigned to WorldCenter.
/// </summary>
public class EasyAR_AugmenterBaseBehaviour_CenterModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(EasyAR.AugmenterBaseBehaviour.CenterMode));
		L.RegVar("FirstTarget", new LuaInterface.LuaCSFunction(get_FirstTarget), null);
		L.RegVar("Augmenter", new LuaInterface.LuaCSFunction(get_Augmenter), null);
		L.RegVar("SpecificTarget", new LuaInterface.LuaCSFunction(get_SpecificTarget), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FirstTarget(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EasyAR.AugmenterBaseBehaviour.CenterMode.FirstTarget);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Augmenter(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EasyAR.AugmenterBaseBehaviour.CenterMode.Augmenter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SpecificTarget(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EasyAR.AugmenterBaseBehaviour.CenterMode.SpecificTarget);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number argument, and the int cast truncates, so 2.9
		// becomes 2. A number that matches no member still becomes a CenterMode, because C# enum
		// casts do not check the range.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		EasyAR.AugmenterBaseBehaviour.CenterMode o = (EasyAR.AugmenterBaseBehaviour.CenterMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
