/*
 * Exposes the FMOD.OPENSTATE enum to Lua in the same way as the other enum wrappers: Register
 * binds each state name to a read-only getter between BeginEnum and EndEnum and then adds
 * IntToEnum.
 */
using System;
using LuaInterface;

public class FMOD_OPENSTATEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.OPENSTATE));
		L.RegVar("READY", get_READY, null);
		L.RegVar("LOADING", get_LOADING, null);
		L.RegVar("ERROR", get_ERROR, null);
		L.RegVar("CONNECTING", get_CONNECTING, null);
		L.RegVar("BUFFERING", get_BUFFERING, null);
		L.RegVar("SEEKING", get_SEEKING, null);
		L.RegVar("PLAYING", get_PLAYING, null);
		L.RegVar("SETPOSITION", get_SETPOSITION, null);
		// MAX is bound like every other member and is pushed as a plain FMOD.OPENSTATE value.
		L.RegVar("MAX", get_MAX, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Like every getter here, it pushes one value and returns 1 as the result count for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_READY(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.READY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOADING(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.LOADING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ERROR(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.ERROR);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CONNECTING(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.CONNECTING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BUFFERING(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.BUFFERING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SEEKING(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.SEEKING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PLAYING(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.PLAYING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SETPOSITION(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.SETPOSITION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MAX(IntPtr L)
	{
		ToLua.Push(L, FMOD.OPENSTATE.MAX);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument reads as 0 and any fraction is dropped, so 2.5 becomes
		// (FMOD.OPENSTATE)2, and nothing ties the result to a named state.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.OPENSTATE o = (FMOD.OPENSTATE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
