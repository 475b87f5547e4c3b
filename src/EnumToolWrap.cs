/*
 * Registers three functions in a global EnumTool table, called with a dot and no self. Each one
 * checks that it got exactly one argument.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the static EnumTool, registered as a library table: LangUtil.Langue to and from its
/// name (the generic overloads are not bound).
/// </summary>
public class EnumToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("EnumTool");
		L.RegFunction("EnumtoString", EnumtoString);
		L.RegFunction("StringtoEnum", StringtoEnum);
		L.RegFunction("CheckLangnameValid", CheckLangnameValid);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnumtoString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold a LangUtil.Langue, such as one returned by StringtoEnum;
			// CheckObject raises a Lua error otherwise.
			LangUtil.Langue arg0 = (LangUtil.Langue)ToLua.CheckObject(L, 1, typeof(LangUtil.Langue));
			string o = EnumTool.EnumtoString(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StringtoEnum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LangUtil.Langue o = EnumTool.StringtoEnum(arg0);
			// Push sends the Langue to Lua as a value of that enum type, so it can be handed
			// straight back to EnumtoString.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckLangnameValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Returns a plain boolean for the name in slot 1.
			bool o = EnumTool.CheckLangnameValid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
