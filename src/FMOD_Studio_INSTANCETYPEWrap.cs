/*
 * Mirrors the INSTANCETYPE enum into a Lua table, so scripts can read each member by name and turn
 * plain integers back into the enum. Register fixes the order: the table is opened, the named
 * getters and IntToEnum are added, and then the table is closed. Every entry is a static callback
 * that Lua invokes with its state pointer.
 */
using System;
using LuaInterface;

public class FMOD_Studio_INSTANCETYPEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FMOD.Studio.INSTANCETYPE));
		// Passing null as the setter leaves the field read-only from Lua, since no callback exists
		// to assign through.
		L.RegVar("NONE", get_NONE, null);
		L.RegVar("SYSTEM", get_SYSTEM, null);
		L.RegVar("EVENTDESCRIPTION", get_EVENTDESCRIPTION, null);
		L.RegVar("EVENTINSTANCE", get_EVENTINSTANCE, null);
		L.RegVar("PARAMETERINSTANCE", get_PARAMETERINSTANCE, null);
		L.RegVar("CUEINSTANCE", get_CUEINSTANCE, null);
		L.RegVar("BUS", get_BUS, null);
		L.RegVar("VCA", get_VCA, null);
		L.RegVar("BANK", get_BANK, null);
		L.RegVar("COMMANDREPLAY", get_COMMANDREPLAY, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The attribute marks this static method as a callback into managed code from native Lua,
	/// which ahead-of-time compiled builds need in order to produce a callable entry point.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NONE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.NONE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SYSTEM(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.SYSTEM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EVENTDESCRIPTION(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.EVENTDESCRIPTION);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EVENTINSTANCE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.EVENTINSTANCE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PARAMETERINSTANCE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.PARAMETERINSTANCE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CUEINSTANCE(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.CUEINSTANCE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BUS(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.BUS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VCA(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.VCA);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BANK(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.BANK);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_COMMANDREPLAY(IntPtr L)
	{
		ToLua.Push(L, FMOD.Studio.INSTANCETYPE.COMMANDREPLAY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The argument at stack slot 1 is truncated to an int, so 2.9 yields 2. A value outside
		// the named members still becomes an INSTANCETYPE, because C# enum casts are unchecked,
		// and it is pushed as is.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FMOD.Studio.INSTANCETYPE o = (FMOD.Studio.INSTANCETYPE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
