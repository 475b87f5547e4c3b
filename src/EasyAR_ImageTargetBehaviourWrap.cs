/*
 * Registers EasyAR.ImageTargetBehaviour with Lua as a subclass of ImageTargetBaseBehaviour, adding
 * only the __eq and __tostring metamethods, so all other members come from the base registration.
 */
using System;
using LuaInterface;

public class EasyAR_ImageTargetBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EasyAR.ImageTargetBehaviour), typeof(EasyAR.ImageTargetBaseBehaviour), null);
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
			// Uses UnityEngine.Object's overloaded ==, so two handles to the same engine object
			// compare equal and a destroyed object compares equal to null.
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
