/*
 * Exposes FMOD.SOUND_FORMAT to Lua as an enum table. Register pairs each member name with a getter
 * that pushes the matching value, and IntToEnum turns a number back into the enum type so it can
 * be passed where a SOUND_FORMAT is expected.
 */
using System;
using LuaInterface;

public class FMOD_SOUND_FORMATWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.SOUND_FORMAT));
		// The null third argument means no setter is registered for these fields.
		L.RegVar("NONE", new LuaCSFunction(get_NONE), null);
		L.RegVar("PCM8", new LuaCSFunction(get_PCM8), null);
		L.RegVar("PCM16", new LuaCSFunction(get_PCM16), null);
		L.RegVar("PCM24", new LuaCSFunction(get_PCM24), null);
		L.RegVar("PCM32", new LuaCSFunction(get_PCM32), null);
		L.RegVar("PCMFLOAT", new LuaCSFunction(get_PCMFLOAT), null);
		L.RegVar("BITSTREAM", new LuaCSFunction(get_BITSTREAM), null);
		L.RegVar("MAX", new LuaCSFunction(get_MAX), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NONE(IntPtr L)
	{
		// Each getter reads nothing from the stack and pushes exactly one value, so it returns 1.
		ToLua.Push(L, FMOD.SOUND_FORMAT.NONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PCM8(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.PCM8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PCM16(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.PCM16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PCM24(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.PCM24);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PCM32(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.PCM32);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PCMFLOAT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.PCMFLOAT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BITSTREAM(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.BITSTREAM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_FORMAT.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Non-numeric input becomes 0 and fractions truncate toward zero, so 3.7 gives 3. The cast
		// does not check that the result names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.SOUND_FORMAT o = (FMOD.SOUND_FORMAT)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
