/// <summary>
/// Exposes FMOD Studio's Util class to Lua with a no-argument constructor, a tostring metamethod
/// and ParseID, which turns a string into a Guid and returns the result code alongside it.
/// </summary>
public class FMOD_Studio_UtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.Util), typeof(System.Object));
		L.RegFunction("ParseID", ParseID);
		L.RegFunction("New", _CreateFMOD_Studio_Util);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_Studio_Util(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a bare New() is accepted; any argument makes the constructor raise an error
			// naming the method.
			if (count == 0)
			{
				FMOD.Studio.Util obj = new FMOD.Studio.Util();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Studio.Util.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ParseID(System.IntPtr L)
	{
		try
		{
			// Two stack arguments are required, but only slot 1 is read; the Guid comes from the
			// out parameter and is not taken from Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Guid arg1;
			FMOD.RESULT o = FMOD.Studio.Util.ParseID(arg0, out arg1);
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.ToLua.PushValue(L, arg1);
			// Two results come back in order, the result code first and the Guid second.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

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
