/*
 * Exposes the FMOD.SPEAKERMODE enum to Lua through ToLua. Register opens an enum table, binds each
 * member name to a getter that pushes the matching value, adds an IntToEnum converter, and then
 * closes the table. All registrations must fall between BeginEnum and EndEnum.
 */
using System;
using LuaInterface;

public class FMOD_SPEAKERMODEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.SPEAKERMODE));
		// Passing null as the setter registers only a getter, so from Lua each member can be read
		// but has no setter.
		L.RegVar("DEFAULT", get_DEFAULT, null);
		L.RegVar("RAW", get_RAW, null);
		L.RegVar("MONO", get_MONO, null);
		L.RegVar("STEREO", get_STEREO, null);
		L.RegVar("QUAD", get_QUAD, null);
		L.RegVar("SURROUND", get_SURROUND, null);
		// Lua names cannot begin with a digit, so the key keeps the leading underscore and Lua
		// code writes SPEAKERMODE._5POINT1.
		L.RegVar("_5POINT1", get__5POINT1, null);
		L.RegVar("_7POINT1", get__7POINT1, null);
		L.RegVar("MAX", get_MAX, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds produce the native entry point Lua calls. Returning
	/// 1 tells Lua that one value was pushed as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DEFAULT(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.DEFAULT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RAW(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.RAW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MONO(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.MONO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STEREO(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.STEREO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QUAD(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.QUAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SURROUND(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.SURROUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__5POINT1(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE._5POINT1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__7POINT1(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE._7POINT1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.SPEAKERMODE.MAX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Lua hands the argument over as a double, and the int cast truncates toward zero, so 2.9
		// becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // The enum cast does not check membership, so an integer that matches no named member
        // still comes back as a SPEAKERMODE holding that integer.
        FMOD.SPEAKERMODE o = (FMOD.SPEAKERMODE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
