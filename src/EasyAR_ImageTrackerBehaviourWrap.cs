/*
 * Registers EasyAR.ImageTrackerBehaviour with Lua as a subclass of ImageTrackerBaseBehaviour, so
 * every tracker method, property and event comes from the base registration, and only __eq and
 * __tostring are added here.
 */
using System;
using LuaInterface;

public class EasyAR_ImageTrackerBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EasyAR.ImageTrackerBehaviour), typeof(EasyAR.ImageTrackerBaseBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Compares with UnityEngine.Object's ==, which also treats a destroyed object as equal
			// to null.
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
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
