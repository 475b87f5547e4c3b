/*
 * Registers FMOD.PORT_INDEX as a Lua class with no base type, a New constructor, a __tostring
 * metamethod and a numeric NONE constant.
 */
using System;
using LuaInterface;

public class FMOD_PORT_INDEXWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FMOD.PORT_INDEX), null);
		L.RegFunction("New", _CreateFMOD_PORT_INDEX);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegConstant("NONE", 1.84467440737096E+19);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_PORT_INDEX(IntPtr L)
	{
		// Pushes a default-initialised struct through PushValue, the value-type path.
		ToLua.PushValue(L, new FMOD.PORT_INDEX());
		return 1;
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
