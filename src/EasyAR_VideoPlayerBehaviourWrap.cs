/*
Automatic generate by ToLua. Don't edit it.
*/

using System;
using LuaInterface;

public class EasyAR_VideoPlayerBehaviourWrap
{
	public static void Register(LuaState L)
	{
		// Registers VideoPlayerBehaviour with VideoPlayerBaseBehaviour as its base type, and adds
		// only equality and string conversion of its own.
		L.BeginClass(typeof(EasyAR.VideoPlayerBehaviour), typeof(EasyAR.VideoPlayerBaseBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Anything other than two arguments throws, and the catch below reports that throw to
			// Lua as an error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's == operator rather than plain reference equality.
			bool o = lhs==arg0;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// Turns any exception into a Lua error instead of letting it escape the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		// A null object gives Lua nil instead of a string.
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
