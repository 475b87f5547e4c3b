/// <summary>
/// Publishes the four user property type constants to Lua as an enum table with getters only, each
/// pushing its fixed value, plus IntToEnum for turning a number into the enum.
/// </summary>
public class FMOD_Studio_USER_PROPERTY_TYPEWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.USER_PROPERTY_TYPE));
		L.RegVar("INTEGER", get_INTEGER, null);
		L.RegVar("BOOLEAN", get_BOOLEAN, null);
		L.RegVar("FLOAT", get_FLOAT, null);
		L.RegVar("STRING", get_STRING, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_INTEGER(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.USER_PROPERTY_TYPE.INTEGER);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BOOLEAN(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.USER_PROPERTY_TYPE.BOOLEAN);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FLOAT(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.USER_PROPERTY_TYPE.FLOAT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_STRING(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.USER_PROPERTY_TYPE.STRING);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber does no checking: a non-numeric argument reads as 0, and fractions are
		// truncated, so 2.6 becomes 2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast has no range check, so a number such as 9 yields a value outside the four named
		// constants.
		FMOD.Studio.USER_PROPERTY_TYPE o = (FMOD.Studio.USER_PROPERTY_TYPE)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
