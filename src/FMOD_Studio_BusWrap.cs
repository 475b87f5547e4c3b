/// <summary>
/// Exposes FMOD.Studio.Bus to Lua through the tolua bridge. Register declares a Lua class for Bus
/// and binds each Lua name to one of the static callbacks below, along with a New constructor and
/// the __eq and __tostring metamethods. Each callback reads its arguments from the stack of state L
/// and returns the number of results it pushed, as the Lua C convention requires. A Bus method that
/// fills an out parameter returns two results to Lua, the FMOD.RESULT code first and the value
/// second. Setters return only the code. Exceptions inside a callback are caught and turned into
/// Lua errors by toluaL_exception.
/// </summary>
public class FMOD_Studio_BusWrap
{
	public FMOD_Studio_BusWrap ()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and the EndClass call below bracket every registration, so names registered
		// between them become members of the Bus class table, with object as its base type.
		L.BeginClass(typeof(FMOD.Studio.Bus), typeof(object));
		L.RegFunction("getID", new LuaInterface.LuaCSFunction(getID));
		L.RegFunction("getPath", new LuaInterface.LuaCSFunction(getPath));
		L.RegFunction("getFaderLevel", new LuaInterface.LuaCSFunction(getFaderLevel));
		L.RegFunction("setFaderLevel", new LuaInterface.LuaCSFunction(setFaderLevel));
		L.RegFunction("getPaused", new LuaInterface.LuaCSFunction(getPaused));
		L.RegFunction("setPaused", new LuaInterface.LuaCSFunction(setPaused));
		L.RegFunction("getMute", new LuaInterface.LuaCSFunction(getMute));
		L.RegFunction("setMute", new LuaInterface.LuaCSFunction(setMute));
		L.RegFunction("stopAllEvents", new LuaInterface.LuaCSFunction(stopAllEvents));
		L.RegFunction("lockChannelGroup", new LuaInterface.LuaCSFunction(lockChannelGroup));
		L.RegFunction("unlockChannelGroup", new LuaInterface.LuaCSFunction(unlockChannelGroup));
		L.RegFunction("getChannelGroup", new LuaInterface.LuaCSFunction(getChannelGroup));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_Studio_Bus));
		// With __eq registered, Lua's == on two Bus values calls op_Equality instead of comparing
		// userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Backs Bus.New. It needs exactly one argument, whose raw pointer becomes the native handle of
	/// a new Bus, and any other argument count raises a Lua error. For a value that is not
	/// userdata, lua_touserdata yields a null pointer, so the Bus wraps IntPtr.Zero.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_Studio_Bus(System.IntPtr L)
	{
		try
		{
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.IntPtr arg0 = LuaInterface.LuaDLL.lua_touserdata(L, 1);
				FMOD.Studio.Bus obj = new FMOD.Studio.Bus(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Studio.Bus.New");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The count check demands two stack slots: the bus, and a second slot that is never read. The
	/// Guid from the out parameter is returned as the second result, after the RESULT code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getID(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            System.Guid arg0;
			FMOD.RESULT o = obj.getID(out arg0);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.ToLua.PushValue(L, arg0);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This has the same shape as getID. The path string is pushed with lua_pushstring, so Lua
	/// receives the code and then the path.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getPath(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            System.String arg0;
			FMOD.RESULT o = obj.getPath(out arg0);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushstring(L, arg0);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Returns the RESULT code and the fader level, widened from Single to a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getFaderLevel(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            System.Single arg0;
			FMOD.RESULT o = obj.getFaderLevel(out arg0);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setFaderLevel(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            // luaL_checknumber raises a Lua error for a non-number. The double is then narrowed to
            // float, so a Lua value of 0.1 reaches FMOD as the nearest float, about 0.100000001.
            System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setFaderLevel(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the RESULT code and the paused flag as a Lua boolean. Like the other getters, it
	/// still requires a second argument that it never reads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getPaused(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            System.Boolean arg0;
			FMOD.RESULT o = obj.getPaused(out arg0);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setPaused(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            // A second argument that is not a boolean is rejected by the check, never coerced.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT o = obj.setPaused(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the RESULT code and the mute flag as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getMute(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            System.Boolean arg0;
			FMOD.RESULT o = obj.getMute(out arg0);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes the boolean to FMOD and returns only the RESULT code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setMute(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT o = obj.setMute(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int stopAllEvents(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            // The stop mode goes through CheckObject typed as STOP_MODE, so a value that fails
            // that check raises a Lua error instead of being cast.
            FMOD.Studio.STOP_MODE arg0 = (FMOD.Studio.STOP_MODE)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.Studio.STOP_MODE));
			FMOD.RESULT o = obj.stopAllEvents(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// lockChannelGroup and unlockChannelGroup take only the bus itself, so an extra argument fails
	/// the count check. Each returns just the RESULT code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int lockChannelGroup(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
			FMOD.RESULT o = obj.lockChannelGroup();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int unlockChannelGroup(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
			FMOD.RESULT o = obj.unlockChannelGroup();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the RESULT code and the ChannelGroup from the out parameter, pushed with PushObject
	/// so Lua receives it as an object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getChannelGroup(System.IntPtr L)
	{
		try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bus obj = (FMOD.Studio.Bus)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bus));
            FMOD.ChannelGroup arg0;
			FMOD.RESULT o = obj.getChannelGroup(out arg0);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.ToLua.PushObject(L, arg0);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Backs __eq. Both operands are cast to HandleBase, so comparing a Bus with a C# object that
    /// is not a HandleBase throws InvalidCastException, which becomes a Lua error. The result is
    /// whatever HandleBase's == operator decides.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.HandleBase arg0 = (FMOD.Studio.HandleBase)LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.HandleBase arg1 = (FMOD.Studio.HandleBase)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Backs __tostring. If slot 1 does not map to a C# object, it pushes nil rather than a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_ToString(System.IntPtr L)
    {
        object obj = LuaInterface.ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaInterface.LuaDLL.lua_pushnil(L);
        }

        return 1;
    }
}
