/*
 * Exposes five functions to Lua as a static library that forwards to PumpsLowCSWrap. Init and
 * Uninit take no arguments, while RunOnMain, RunOnThread and RunOnThreadWithProgresss each turn
 * their Lua arguments into VoidDelegate values and pass them on. Every entry point follows the
 * tolua calling convention: it checks the exact argument count, returns how many values it left on
 * the Lua stack, and turns any C# exception into a Lua error through toluaL_exception. Register
 * must run on a LuaState before Lua code can call these names.
 */
using System;
using LuaInterface;

public class PumpsLowCSWrapWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs opens a table named PumpsLowCSWrap, and each RegFunction before
		// EndStaticLibs is placed in that table, so the closing call must come after the last
		// registration.
		L.BeginStaticLibs("PumpsLowCSWrap");
		L.RegFunction("Init", new LuaCSFunction(PumpsLowCSWrapWrap.Init));
		L.RegFunction("Uninit", new LuaCSFunction(PumpsLowCSWrapWrap.Uninit));
		L.RegFunction("RunOnMain", new LuaCSFunction(PumpsLowCSWrapWrap.RunOnMain));
		L.RegFunction("RunOnThread", new LuaCSFunction(PumpsLowCSWrapWrap.RunOnThread));
		L.RegFunction("RunOnThreadWithProgresss", new LuaCSFunction(PumpsLowCSWrapWrap.RunOnThreadWithProgresss));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// Passing any argument makes the call fail with a Lua error; extra arguments are not
			// silently ignored.
			ToLua.CheckArgsCount(L, 0);
			bool b = PumpsLowCSWrap.Init();
			LuaDLL.lua_pushboolean(L, b);
			// One result, the boolean from Init, is left on the stack for the Lua caller.
			result = 1;
		}
		catch (Exception e)
		{
			// The exception is raised as a Lua error, and the value toluaL_exception returns is
			// what this callback hands back to Lua.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Uninit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PumpsLowCSWrap.Uninit();
			// Zero results, so Lua sees no return value from Uninit.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RunOnMain(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required, and both must be convertible to VoidDelegate.
			ToLua.CheckArgsCount(L, 2);
			VoidDelegate fun;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			// A plain Lua function is wrapped into a VoidDelegate by DelegateFactory; any other
			// value must already be a VoidDelegate object, or CheckObject raises a Lua error.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				fun = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				fun = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate);
			}
			VoidDelegate postFunction;
			LuaTypes luaTypes2 = LuaDLL.lua_type(L, 2);
			if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
			{
				postFunction = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				postFunction = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func2) as VoidDelegate);
			}
			PumpsLowCSWrap.RunOnMain(fun, postFunction);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RunOnThread(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VoidDelegate fun;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				fun = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				fun = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate);
			}
			VoidDelegate postFunction;
			LuaTypes luaTypes2 = LuaDLL.lua_type(L, 2);
			if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
			{
				postFunction = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				postFunction = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func2) as VoidDelegate);
			}
			PumpsLowCSWrap.RunOnThread(fun, postFunction);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RunOnThreadWithProgresss(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are required, converted in stack order 1, 2, 3 into fun,
			// postFunction and mainThreadPostFunction, each by the same function-or-delegate rule.
			ToLua.CheckArgsCount(L, 3);
			VoidDelegate fun;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				fun = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				fun = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate);
			}
			VoidDelegate postFunction;
			LuaTypes luaTypes2 = LuaDLL.lua_type(L, 2);
			if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
			{
				postFunction = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				postFunction = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func2) as VoidDelegate);
			}
			VoidDelegate mainThreadPostFunction;
			LuaTypes luaTypes3 = LuaDLL.lua_type(L, 3);
			if (luaTypes3 != LuaTypes.LUA_TFUNCTION)
			{
				mainThreadPostFunction = (VoidDelegate)ToLua.CheckObject(L, 3, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func3 = ToLua.ToLuaFunction(L, 3);
				mainThreadPostFunction = (DelegateFactory.CreateDelegate(typeof(VoidDelegate), func3) as VoidDelegate);
			}
			PumpsLowCSWrap.RunOnThreadWithProgresss(fun, postFunction, mainThreadPostFunction);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
