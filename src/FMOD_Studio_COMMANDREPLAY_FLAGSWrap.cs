/// <summary>
/// Publishes COMMANDREPLAY_FLAGS to Lua as the read-only constants NORMAL and SKIP_CLEANUP, plus
/// IntToEnum, with the same layout as the capture-flags wrapper.
/// </summary>
public class FMOD_Studio_COMMANDREPLAY_FLAGSWrap
{
	public FMOD_Studio_COMMANDREPLAY_FLAGSWrap ()
	{
	}

	public static void Register(LuaInterface.LuaState L)
    {
		L.BeginEnum(typeof(FMOD.Studio.COMMANDREPLAY_FLAGS));
		// A null setter leaves each constant read-only.
		L.RegVar("NORMAL", new LuaInterface.LuaCSFunction(get_NORMAL), null);
		L.RegVar("SKIP_CLEANUP", new LuaInterface.LuaCSFunction(get_SKIP_CLEANUP), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_NORMAL(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.COMMANDREPLAY_FLAGS.NORMAL);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SKIP_CLEANUP(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.COMMANDREPLAY_FLAGS.SKIP_CLEANUP);
		return 1;
	}
	
	/// <summary>
	/// Any integer is cast without validation. A non-number becomes 0 through lua_tonumber, and
	/// fractions truncate toward zero, so 1.9 gives 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		int arg0=(int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.COMMANDREPLAY_FLAGS o=(FMOD.Studio.COMMANDREPLAY_FLAGS)arg0;
		LuaInterface.ToLua.Push(L,o);
		return 1;
	}
}
