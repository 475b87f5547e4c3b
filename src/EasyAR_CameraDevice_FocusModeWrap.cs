/// <summary>
/// Exposes the EasyAR camera FocusMode enum to Lua the same way: five named constants, each pushed
/// by its own getter, and IntToEnum for converting a number back into the enum.
/// </summary>
public class EasyAR_CameraDevice_FocusModeWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(EasyAR.CameraDevice.FocusMode));
		// Passing null as the setter makes each constant readable but not assignable from Lua.
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("Triggerauto", get_Triggerauto, null);
		L.RegVar("Continousauto", get_Continousauto, null);
		L.RegVar("Infinity", get_Infinity, null);
		L.RegVar("Macro", get_Macro, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Normal(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.FocusMode.Normal);
		// Returning 1 tells Lua that exactly one result, the enum value just pushed, sits on the
		// stack.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Triggerauto(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.FocusMode.Triggerauto);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Continousauto(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.FocusMode.Continousauto);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Infinity(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.FocusMode.Infinity);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Macro(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.FocusMode.Macro);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// A non-number argument reads as 0 and a fraction is truncated, so 2.7 gives 2. Values
		// outside the five named members are still cast and pushed as they are.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		EasyAR.CameraDevice.FocusMode o = (EasyAR.CameraDevice.FocusMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
