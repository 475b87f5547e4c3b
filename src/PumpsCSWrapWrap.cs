/*
 * Publishes PumpsCSWrap's static methods to Lua as a PumpsCSWrap library table with no instance
 * involved. Init, Uninit, Run, GetCount and Stop each take a string at stack index 1 and pass it
 * through unchanged as their first argument. Each binding checks its exact argument count,
 * converts the remaining arguments, pushes any result and turns C# exceptions into Lua errors.
 */
using System;
using System.Collections;
using LuaInterface;

public class PumpsCSWrapWrap
{
	public PumpsCSWrapWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("PumpsCSWrap");
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("Uninit", new LuaCSFunction(Uninit));
		L.RegFunction("Run", new LuaCSFunction(Run));
		L.RegFunction("GetCount", new LuaCSFunction(GetCount));
		L.RegFunction("Stop", new LuaCSFunction(Stop));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = PumpsCSWrap.Init(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Uninit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			PumpsCSWrap.Uninit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Run(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			// The IEnumerator goes through CheckObject with no conversion. Unlike the callback at
			// index 3, a Lua function is not accepted here.
			IEnumerator arg1 = (IEnumerator)ToLua.CheckObject(L, 2, typeof(IEnumerator));
			VoidDelegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			// A Lua function is wrapped into a VoidDelegate by DelegateFactory. Any other value
			// must pass CheckObject as a VoidDelegate.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (VoidDelegate)ToLua.CheckObject(L, 3, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			int o = PumpsCSWrap.Run(arg0, arg1, arg2);
			// Run's int result is pushed as a Lua integer, so the script receives it as a single
			// return value.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			int o = PumpsCSWrap.GetCount(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument must be a number. The cast truncates, so 3.0 and 3.7 both pass 3
			// to Stop.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			PumpsCSWrap.Stop(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
