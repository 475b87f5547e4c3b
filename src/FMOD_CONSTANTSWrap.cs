/*
 * Exposes FMOD.CONSTANTS to Lua as a class with a no-argument constructor, a string conversion and
 * two numeric constants.
 */
using System;
using LuaInterface;

public class FMOD_CONSTANTSWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.CONSTANTS), typeof(System.Object));
		L.RegFunction("New", _CreateFMOD_CONSTANTS);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegConstant("MAX_CHANNEL_WIDTH", 32.0);
		L.RegConstant("MAX_LISTENERS", 8.0);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFMOD_CONSTANTS(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance, and any other count raises a Lua
			// error.
			if (count == 0)
			{
				FMOD.CONSTANTS obj = new FMOD.CONSTANTS();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.CONSTANTS.New");
			}
		}
		catch(Exception e)
		{
			// A C# exception is converted into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		// When ToObject returns null, Lua receives nil instead of a string.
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
