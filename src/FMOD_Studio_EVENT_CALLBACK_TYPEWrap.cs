/*
 * Exposes the FMOD Studio EVENT_CALLBACK_TYPE enum to Lua as a tolua enum table. Each member is
 * registered as a read-only variable whose getter pushes that enum value, and IntToEnum converts a
 * plain number back into the enum.
 */
using System;
using LuaInterface;

public class FMOD_Studio_EVENT_CALLBACK_TYPEWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar passes null as the setter, so Lua code can read these members but cannot
		// assign them.
		L.BeginEnum(typeof(FMOD.Studio.EVENT_CALLBACK_TYPE));
		L.RegVar("STARTED", new LuaCSFunction(get_STARTED), null);
		L.RegVar("RESTARTED", new LuaCSFunction(get_RESTARTED), null);
		L.RegVar("STOPPED", new LuaCSFunction(get_STOPPED), null);
		L.RegVar("CREATE_PROGRAMMER_SOUND", new LuaCSFunction(get_CREATE_PROGRAMMER_SOUND), null);
		L.RegVar("DESTROY_PROGRAMMER_SOUND", new LuaCSFunction(get_DESTROY_PROGRAMMER_SOUND), null);
		L.RegVar("PLUGIN_CREATED", new LuaCSFunction(get_PLUGIN_CREATED), null);
		L.RegVar("PLUGIN_DESTROYED", new LuaCSFunction(get_PLUGIN_DESTROYED), null);
		L.RegVar("CREATED", new LuaCSFunction(get_CREATED), null);
		L.RegVar("DESTROYED", new LuaCSFunction(get_DESTROYED), null);
		L.RegVar("START_FAILED", new LuaCSFunction(get_START_FAILED), null);
		L.RegVar("TIMELINE_MARKER", new LuaCSFunction(get_TIMELINE_MARKER), null);
		L.RegVar("TIMELINE_BEAT", new LuaCSFunction(get_TIMELINE_BEAT), null);
		L.RegVar("ALL", new LuaCSFunction(get_ALL), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STARTED(IntPtr L)
	{
		// Each getter pushes the enum value itself through ToLua.Push, not its integer, so Lua
		// gets the same enum object that C# methods expecting this type accept.
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.STARTED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RESTARTED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.RESTARTED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STOPPED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.STOPPED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CREATE_PROGRAMMER_SOUND(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.CREATE_PROGRAMMER_SOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DESTROY_PROGRAMMER_SOUND(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.DESTROY_PROGRAMMER_SOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLUGIN_CREATED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.PLUGIN_CREATED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLUGIN_DESTROYED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.PLUGIN_DESTROYED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CREATED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.CREATED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DESTROYED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.DESTROYED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_START_FAILED(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.START_FAILED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TIMELINE_MARKER(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_MARKER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TIMELINE_BEAT(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_BEAT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALL(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.EVENT_CALLBACK_TYPE.ALL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number argument, and the cast truncates toward zero, so
		// 3.9 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast keeps any integer as is, without checking it against the named members above.
		// Values built by combining members therefore round-trip unchanged.
		FMOD.Studio.EVENT_CALLBACK_TYPE o = (FMOD.Studio.EVENT_CALLBACK_TYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
