/// <summary>
/// Exposes the EasyAR camera Device enum to Lua as a read-only enum table. Register lists three
/// named constants, each backed by a getter that pushes its value, plus IntToEnum for turning a Lua
/// number into the enum.
/// </summary>
public class EasyAR_CameraDevice_DeviceWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(EasyAR.CameraDevice.Device));
		L.RegVar("Default", get_Default, null);
		L.RegVar("Back", get_Back, null);
		L.RegVar("Front", get_Front, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Default(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.Device.Default);
		// The return value is the count of results left on the Lua stack, here the single boxed
		// enum value.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Back(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.Device.Back);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Front(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, EasyAR.CameraDevice.Device.Front);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// lua_tonumber yields a double that the cast truncates toward zero, so 1.9 becomes 1; the
		// enum cast then accepts any int, whether or not it names a member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		EasyAR.CameraDevice.Device o = (EasyAR.CameraDevice.Device)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
