/*
 * Exposes the FMOD.MODE enum to Lua, so scripts can read each mode by name and convert a plain
 * number back into an FMOD.MODE. Register must be called before any of this is reachable from Lua,
 * and it binds one getter per name and then IntToEnum. Each getter is a static callback that
 * pushes a single fixed member and reports one result. IntToEnum pushes an enum value in the same
 * way but builds it from its first argument.
 */
using System;
using LuaInterface;

public class FMOD_MODEWrap
{
	public static void Register(LuaState L)
	{
		// BeginEnum and EndEnum bracket the registration, so every RegVar and the IntToEnum entry
		// must be added between them to land in the FMOD.MODE table.
		L.BeginEnum(typeof(FMOD.MODE));
		L.RegVar("DEFAULT", get_DEFAULT, null);
		L.RegVar("LOOP_OFF", get_LOOP_OFF, null);
		L.RegVar("LOOP_NORMAL", get_LOOP_NORMAL, null);
		L.RegVar("LOOP_BIDI", get_LOOP_BIDI, null);
		// Names such as _2D keep the leading underscore of the C# members, because a Lua
		// identifier cannot begin with a digit and 2D would not be reachable with dot syntax.
		L.RegVar("_2D", get__2D, null);
		L.RegVar("_3D", get__3D, null);
		L.RegVar("CREATESTREAM", get_CREATESTREAM, null);
		L.RegVar("CREATESAMPLE", get_CREATESAMPLE, null);
		L.RegVar("CREATECOMPRESSEDSAMPLE", get_CREATECOMPRESSEDSAMPLE, null);
		L.RegVar("OPENUSER", get_OPENUSER, null);
		L.RegVar("OPENMEMORY", get_OPENMEMORY, null);
		L.RegVar("OPENMEMORY_POINT", get_OPENMEMORY_POINT, null);
		L.RegVar("OPENRAW", get_OPENRAW, null);
		L.RegVar("OPENONLY", get_OPENONLY, null);
		L.RegVar("ACCURATETIME", get_ACCURATETIME, null);
		L.RegVar("MPEGSEARCH", get_MPEGSEARCH, null);
		L.RegVar("NONBLOCKING", get_NONBLOCKING, null);
		L.RegVar("UNIQUE", get_UNIQUE, null);
		L.RegVar("_3D_HEADRELATIVE", get__3D_HEADRELATIVE, null);
		L.RegVar("_3D_WORLDRELATIVE", get__3D_WORLDRELATIVE, null);
		L.RegVar("_3D_INVERSEROLLOFF", get__3D_INVERSEROLLOFF, null);
		L.RegVar("_3D_LINEARROLLOFF", get__3D_LINEARROLLOFF, null);
		L.RegVar("_3D_LINEARSQUAREROLLOFF", get__3D_LINEARSQUAREROLLOFF, null);
		L.RegVar("_3D_INVERSETAPEREDROLLOFF", get__3D_INVERSETAPEREDROLLOFF, null);
		L.RegVar("_3D_CUSTOMROLLOFF", get__3D_CUSTOMROLLOFF, null);
		L.RegVar("_3D_IGNOREGEOMETRY", get__3D_IGNOREGEOMETRY, null);
		L.RegVar("IGNORETAGS", get_IGNORETAGS, null);
		L.RegVar("LOWMEM", get_LOWMEM, null);
		L.RegVar("LOADSECONDARYRAM", get_LOADSECONDARYRAM, null);
		L.RegVar("VIRTUAL_PLAYFROMSTART", get_VIRTUAL_PLAYFROMSTART, null);
		// IntToEnum is registered alongside the constants so Lua can turn a raw number back into
		// an FMOD.MODE value.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Each getter ignores any arguments on the stack, pushes one fixed member and returns 1. The
	/// same shape repeats for every name registered above, so adding a name means adding both a
	/// getter here and a RegVar line in Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DEFAULT(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.DEFAULT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOOP_OFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.LOOP_OFF);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOOP_NORMAL(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.LOOP_NORMAL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOOP_BIDI(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.LOOP_BIDI);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__2D(IntPtr L)
	{
		// The C# member is spelled _2D as well, so the Lua name and the enum member match one to
		// one.
		ToLua.Push(L, FMOD.MODE._2D);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CREATESTREAM(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.CREATESTREAM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CREATESAMPLE(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.CREATESAMPLE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CREATECOMPRESSEDSAMPLE(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.CREATECOMPRESSEDSAMPLE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OPENUSER(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.OPENUSER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OPENMEMORY(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.OPENMEMORY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OPENMEMORY_POINT(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.OPENMEMORY_POINT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OPENRAW(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.OPENRAW);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OPENONLY(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.OPENONLY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ACCURATETIME(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.ACCURATETIME);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MPEGSEARCH(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.MPEGSEARCH);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NONBLOCKING(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.NONBLOCKING);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UNIQUE(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.UNIQUE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_HEADRELATIVE(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_HEADRELATIVE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_WORLDRELATIVE(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_WORLDRELATIVE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_INVERSEROLLOFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_INVERSEROLLOFF);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_LINEARROLLOFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_LINEARROLLOFF);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_LINEARSQUAREROLLOFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_LINEARSQUAREROLLOFF);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_INVERSETAPEREDROLLOFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_INVERSETAPEREDROLLOFF);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_CUSTOMROLLOFF(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_CUSTOMROLLOFF);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__3D_IGNOREGEOMETRY(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE._3D_IGNOREGEOMETRY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IGNORETAGS(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.IGNORETAGS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOWMEM(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.LOWMEM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LOADSECONDARYRAM(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.LOADSECONDARYRAM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VIRTUAL_PLAYFROMSTART(IntPtr L)
	{
		ToLua.Push(L, FMOD.MODE.VIRTUAL_PLAYFROMSTART);
		return 1;
	}

	/// <summary>
	/// Only argument 1 is read, and any extra arguments are ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-numeric value and the int cast truncates, so passing 3.7
		// yields (FMOD.MODE)3 and passing a table yields (FMOD.MODE)0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast performs no range check, so an int with no matching named member still comes
		// back as an FMOD.MODE value.
		FMOD.MODE o = (FMOD.MODE)arg0;
		// The converted value goes through the same ToLua.Push overload the getters use, since
		// both push an FMOD.MODE, so Lua receives it in the same form as a named constant.
		ToLua.Push(L, o);
		return 1;
	}
}
