using System;
using LuaInterface;

/// <summary>
/// Static library LogicDriverCSWrap: each call names the LogicDriver by the string in slot 1; an
/// unknown name does nothing and returns nil.
/// </summary>
public class LogicDriverCSWrapWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("LogicDriverCSWrap");
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("Uninit", new LuaCSFunction(Uninit));
		L.RegFunction("DoFile", new LuaCSFunction(DoFile));
		L.RegFunction("CallFunction", new LuaCSFunction(CallFunction));
		L.RegFunction("LuaGC", new LuaCSFunction(LuaGC));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LogicDriverCSWrap.Init(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Uninit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LogicDriverCSWrap.Uninit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The results come back as one object[] userdata (indexable, with #), or nil.
			object[] o = LogicDriverCSWrap.DoFile(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallFunction(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// params object[]: every value after the function name, converted as ToVarObject does
			// (numbers as double, tables and functions as LuaTable and LuaFunction).
			object[] arg2 = new object[Math.Max(count - 2, 0)];

			for (int i = 0; i < arg2.Length; i++)
			{
				arg2[i] = ToLua.ToVarObject(L, i + 3);
			}

			object[] o = LogicDriverCSWrap.CallFunction(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaGC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LogicDriverCSWrap.LuaGC(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
