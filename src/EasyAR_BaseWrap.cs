/// <summary>
/// Exposes EasyAR.Base to Lua as a plain C# object type with Dispose, a __tostring metamethod and a
/// read-only IsValid property.
/// </summary>
public class EasyAR_BaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(EasyAR.Base), typeof(System.Object), null);
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Passing null as the setter makes IsValid read-only from Lua.
		L.RegVar("IsValid", new LuaInterface.LuaCSFunction(get_IsValid), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Dispose takes exactly one argument, the receiver, which must pass CheckObject as an
			// EasyAR.Base, and it pushes nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.Base obj = (EasyAR.Base)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.Base));
			obj.Dispose();
			return 0;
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

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsValid(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Reading with ToObject lets a nil receiver be reported as "attempt to index IsValid
			// on a nil value" instead of as a null-reference message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.Base obj = (EasyAR.Base)o;
			bool ret = obj.IsValid;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsValid on a nil value" : e.Message);
		}
	}
}
