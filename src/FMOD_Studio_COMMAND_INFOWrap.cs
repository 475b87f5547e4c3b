/// <summary>
/// Exposes the FMOD.Studio.COMMAND_INFO struct to Lua as a class with a New constructor,
/// __tostring, and a getter and setter for each of its eight fields. Getters take the value at
/// stack index 1, unbox a copy, and push one field as a Lua string, integer, number or enum.
/// Setters change that copy and then call SetBack to store it in slot 1 again, because editing an
/// unboxed copy alone would leave the Lua value unchanged. Failures go through toluaL_exception,
/// with a nil-specific message when slot 1 held no object.
/// </summary>
public class FMOD_Studio_COMMAND_INFOWrap
{
	public FMOD_Studio_COMMAND_INFOWrap ()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// A null base type means this class table inherits from no registered class.
		L.BeginClass(typeof(FMOD.Studio.COMMAND_INFO), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_Studio_COMMAND_INFO));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Every field gets both a getter and a setter, so all eight are writable from Lua.
		L.RegVar("commandName", new LuaInterface.LuaCSFunction(get_commandName), new LuaInterface.LuaCSFunction(set_commandName));
		L.RegVar("parentCommandIndex", new LuaInterface.LuaCSFunction(get_parentCommandIndex), new LuaInterface.LuaCSFunction(set_parentCommandIndex));
		L.RegVar("frameNumber", new LuaInterface.LuaCSFunction(get_frameNumber), new LuaInterface.LuaCSFunction(set_frameNumber));
		L.RegVar("frameTime", new LuaInterface.LuaCSFunction(get_frameTime), new LuaInterface.LuaCSFunction(set_frameTime));
		L.RegVar("instanceType", new LuaInterface.LuaCSFunction(get_instanceType), new LuaInterface.LuaCSFunction(set_instanceType));
		L.RegVar("outputType", new LuaInterface.LuaCSFunction(get_outputType), new LuaInterface.LuaCSFunction(set_outputType));
		L.RegVar("instanceHandle", new LuaInterface.LuaCSFunction(get_instanceHandle), new LuaInterface.LuaCSFunction(set_instanceHandle));
		L.RegVar("outputHandle", new LuaInterface.LuaCSFunction(get_outputHandle), new LuaInterface.LuaCSFunction(set_outputHandle));
		L.EndClass();
	}

	/// <summary>
	/// New ignores any arguments and pushes a default COMMAND_INFO, with numeric fields zero and
	/// the name null. PushValue is used because the struct travels by value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_Studio_COMMAND_INFO(System.IntPtr L)
	{
        LuaInterface.ToLua.PushValue(L, new FMOD.Studio.COMMAND_INFO());
		return 1;
	}

    /// <summary>
    /// If slot 1 is not a C# object, this returns nil instead of a string.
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
	
	/// <summary>
	/// o is declared outside the try so the catch can tell a nil receiver from other failures. When
	/// ToObject returns null, unboxing it to the struct throws NullReferenceException, and the
	/// message says commandName was indexed on nil. A receiver of the wrong type throws
	/// InvalidCastException instead, and that exception's own message is reported.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_commandName(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            string ret = obj.commandName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index commandName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The field is pushed with lua_pushinteger, so Lua sees an integer rather than a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_parentCommandIndex(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            int ret = obj.parentCommandIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index parentCommandIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This uses the same nil-receiver handling as get_commandName, and the frame number is pushed
	/// as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_frameNumber(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            int ret = obj.frameNumber;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index frameNumber on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The float field is widened to a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_frameTime(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            float ret = obj.frameTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index frameTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The enum field goes out through ToLua.Push, the same call these wrappers use for other enum
	/// values, rather than as a bare number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_instanceType(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            FMOD.Studio.INSTANCETYPE ret = obj.instanceType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instanceType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This is handled the same way as instanceType, for the output side of the command.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_outputType(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            FMOD.Studio.INSTANCETYPE ret = obj.outputType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index outputType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The uint handle is pushed as a Lua number. Every uint fits exactly in a double, so
	/// 4294967295 arrives unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_instanceHandle(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            uint ret = obj.instanceHandle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instanceHandle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This is pushed the same way as instanceHandle, without loss.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_outputHandle(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            uint ret = obj.outputHandle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index outputHandle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setters push nothing and return 0. The new name comes from argument 2 through CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_commandName(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.commandName = arg0;
            // This call must come after the field assignment. SetBack stores the whole struct, so
            // writing back earlier would keep the old value.
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index commandName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checknumber raises a Lua error for a non-number. The cast to int truncates, so 5.8
	/// stores 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_parentCommandIndex(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.parentCommandIndex = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index parentCommandIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This is handled the same way as parentCommandIndex, with 12.5 stored as 12.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_frameNumber(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.frameNumber = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index frameNumber on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Lua double is narrowed to float before it is stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_frameTime(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.frameTime = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index frameTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The new value must pass CheckObject for INSTANCETYPE. Otherwise a Lua error is raised and
	/// the struct is not written back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_instanceType(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            FMOD.Studio.INSTANCETYPE arg0 = (FMOD.Studio.INSTANCETYPE)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.Studio.INSTANCETYPE));
			obj.instanceType = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instanceType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This uses the same INSTANCETYPE check as set_instanceType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_outputType(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            FMOD.Studio.INSTANCETYPE arg0 = (FMOD.Studio.INSTANCETYPE)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.Studio.INSTANCETYPE));
			obj.outputType = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index outputType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The cast from double to uint drops the fractional part of an in-range value, so 7.9 stores
	/// 7.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_instanceHandle(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.instanceHandle = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index instanceHandle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This converts the value the same way as set_instanceHandle before writing the struct back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_outputHandle(System.IntPtr L)
	{
        object o = null;

		try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            FMOD.Studio.COMMAND_INFO obj = (FMOD.Studio.COMMAND_INFO)o;
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.outputHandle = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index outputHandle on a nil value" : e.Message);
		}
	}
}
