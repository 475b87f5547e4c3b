/*
 * Exposes FMOD.SOUND_TYPE to Lua as an enum table. Register gives every member a field whose
 * getter pushes that member, so Lua code can compare or pass these values without knowing their
 * numbers. IntToEnum converts the other way, from a plain Lua number to a SOUND_TYPE value. The
 * getters share one pattern and no state: none reads the stack, and each pushes exactly one value.
 */
using System;
using LuaInterface;

public class FMOD_SOUND_TYPEWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar call between BeginEnum and EndEnum adds one field to the enum's Lua table,
		// and each passes null as its setter, so no setter is registered for any of these fields.
		L.BeginEnum(typeof(FMOD.SOUND_TYPE));
		L.RegVar("UNKNOWN", new LuaCSFunction(get_UNKNOWN), null);
		L.RegVar("AIFF", new LuaCSFunction(get_AIFF), null);
		L.RegVar("ASF", new LuaCSFunction(get_ASF), null);
		L.RegVar("DLS", new LuaCSFunction(get_DLS), null);
		L.RegVar("FLAC", new LuaCSFunction(get_FLAC), null);
		L.RegVar("FSB", new LuaCSFunction(get_FSB), null);
		L.RegVar("IT", new LuaCSFunction(get_IT), null);
		L.RegVar("MIDI", new LuaCSFunction(get_MIDI), null);
		L.RegVar("MOD", new LuaCSFunction(get_MOD), null);
		L.RegVar("MPEG", new LuaCSFunction(get_MPEG), null);
		L.RegVar("OGGVORBIS", new LuaCSFunction(get_OGGVORBIS), null);
		L.RegVar("PLAYLIST", new LuaCSFunction(get_PLAYLIST), null);
		L.RegVar("RAW", new LuaCSFunction(get_RAW), null);
		L.RegVar("S3M", new LuaCSFunction(get_S3M), null);
		L.RegVar("USER", new LuaCSFunction(get_USER), null);
		L.RegVar("WAV", new LuaCSFunction(get_WAV), null);
		L.RegVar("XM", new LuaCSFunction(get_XM), null);
		L.RegVar("XMA", new LuaCSFunction(get_XMA), null);
		L.RegVar("AUDIOQUEUE", new LuaCSFunction(get_AUDIOQUEUE), null);
		L.RegVar("AT9", new LuaCSFunction(get_AT9), null);
		L.RegVar("VORBIS", new LuaCSFunction(get_VORBIS), null);
		L.RegVar("MEDIA_FOUNDATION", new LuaCSFunction(get_MEDIA_FOUNDATION), null);
		L.RegVar("MEDIACODEC", new LuaCSFunction(get_MEDIACODEC), null);
		L.RegVar("FADPCM", new LuaCSFunction(get_FADPCM), null);
		// MAX is registered like any other member, so Lua sees it as an ordinary field of the
		// table.
		L.RegVar("MAX", new LuaCSFunction(get_MAX), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UNKNOWN(IntPtr L)
	{
		// The returned 1 tells Lua that one value, the pushed enum member, is the result.
		ToLua.Push(L, FMOD.SOUND_TYPE.UNKNOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AIFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.AIFF);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ASF(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.ASF);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DLS(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.DLS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FLAC(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.FLAC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FSB(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.FSB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.IT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MIDI(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.MIDI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MOD(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.MOD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MPEG(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.MPEG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OGGVORBIS(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.OGGVORBIS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAYLIST(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.PLAYLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RAW(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.RAW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S3M(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.S3M);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_USER(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.USER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WAV(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.WAV);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XM(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.XM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XMA(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.XMA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AUDIOQUEUE(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.AUDIOQUEUE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AT9(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.AT9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VORBIS(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.VORBIS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_FOUNDATION(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.MEDIA_FOUNDATION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIACODEC(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.MEDIACODEC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FADPCM(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.FADPCM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SOUND_TYPE.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 when the argument is missing or not a number, and the
		// double-to-int cast drops any fraction, so 4.99 becomes 4 and -1.5 becomes -1. The enum
		// cast then accepts any int, including one that no registered field returns, so callers
		// that need a valid member must check the value themselves.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.SOUND_TYPE o = (FMOD.SOUND_TYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
