/*
 * Binds FMOD.DSPConnection into Lua as a class deriving from FMOD.HandleBase. Each instance
 * callback checks the argument count, reads the connection from stack slot 1 and calls the
 * matching method. It then pushes the FMOD.RESULT first and any out values after it, and returns
 * how many values it pushed. Any C# exception is caught and handed to toluaL_exception, which
 * turns it into a Lua error instead of letting it leave the callback.
 */
using System;
using LuaInterface;

public class FMOD_DSPConnectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.DSPConnection), typeof(FMOD.HandleBase));
		L.RegFunction("getInput", new LuaCSFunction(getInput));
		L.RegFunction("getOutput", new LuaCSFunction(getOutput));
		L.RegFunction("setMix", new LuaCSFunction(setMix));
		L.RegFunction("getMix", new LuaCSFunction(getMix));
		L.RegFunction("setMixMatrix", new LuaCSFunction(setMixMatrix));
		L.RegFunction("getMixMatrix", new LuaCSFunction(getMixMatrix));
		L.RegFunction("getType", new LuaCSFunction(getType));
		L.RegFunction("setUserData", new LuaCSFunction(setUserData));
		L.RegFunction("getUserData", new LuaCSFunction(getUserData));
		// Lua's New maps to the DSPConnection constructor, which takes a raw pointer.
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_DSPConnection));
		// Registering __eq makes Lua's == operator on two connections run op_Equality.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_DSPConnection(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only exactly one argument is accepted. lua_touserdata gives the pointer held by a
			// full or light userdata, and a null pointer for any other Lua type.
			if (count == 1)
			{
				IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
				FMOD.DSPConnection obj = new FMOD.DSPConnection(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.DSPConnection.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInput(IntPtr L)
	{
		try
		{
			// Two arguments are required, but only slot 1 is read. The Lua caller passes a
			// placeholder in slot 2 for the out value, which comes back as the second return
			// value.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			FMOD.DSP arg0;
			FMOD.RESULT o = obj.getInput(out arg0);
			ToLua.Push(L, o);
			// The out DSP is pushed as an object, so Lua receives it after the result code.
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getOutput(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			FMOD.DSP arg0;
			FMOD.RESULT o = obj.getOutput(out arg0);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMix(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The double is
			// narrowed to float before it is passed to setMix.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setMix(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMix(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			float arg0;
			FMOD.RESULT o = obj.getMix(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMixMatrix(IntPtr L)
	{
		try
		{
			// The call takes the connection, a Lua array of floats and three integers, and passes
			// them to setMixMatrix in that same order. A fractional number such as 2.9 is
			// truncated to 2 by the int cast.
			ToLua.CheckArgsCount(L, 5);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			FMOD.RESULT o = obj.setMixMatrix(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMixMatrix(IntPtr L)
	{
		try
		{
			// The call needs five arguments. Slots 3 and 4 are never read because they stand in
			// for the two out integers. Slot 5 is passed to the method as an input.
			ToLua.CheckArgsCount(L, 5);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
			int arg1;
			int arg2;
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			FMOD.RESULT o = obj.getMixMatrix(arg0, out arg1, out arg2, arg3);
			ToLua.Push(L, o);
			// The two out integers follow the result code, so Lua receives three values in total.
			LuaDLL.lua_pushinteger(L, arg1);
			LuaDLL.lua_pushinteger(L, arg2);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			FMOD.DSPCONNECTION_TYPE arg0;
			FMOD.RESULT o = obj.getType(out arg0);
			ToLua.Push(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			// A non-userdata value in slot 2 yields a null pointer here rather than an error.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT o = obj.setUserData(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSPConnection obj = (FMOD.DSPConnection)ToLua.CheckObject(L, 1, typeof(FMOD.DSPConnection));
			IntPtr arg0;
			FMOD.RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			// The stored pointer returns to Lua as a light userdata, an opaque raw address.
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check. A value that is not a HandleBase makes the cast
			// throw, and the catch below turns that into a Lua error.
			FMOD.HandleBase arg0 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
			FMOD.HandleBase arg1 = (FMOD.HandleBase)ToLua.ToObject(L, 2);
			// The comparison uses whatever == operator HandleBase defines.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Unlike the other callbacks, this one has no try/catch, and a null object pushes nil
		// instead of a string.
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
