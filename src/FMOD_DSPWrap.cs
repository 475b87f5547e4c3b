/*
 * Exposes FMOD.DSP to Lua scripts through ToLua. Register builds a Lua class for the type, with
 * FMOD.HandleBase as its base, and binds each name to a static callback. Each callback reads its
 * arguments off the Lua stack behind the state pointer it receives, calls the matching DSP member,
 * and pushes results back. For instance calls, slot 1 holds the DSP object. For wrapped DSP calls,
 * the FMOD.RESULT code is pushed first, then any out values in parameter order. The returned
 * integer tells Lua how many values were pushed, and every callback except Lua_ToString turns a C#
 * exception into a Lua error.
 */
using System;
using LuaInterface;

public class FMOD_DSPWrap
{
	/// <summary>
	/// BeginClass opens the class table for FMOD.DSP and EndClass closes it, so every RegFunction
	/// call must sit between the two to land on this class. Each string is the name Lua code uses,
	/// which is why the names keep the casing of the DSP members.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.DSP), typeof(FMOD.HandleBase), null);
		L.RegFunction("release", new LuaCSFunction(release));
		L.RegFunction("getSystemObject", new LuaCSFunction(getSystemObject));
		L.RegFunction("addInput", new LuaCSFunction(addInput));
		L.RegFunction("disconnectFrom", new LuaCSFunction(disconnectFrom));
		L.RegFunction("disconnectAll", new LuaCSFunction(disconnectAll));
		L.RegFunction("getNumInputs", new LuaCSFunction(getNumInputs));
		L.RegFunction("getNumOutputs", new LuaCSFunction(getNumOutputs));
		L.RegFunction("getInput", new LuaCSFunction(getInput));
		L.RegFunction("getOutput", new LuaCSFunction(getOutput));
		L.RegFunction("setActive", new LuaCSFunction(setActive));
		L.RegFunction("getActive", new LuaCSFunction(getActive));
		L.RegFunction("setBypass", new LuaCSFunction(setBypass));
		L.RegFunction("getBypass", new LuaCSFunction(getBypass));
		L.RegFunction("setWetDryMix", new LuaCSFunction(setWetDryMix));
		L.RegFunction("getWetDryMix", new LuaCSFunction(getWetDryMix));
		L.RegFunction("setChannelFormat", new LuaCSFunction(setChannelFormat));
		L.RegFunction("getChannelFormat", new LuaCSFunction(getChannelFormat));
		L.RegFunction("getOutputChannelFormat", new LuaCSFunction(getOutputChannelFormat));
		L.RegFunction("reset", new LuaCSFunction(reset));
		L.RegFunction("setParameterFloat", new LuaCSFunction(setParameterFloat));
		L.RegFunction("setParameterInt", new LuaCSFunction(setParameterInt));
		L.RegFunction("setParameterBool", new LuaCSFunction(setParameterBool));
		L.RegFunction("setParameterData", new LuaCSFunction(setParameterData));
		L.RegFunction("getParameterFloat", new LuaCSFunction(getParameterFloat));
		L.RegFunction("getParameterInt", new LuaCSFunction(getParameterInt));
		L.RegFunction("getParameterBool", new LuaCSFunction(getParameterBool));
		L.RegFunction("getParameterData", new LuaCSFunction(getParameterData));
		L.RegFunction("getNumParameters", new LuaCSFunction(getNumParameters));
		L.RegFunction("getParameterInfo", new LuaCSFunction(getParameterInfo));
		L.RegFunction("getDataParameterIndex", new LuaCSFunction(getDataParameterIndex));
		L.RegFunction("showConfigDialog", new LuaCSFunction(showConfigDialog));
		L.RegFunction("getInfo", new LuaCSFunction(getInfo));
		L.RegFunction("getType", new LuaCSFunction(getType));
		L.RegFunction("getIdle", new LuaCSFunction(getIdle));
		L.RegFunction("setUserData", new LuaCSFunction(setUserData));
		L.RegFunction("getUserData", new LuaCSFunction(getUserData));
		L.RegFunction("setMeteringEnabled", new LuaCSFunction(setMeteringEnabled));
		L.RegFunction("getMeteringEnabled", new LuaCSFunction(getMeteringEnabled));
		L.RegFunction("getMeteringInfo", new LuaCSFunction(getMeteringInfo));
		// These three are bound as class functions even though they take a raw handle in slot 1
		// instead of a checked DSP object.
		L.RegFunction("FMOD5_DSP_SetMeteringEnabled", new LuaCSFunction(FMOD5_DSP_SetMeteringEnabled));
		L.RegFunction("FMOD5_DSP_GetMeteringEnabled", new LuaCSFunction(FMOD5_DSP_GetMeteringEnabled));
		L.RegFunction("FMOD5_DSP_GetMeteringInfo", new LuaCSFunction(FMOD5_DSP_GetMeteringInfo));
		// Lua code constructs through FMOD.DSP.New, which maps to the constructor wrapper below.
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_DSP));
		// The __eq and __tostring metamethods let Lua compare two handles with == and print them.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua invoke this static method as a callback; every callback in the
	/// class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFMOD_DSP(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument is accepted, so FMOD.DSP.New(h) builds a wrapper, while New()
			// or New(h, x) raises a Lua error.
			if (count == 1)
			{
				// lua_touserdata yields the pointer of a full or light userdata and a zero pointer
				// for any other value, so passing a number or nil builds a DSP over a zero handle.
				IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
				FMOD.DSP obj = new FMOD.DSP(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises the message as a Lua error; its return value is handed back
				// only to satisfy the signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.DSP.New");
			}
		}
		catch(Exception e)
		{
			// Any C# exception from the body becomes a Lua error here instead of unwinding into
			// native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int release(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises unless exactly one value (the DSP itself) is on the stack.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not an FMOD.DSP, so the call never runs
			// on a wrong type.
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.RESULT o = obj.release();
			// Only the result code goes back, so the 1 returned below matches the single push.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getSystemObject(IntPtr L)
	{
		try
		{
			// The count includes slot 2 for the out parameter, but slot 2 is never read, so a
			// caller writes dsp:getSystemObject(nil) to reach a count of 2.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.System a2;
			FMOD.RESULT o = obj.getSystemObject(out a2);
			ToLua.Push(L, o);
			// The owning System is pushed as an object after the result code, giving Lua two
			// return values.
			ToLua.PushObject(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int addInput(IntPtr L)
	{
		try
		{
			// Four values are required: self, the input DSP in slot 2, an unread placeholder in
			// slot 3 for the out connection, and the connection type in slot 4.
			ToLua.CheckArgsCount(L, 4);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.DSP a2 = (FMOD.DSP)ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
			FMOD.DSPConnection a3;
			// The boxed enum from slot 4 is unboxed as int before being cast to
			// DSPCONNECTION_TYPE.
			FMOD.DSPCONNECTION_TYPE a4 = (FMOD.DSPCONNECTION_TYPE)(int)ToLua.CheckObject(L, 4, typeof(FMOD.DSPCONNECTION_TYPE));
			FMOD.RESULT o = obj.addInput(a2, out a3, a4);
			ToLua.Push(L, o);
			// The new connection comes back as the second Lua value, after the result code.
			ToLua.PushObject(L, a3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int disconnectFrom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.DSP a2 = (FMOD.DSP)ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
			// Slot 3 must hold an existing DSPConnection object; CheckObject raises otherwise.
			FMOD.DSPConnection a3 = (FMOD.DSPConnection)ToLua.CheckObject(L, 3, typeof(FMOD.DSPConnection));
			FMOD.RESULT o = obj.disconnectFrom(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int disconnectAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Both flags are read as booleans from slots 2 and 3 and passed in the same order.
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			bool a3 = LuaDLL.luaL_checkboolean(L, 3);
			FMOD.RESULT o = obj.disconnectAll(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getNumInputs(IntPtr L)
	{
		try
		{
			// Slot 2 is only a placeholder for the out count and is never read.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			System.Int32 a2;
			FMOD.RESULT o = obj.getNumInputs(out a2);
			ToLua.Push(L, o);
			// The count is pushed as a Lua integer after the result code.
			LuaDLL.lua_pushinteger(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getNumOutputs(IntPtr L)
	{
		try
		{
			// As with getNumInputs, slot 2 is a placeholder that only satisfies the count of 2.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			System.Int32 a2;
			FMOD.RESULT o = obj.getNumOutputs(out a2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getInput(IntPtr L)
	{
		try
		{
			// Four values are required, but only slots 1 and 2 are read; slots 3 and 4 stand in
			// for the two out values.
			ToLua.CheckArgsCount(L, 4);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// The Lua number is cast to int, which truncates toward zero, so an index of 1.9
			// becomes 1.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.DSP a3;
			FMOD.DSPConnection a4;
			FMOD.RESULT o = obj.getInput(a2, out a3, out a4);
			ToLua.Push(L, o);
			ToLua.PushObject(L, a3);
			ToLua.PushObject(L, a4);
			// Three values return: the result code, the connected DSP and the connection between
			// them.
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getOutput(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// The index is truncated the same way as in getInput.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.DSP a3;
			FMOD.DSPConnection a4;
			FMOD.RESULT o = obj.getOutput(a2, out a3, out a4);
			ToLua.Push(L, o);
			ToLua.PushObject(L, a3);
			ToLua.PushObject(L, a4);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setActive(IntPtr L)
	{
		try
		{
			// Self and one boolean make up the required two values.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT o = obj.setActive(a2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getActive(IntPtr L)
	{
		try
		{
			// Slot 2 is a placeholder for the out flag and is never read.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			System.Boolean a2;
			FMOD.RESULT o = obj.getActive(out a2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setBypass(IntPtr L)
	{
		try
		{
			// Self and one boolean are required, read from slots 1 and 2.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT o = obj.setBypass(a2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getBypass(IntPtr L)
	{
		try
		{
			// Slot 2 only pads the count to 2; the flag comes back as the second value.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			System.Boolean a2;
			FMOD.RESULT o = obj.getBypass(out a2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setWetDryMix(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Lua numbers are doubles, and the casts narrow both mix values to float before the
			// call.
			float a2 = (float)LuaDLL.luaL_checknumber(L, 2);
			float a3 = (float)LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT o = obj.setWetDryMix(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getWetDryMix(IntPtr L)
	{
		try
		{
			// Slots 2 and 3 are counted but unread; the two floats come back after the result
			// code.
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			float a2;
			float a3;
			FMOD.RESULT o = obj.getWetDryMix(out a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, a2);
			LuaDLL.lua_pushnumber(L, a3);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setChannelFormat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// The enum arrives boxed and is unboxed through uint before the cast to CHANNELMASK.
			FMOD.CHANNELMASK a2 = (FMOD.CHANNELMASK)(uint)ToLua.CheckObject(L, 2, typeof(FMOD.CHANNELMASK));
			int a3 = (int)LuaDLL.luaL_checknumber(L, 3);
			// The speaker mode enum is unboxed through int, matching how the connection type is
			// read above.
			FMOD.SPEAKERMODE a4 = (FMOD.SPEAKERMODE)(int)ToLua.CheckObject(L, 4, typeof(FMOD.SPEAKERMODE));
			FMOD.RESULT o = obj.setChannelFormat(a2, a3, a4);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getChannelFormat(IntPtr L)
	{
		try
		{
			// Only slot 1 is read; slots 2 to 4 pad the count for the three out values.
			ToLua.CheckArgsCount(L, 4);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.CHANNELMASK a2;
			int a3;
			FMOD.SPEAKERMODE a4;
			FMOD.RESULT o = obj.getChannelFormat(out a2, out a3, out a4);
			ToLua.Push(L, o);
			// The mask and speaker mode are pushed through ToLua.Push as enum values, while the
			// channel count goes out as a plain integer.
			ToLua.Push(L, a2);
			LuaDLL.lua_pushinteger(L, a3);
			ToLua.Push(L, a4);
			return 4;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getOutputChannelFormat(IntPtr L)
	{
		try
		{
			// Seven values are required: slots 2 to 4 carry the input format and slots 5 to 7 are
			// unread placeholders for the output format.
			ToLua.CheckArgsCount(L, 7);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.CHANNELMASK a2 = (FMOD.CHANNELMASK)(uint)ToLua.CheckObject(L, 2, typeof(FMOD.CHANNELMASK));
			int a3 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.SPEAKERMODE a4 = (FMOD.SPEAKERMODE)(int)ToLua.CheckObject(L, 4, typeof(FMOD.SPEAKERMODE));
			FMOD.CHANNELMASK a5;
			int a6;
			FMOD.SPEAKERMODE a7;
			FMOD.RESULT o = obj.getOutputChannelFormat(a2, a3, a4, out a5, out a6, out a7);
			ToLua.Push(L, o);
			ToLua.Push(L, a5);
			LuaDLL.lua_pushinteger(L, a6);
			ToLua.Push(L, a7);
			// The result code plus the three output format values make four, even though seven
			// arguments came in.
			return 4;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int reset(IntPtr L)
	{
		try
		{
			// Self is the only argument, and only the result code returns.
			ToLua.CheckArgsCount(L, 1);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.RESULT o = obj.reset();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setParameterFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// The parameter index is truncated to int, and the value is narrowed from double to
			// float.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			float a3 = (float)LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT o = obj.setParameterFloat(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setParameterInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Both the index and the value are truncated toward zero, so a value of -2.5 becomes
			// -2.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			int a3 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT o = obj.setParameterInt(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setParameterBool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// The index comes from slot 2 and the flag from slot 3.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool a3 = LuaDLL.luaL_checkboolean(L, 3);
			FMOD.RESULT o = obj.setParameterBool(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setParameterData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The payload in slot 3 is converted to a byte array by ToLua before the call.
			byte[] a3 = ToLua.CheckByteBuffer(L, 3);
			FMOD.RESULT o = obj.setParameterData(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getParameterFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Slot 3 is counted but not read; the float value is the second return.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			float a3;
			FMOD.RESULT o = obj.getParameterFloat(a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, a3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getParameterInt(IntPtr L)
	{
		try
		{
			// Slot 3 only pads the count to 3; the value returns as a Lua integer.
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			int a3;
			FMOD.RESULT o = obj.getParameterInt(a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, a3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getParameterBool(IntPtr L)
	{
		try
		{
			// The index is the only input besides self; slot 3 stands in for the out flag.
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool a3;
			FMOD.RESULT o = obj.getParameterBool(a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, a3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getParameterData(IntPtr L)
	{
		try
		{
			// Slots 3 and 4 are unread placeholders; the data pointer and its length come back
			// instead.
			ToLua.CheckArgsCount(L, 4);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			IntPtr a3;
			uint a4;
			FMOD.RESULT o = obj.getParameterData(a2, out a3, out a4);
			ToLua.Push(L, o);
			// The data pointer goes to Lua as light userdata, so scripts receive an address rather
			// than a copy of the bytes.
			LuaDLL.lua_pushlightuserdata(L, a3);
			// The unsigned length is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, a4);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getNumParameters(IntPtr L)
	{
		try
		{
			// Slot 2 pads the count for the out parameter count.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			int a2;
			FMOD.RESULT o = obj.getNumParameters(out a2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getParameterInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.DSP_PARAMETER_DESC a3;
			FMOD.RESULT o = obj.getParameterInfo(a2, out a3);
			ToLua.Push(L, o);
			// The descriptor is pushed as a value through PushValue, after the result code.
			ToLua.PushValue(L, a3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getDataParameterIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// The index read from slot 2 is truncated like the other parameter indices.
			int a2 = (int)LuaDLL.luaL_checknumber(L, 2);
			int a3;
			FMOD.RESULT o = obj.getDataParameterIndex(a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, a3);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int showConfigDialog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Slot 2 is read as a userdata pointer, which is zero for any non-userdata value; slot
			// 3 supplies the show flag.
			IntPtr a2 = LuaDLL.lua_touserdata(L, 2);
			bool a3 = LuaDLL.luaL_checkboolean(L, 3);
			FMOD.RESULT o = obj.showConfigDialog(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getInfo(IntPtr L)
	{
		try
		{
			// Six values are required: self, a StringBuilder in slot 2 that the call writes the
			// name into, and four unread placeholders in slots 3 to 6.
			ToLua.CheckArgsCount(L, 6);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			System.Text.StringBuilder a2 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
			uint a3;
			int a4;
			int a5;
			int a6;
			FMOD.RESULT o = obj.getInfo(a2, out a3, out a4, out a5, out a6);
			ToLua.Push(L, o);
			// The unsigned value is pushed as a number, and the three ints follow as integers, for
			// five return values in all.
			LuaDLL.lua_pushnumber(L, a3);
			LuaDLL.lua_pushinteger(L, a4);
			LuaDLL.lua_pushinteger(L, a5);
			LuaDLL.lua_pushinteger(L, a6);
			return 5;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getType(IntPtr L)
	{
		try
		{
			// Slot 2 stands in for the out type and is never read.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			FMOD.DSP_TYPE a2;
			FMOD.RESULT o = obj.getType(out a2);
			ToLua.Push(L, o);
			// The DSP type goes back as an enum value through ToLua.Push.
			ToLua.Push(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getIdle(IntPtr L)
	{
		try
		{
			// Slot 2 pads the count; the idle flag is the second return value.
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			System.Boolean a2;
			FMOD.RESULT o = obj.getIdle(out a2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Slot 2 is read as a userdata pointer, so a table, number or string stores a zero
			// pointer.
			IntPtr a2 = LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT o = obj.setUserData(a2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			IntPtr a2;
			FMOD.RESULT o = obj.getUserData(out a2);
			ToLua.Push(L, o);
			// The stored pointer returns as light userdata, matching what setUserData accepts.
			LuaDLL.lua_pushlightuserdata(L, a2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setMeteringEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Two booleans are read from slots 2 and 3 and passed in the same order.
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			bool a3 = LuaDLL.luaL_checkboolean(L, 3);
			FMOD.RESULT o = obj.setMeteringEnabled(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getMeteringEnabled(IntPtr L)
	{
		try
		{
			// Slots 2 and 3 are placeholders; the two flags come back after the result code.
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			bool a2;
			bool a3;
			FMOD.RESULT o = obj.getMeteringEnabled(out a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, a2);
			LuaDLL.lua_pushboolean(L, a3);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getMeteringInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.DSP obj = (FMOD.DSP)ToLua.CheckObject(L, 1, typeof(FMOD.DSP));
			// Both metering info objects must already exist in Lua, since CheckObject raises on
			// anything else; only the result code is returned.
			FMOD.DSP_METERING_INFO a2 = (FMOD.DSP_METERING_INFO)ToLua.CheckObject(L, 2, typeof(FMOD.DSP_METERING_INFO));
			FMOD.DSP_METERING_INFO a3 = (FMOD.DSP_METERING_INFO)ToLua.CheckObject(L, 3, typeof(FMOD.DSP_METERING_INFO));
			FMOD.RESULT o = obj.getMeteringInfo(a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FMOD5_DSP_SetMeteringEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// The handle is read as a raw pointer with no type check, so any non-userdata value
			// becomes a zero pointer.
			IntPtr a1 = LuaDLL.lua_touserdata(L, 1);
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			bool a3 = LuaDLL.luaL_checkboolean(L, 3);
			FMOD.RESULT o = FMOD.DSP.FMOD5_DSP_SetMeteringEnabled(a1, a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FMOD5_DSP_GetMeteringEnabled(IntPtr L)
	{
		try
		{
			// Slots 2 and 3 pad the count to 3; the two flags return after the result code.
			ToLua.CheckArgsCount(L, 3);
			IntPtr a1 = LuaDLL.lua_touserdata(L, 1);
			bool a2;
			bool a3;
			FMOD.RESULT o = FMOD.DSP.FMOD5_DSP_GetMeteringEnabled(a1, out a2, out a3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, a2);
			LuaDLL.lua_pushboolean(L, a3);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FMOD5_DSP_GetMeteringInfo(IntPtr L)
	{
		try
		{
			// Three values are required, but only the raw handle in slot 1 is read.
			ToLua.CheckArgsCount(L, 3);
			IntPtr a1 = LuaDLL.lua_touserdata(L, 1);
			FMOD.DSP_METERING_INFO a2 = null;
			FMOD.DSP_METERING_INFO a3 = null;
			FMOD.RESULT o = FMOD.DSP.FMOD5_DSP_GetMeteringInfo(a1, a2, a3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check, so a value that is not a HandleBase raises an
			// invalid cast, which the catch below turns into a Lua error.
			FMOD.HandleBase a1 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
			FMOD.HandleBase a2 = (FMOD.HandleBase)ToLua.ToObject(L, 2);
			// Equality follows the == operator as it resolves for HandleBase, not Lua identity of
			// the two userdata.
			bool o = a1 == a2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// No try block guards this callback; an object in slot 1 yields its ToString text, and nil
		// or a non-object yields nil.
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
