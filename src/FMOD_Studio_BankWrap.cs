/*
 * Exposes FMOD.Studio.Bank handles to Lua: a New constructor from a raw pointer, query and
 * load/unload calls, user-data access, and the __eq and __tostring metamethods. Each method checks
 * the exact Lua argument count, type-checks the bank in slot 1, calls the Bank method of the same
 * name and pushes the FMOD.RESULT first, followed by any out values, so Lua receives them as
 * multiple returns. Out parameters still count as arguments, so Lua callers pass a placeholder for
 * each, and the placeholder is never read. Any C# exception is turned into a Lua error through
 * toluaL_exception.
 */
using System;
using LuaInterface;

public class FMOD_Studio_BankWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.Studio.Bank), typeof(object));
		L.RegFunction("getID", new LuaCSFunction(getID));
		L.RegFunction("getPath", new LuaCSFunction(getPath));
		L.RegFunction("unload", new LuaCSFunction(unload));
		L.RegFunction("loadSampleData", new LuaCSFunction(loadSampleData));
		L.RegFunction("unloadSampleData", new LuaCSFunction(unloadSampleData));
		L.RegFunction("getLoadingState", new LuaCSFunction(getLoadingState));
		L.RegFunction("getSampleLoadingState", new LuaCSFunction(getSampleLoadingState));
		L.RegFunction("getStringCount", new LuaCSFunction(getStringCount));
		L.RegFunction("getStringInfo", new LuaCSFunction(getStringInfo));
		L.RegFunction("getEventCount", new LuaCSFunction(getEventCount));
		L.RegFunction("getEventList", new LuaCSFunction(getEventList));
		L.RegFunction("getBusCount", new LuaCSFunction(getBusCount));
		L.RegFunction("getBusList", new LuaCSFunction(getBusList));
		L.RegFunction("getVCACount", new LuaCSFunction(getVCACount));
		L.RegFunction("getVCAList", new LuaCSFunction(getVCAList));
		L.RegFunction("getUserData", new LuaCSFunction(getUserData));
		L.RegFunction("setUserData", new LuaCSFunction(setUserData));
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_Studio_Bank));
		// With __eq registered, Lua's == on two banks runs op_Equality rather than comparing the
		// wrapper objects by identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFMOD_Studio_Bank(IntPtr L)
	{
		try
		{
			// New needs exactly one argument, and any other count raises the "invalid arguments"
			// error rather than building a handle.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// In the Lua API, lua_touserdata returns a null pointer when slot 1 is neither
				// full nor light userdata, so a number or string here yields a bank around
				// IntPtr.Zero.
				IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
				FMOD.Studio.Bank obj = new FMOD.Studio.Bank(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Studio.Bank.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getID(IntPtr L)
	{
		try
		{
			// Two arguments are required although only slot 1 is read, because slot 2 stands for
			// the out Guid. A call looks like local r, id = bank:getID(nil); the explicit nil
			// counts toward lua_gettop.
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			System.Guid arg0;
			FMOD.RESULT o = obj.getID(out arg0);
			ToLua.Push(L, o);
			// Guid is a value type, so it is pushed with PushValue after the result code.
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			System.String arg0 = null;
			FMOD.RESULT o = obj.getPath(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushstring(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int unload(IntPtr L)
	{
		try
		{
			// There is no out parameter, so the bank is the only argument counted.
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.RESULT o = obj.unload();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int loadSampleData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.RESULT o = obj.loadSampleData();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int unloadSampleData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.RESULT o = obj.unloadSampleData();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getLoadingState(IntPtr L)
	{
		try
		{
			// Slot 2 is a placeholder for the out LOADING_STATE, and Lua gets back the result code
			// and then the state.
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.Studio.LOADING_STATE arg0;
			FMOD.RESULT o = obj.getLoadingState(out arg0);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSampleLoadingState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.Studio.LOADING_STATE arg0;
			FMOD.RESULT o = obj.getSampleLoadingState(out arg0);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getStringCount(IntPtr L)
	{
		try
		{
			// The same two-slot rule applies to getEventCount, getBusCount and getVCACount: the
			// bank plus one placeholder, returning the result and then the count as an integer.
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			System.Int32 arg0;
			FMOD.RESULT o = obj.getStringCount(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getStringInfo(IntPtr L)
	{
		try
		{
			// Four slots are needed: the bank, the index in slot 2, and placeholders for the Guid
			// and string outs. For example, local r, id, path = bank:getStringInfo(0, nil, nil)
			// returns three values.
			ToLua.CheckArgsCount(L, 4);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			// The (int) cast truncates a fractional index, so 1.5 asks for entry 1; a non-number
			// raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Guid arg1;
			System.String arg2 = null;
			FMOD.RESULT o = obj.getStringInfo(arg0, out arg1, out arg2);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg1);
			LuaDLL.lua_pushstring(L, arg2);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEventCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			System.Int32 arg0;
			FMOD.RESULT o = obj.getEventCount(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getEventList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.Studio.EventDescription[] arg0 = null;
			FMOD.RESULT o = obj.getEventList(out arg0);
			ToLua.Push(L, o);
			// The whole array out value is pushed as one Lua value after the result code;
			// getBusList and getVCAList do the same.
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBusCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			System.Int32 arg0;
			FMOD.RESULT o = obj.getBusCount(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBusList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.Studio.Bus[] arg0 = null;
			FMOD.RESULT o = obj.getBusList(out arg0);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getVCACount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			System.Int32 arg0;
			FMOD.RESULT o = obj.getVCACount(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getVCAList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			FMOD.Studio.VCA[] arg0 = null;
			FMOD.RESULT o = obj.getVCAList(out arg0);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			IntPtr arg0;
			FMOD.RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			// The stored user data goes back to Lua as a raw light-userdata pointer, not as a
			// wrapped object.
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.Bank obj = (FMOD.Studio.Bank)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.Bank));
			// Only userdata or light userdata in slot 2 carry a pointer through, and any other
			// value stores a null pointer. A light userdata from getUserData round-trips
			// unchanged.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT o = obj.setUserData(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, unlike CheckObject, so an operand that is not a
			// HandleBase fails at the cast and is reported through the catch.
			FMOD.Studio.HandleBase arg0 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 1);
			FMOD.Studio.HandleBase arg1 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 2);
			// == resolves on the static type HandleBase, so whatever equality HandleBase defines
			// decides the result, not anything specific to Bank.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// When slot 1 holds no object this pushes nil instead of raising an error.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}
}
