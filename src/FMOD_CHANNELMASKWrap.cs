/*
 * Exposes FMOD.CHANNELMASK to Lua. Register adds one read-only field per listed name, each backed
 * by a getter that pushes a fixed enum member through ToLua.Push, and an IntToEnum function that
 * turns a Lua number into a CHANNELMASK. None of the fields has a setter, so Lua code can read the
 * values but not replace them.
 */
using System;
using LuaInterface;

public class FMOD_CHANNELMASKWrap
{
	public static void Register(LuaState L)
	{
		// Lua indexes with these exact strings, for example CHANNELMASK._5POINT1; changing a
		// string here renames the Lua-visible field without touching its getter, and the getter,
		// not the string, decides which value is pushed.
		L.BeginEnum(typeof(FMOD.CHANNELMASK));
		L.RegVar("FRONT_LEFT", new LuaCSFunction(get_FRONT_LEFT), null);
		L.RegVar("FRONT_RIGHT", new LuaCSFunction(get_FRONT_RIGHT), null);
		L.RegVar("FRONT_CENTER", new LuaCSFunction(get_FRONT_CENTER), null);
		L.RegVar("LOW_FREQUENCY", new LuaCSFunction(get_LOW_FREQUENCY), null);
		L.RegVar("SURROUND_LEFT", new LuaCSFunction(get_SURROUND_LEFT), null);
		L.RegVar("SURROUND_RIGHT", new LuaCSFunction(get_SURROUND_RIGHT), null);
		L.RegVar("BACK_LEFT", new LuaCSFunction(get_BACK_LEFT), null);
		L.RegVar("BACK_RIGHT", new LuaCSFunction(get_BACK_RIGHT), null);
		L.RegVar("BACK_CENTER", new LuaCSFunction(get_BACK_CENTER), null);
		L.RegVar("MONO", new LuaCSFunction(get_MONO), null);
		L.RegVar("STEREO", new LuaCSFunction(get_STEREO), null);
		L.RegVar("LRC", new LuaCSFunction(get_LRC), null);
		L.RegVar("QUAD", new LuaCSFunction(get_QUAD), null);
		L.RegVar("SURROUND", new LuaCSFunction(get_SURROUND), null);
		L.RegVar("_5POINT1", new LuaCSFunction(get__5POINT1), null);
		L.RegVar("_5POINT1_REARS", new LuaCSFunction(get__5POINT1_REARS), null);
		L.RegVar("_7POINT0", new LuaCSFunction(get__7POINT0), null);
		L.RegVar("_7POINT1", new LuaCSFunction(get__7POINT1), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FRONT_LEFT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.FRONT_LEFT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FRONT_RIGHT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.FRONT_RIGHT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FRONT_CENTER(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.FRONT_CENTER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOW_FREQUENCY(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.LOW_FREQUENCY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SURROUND_LEFT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.SURROUND_LEFT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SURROUND_RIGHT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.SURROUND_RIGHT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BACK_LEFT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.BACK_LEFT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BACK_RIGHT(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.BACK_RIGHT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BACK_CENTER(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.BACK_CENTER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MONO(IntPtr L)
	{
		// The MONO field pushes the FRONT_LEFT member, so in Lua MONO and FRONT_LEFT yield the
		// same enum value.
		ToLua.Push(L, FMOD.CHANNELMASK.FRONT_LEFT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_STEREO(IntPtr L)
	{
		// Like the single-speaker names, each layout name from STEREO onward pushes its own
		// CHANNELMASK member unchanged; no combining is done here.
		ToLua.Push(L, FMOD.CHANNELMASK.STEREO);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LRC(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.LRC);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_QUAD(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.QUAD);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SURROUND(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK.SURROUND);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__5POINT1(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK._5POINT1);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__5POINT1_REARS(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK._5POINT1_REARS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__7POINT0(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK._7POINT0);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__7POINT1(IntPtr L)
	{
		ToLua.Push(L, FMOD.CHANNELMASK._7POINT1);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns 0 when slot 1 is neither a number nor a numeric string, and the
		// cast truncates, so 2.9 becomes 2. The result is a CHANNELMASK holding exactly that
		// integer, whether or not any name registered above matches it.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.CHANNELMASK o = (FMOD.CHANNELMASK)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
