/*
 * Publishes the FMOD.OUTPUTTYPE enumeration to Lua as a read-only enum table. Register opens the
 * table with BeginEnum, binds every member name to a getter that pushes that value, adds an
 * IntToEnum converter, and closes the table with EndEnum, so every registration must sit between
 * those two calls. Each getter and IntToEnum is a static LuaCSFunction marked MonoPInvokeCallback
 * so the native Lua runtime can call it. Each returns 1, the number of values it left on the Lua
 * stack.
 */
using System;
using LuaInterface;

public class FMOD_OUTPUTTYPEWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(FMOD.OUTPUTTYPE));
		// Passing null as the setter gives the field no write binding, so Lua code can read
		// OUTPUTTYPE.AUTODETECT but no C# handler exists for assigning it.
		L.RegVar("AUTODETECT", get_AUTODETECT, null);
		L.RegVar("UNKNOWN", get_UNKNOWN, null);
		L.RegVar("NOSOUND", get_NOSOUND, null);
		L.RegVar("WAVWRITER", get_WAVWRITER, null);
		L.RegVar("NOSOUND_NRT", get_NOSOUND_NRT, null);
		L.RegVar("WAVWRITER_NRT", get_WAVWRITER_NRT, null);
		L.RegVar("DSOUND", get_DSOUND, null);
		L.RegVar("WINMM", get_WINMM, null);
		L.RegVar("WASAPI", get_WASAPI, null);
		L.RegVar("ASIO", get_ASIO, null);
		L.RegVar("PULSEAUDIO", get_PULSEAUDIO, null);
		L.RegVar("ALSA", get_ALSA, null);
		L.RegVar("COREAUDIO", get_COREAUDIO, null);
		L.RegVar("XBOX360", get_XBOX360, null);
		L.RegVar("PS3", get_PS3, null);
		L.RegVar("AUDIOTRACK", get_AUDIOTRACK, null);
		L.RegVar("OPENSL", get_OPENSL, null);
		L.RegVar("WIIU", get_WIIU, null);
		L.RegVar("AUDIOOUT", get_AUDIOOUT, null);
		L.RegVar("MAX", get_MAX, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Every get_ method below has this shape: it pushes one boxed enum value and returns 1, so Lua
	/// takes exactly that value as the field's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AUTODETECT(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.AUTODETECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UNKNOWN(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.UNKNOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NOSOUND(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.NOSOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WAVWRITER(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.WAVWRITER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NOSOUND_NRT(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.NOSOUND_NRT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WAVWRITER_NRT(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.WAVWRITER_NRT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DSOUND(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.DSOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WINMM(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.WINMM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WASAPI(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.WASAPI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ASIO(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.ASIO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PULSEAUDIO(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.PULSEAUDIO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALSA(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.ALSA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_COREAUDIO(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.COREAUDIO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XBOX360(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.XBOX360);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PS3(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.PS3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AUDIOTRACK(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.AUDIOTRACK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OPENSL(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.OPENSL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WIIU(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.WIIU);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AUDIOOUT(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.AUDIOOUT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.OUTPUTTYPE.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The first argument is read as a Lua number and the cast to int truncates toward zero, so
		// IntToEnum(3.7) yields the member whose value is 3, and -1.5 yields -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum does no range check, so a number that matches no member still
		// produces an OUTPUTTYPE holding that raw value.
		FMOD.OUTPUTTYPE o = (FMOD.OUTPUTTYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
