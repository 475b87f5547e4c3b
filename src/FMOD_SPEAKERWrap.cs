/*
 * Gives Lua scripts read access to the FMOD.SPEAKER enum. Register builds an enum table between
 * BeginEnum and EndEnum, pairing each member name with a getter that pushes that enum value onto
 * the Lua stack. It also adds IntToEnum, which turns a plain Lua number back into a SPEAKER.
 */
using System;
using LuaInterface;

public class FMOD_SPEAKERWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.SPEAKER));
		// Each RegVar pairs a Lua key with its getter, and the null setter means no write handler
		// is registered for that key.
		L.RegVar("FRONT_LEFT", get_FRONT_LEFT, null);
		L.RegVar("FRONT_RIGHT", get_FRONT_RIGHT, null);
		L.RegVar("FRONT_CENTER", get_FRONT_CENTER, null);
		L.RegVar("LOW_FREQUENCY", get_LOW_FREQUENCY, null);
		L.RegVar("SURROUND_LEFT", get_SURROUND_LEFT, null);
		L.RegVar("SURROUND_RIGHT", get_SURROUND_RIGHT, null);
		L.RegVar("BACK_LEFT", get_BACK_LEFT, null);
		L.RegVar("BACK_RIGHT", get_BACK_RIGHT, null);
		L.RegVar("MAX", get_MAX, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The attribute is required so ahead-of-time compilation can expose this static method as a
	/// native callback that Lua can invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FRONT_LEFT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.FRONT_LEFT);
		// The return value is the count of results left on the Lua stack, here the single pushed
		// enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FRONT_RIGHT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.FRONT_RIGHT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FRONT_CENTER(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.FRONT_CENTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LOW_FREQUENCY(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.LOW_FREQUENCY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SURROUND_LEFT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.SURROUND_LEFT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SURROUND_RIGHT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.SURROUND_RIGHT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BACK_LEFT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.BACK_LEFT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BACK_RIGHT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.BACK_RIGHT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKER.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Only stack slot 1 is read, so any extra arguments are ignored, and a fractional number
		// is truncated, for example 4.7 becomes 4.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // The cast accepts any integer, including one outside the named members, and passes it
        // through unchanged.
        FMOD.SPEAKER o = (FMOD.SPEAKER)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
