using System;
using LuaInterface;

/// <summary>
/// StaticDatas as handed out by StaticDataCSWrap.Instance: GetData fetches and merges the version
/// table and reports a StaticDatas.State to the callback.
/// </summary>
public class StaticDatasWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(StaticDatas), typeof(Singleton<StaticDatas>));
		L.RegFunction("GetData", new LuaCSFunction(GetData));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StaticDatas obj = (StaticDatas)ToLua.CheckObject(L, 1, typeof(StaticDatas));
			StaticDatasResultDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// The state reaches Lua as an enum userdata; state:ToInt() gives its number.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (StaticDatasResultDelegate)ToLua.CheckObject(L, 2, typeof(StaticDatasResultDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(StaticDatasResultDelegate), func) as StaticDatasResultDelegate;
			}

			obj.GetData(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}
}
