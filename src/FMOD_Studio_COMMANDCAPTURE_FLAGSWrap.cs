/// <summary>
/// Publishes the COMMANDCAPTURE_FLAGS enum to Lua as a table of read-only constants, NORMAL,
/// FILEFLUSH and SKIP_INITIAL_STATE, each produced by its own getter, plus IntToEnum for turning a
/// plain number into the enum.
/// </summary>
public class FMOD_Studio_COMMANDCAPTURE_FLAGSWrap
{
	public FMOD_Studio_COMMANDCAPTURE_FLAGSWrap ()
	{
	}

	public static void Register(LuaInterface.LuaState L)
    {
		L.BeginEnum(typeof(FMOD.Studio.COMMANDCAPTURE_FLAGS));
		// Passing null as the setter makes each constant read-only from Lua.
		L.RegVar("NORMAL", new LuaInterface.LuaCSFunction(get_NORMAL), null);
		L.RegVar("FILEFLUSH", new LuaInterface.LuaCSFunction(get_FILEFLUSH), null);
		L.RegVar("SKIP_INITIAL_STATE", new LuaInterface.LuaCSFunction(get_SKIP_INITIAL_STATE), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_NORMAL(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.COMMANDCAPTURE_FLAGS.NORMAL);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FILEFLUSH(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.COMMANDCAPTURE_FLAGS.FILEFLUSH);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SKIP_INITIAL_STATE(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, FMOD.Studio.COMMANDCAPTURE_FLAGS.SKIP_INITIAL_STATE);
		return 1;
	}
	
	/// <summary>
	/// lua_tonumber gives 0 for a value that is not a number, and the cast to int truncates toward
	/// zero, so 3.7 becomes 3. There is no range check, so combined flag bits pass through as one
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		int arg0=(int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.COMMANDCAPTURE_FLAGS o=(FMOD.Studio.COMMANDCAPTURE_FLAGS)arg0;
		LuaInterface.ToLua.Push(L,o);
		return 1;
	}
}
