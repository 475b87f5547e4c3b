/*
 * Exposes FMOD.ChannelControl to Lua through the tolua runtime. Register opens a Lua class for
 * ChannelControl with HandleBase as its base, and binds each script-facing name to one static
 * callback below. Every callback follows the same path: check the argument count, read the
 * ChannelControl from stack slot 1, convert the other Lua values to C# types, and call the
 * matching FMOD method. It then pushes the FMOD.RESULT first and any output values after it, and
 * returns how many values it pushed. Exceptions go to toluaL_exception, except in Lua_ToString,
 * which has no try block. The callbacks keep no state of their own and work only on the Lua stack
 * they receive.
 */
using System;

public class FMOD_ChannelControlWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass has to run before every RegFunction call and EndClass after the last one,
		// because each registration is attached to the class that is open at that moment.
		// HandleBase is passed as the base type of the Lua-side class.
		L.BeginClass(typeof(FMOD.ChannelControl), typeof(FMOD.HandleBase), null);
		// The string literal is the name Lua scripts call, and the delegate is what runs. Renaming
		// a string changes the scripting API even when the C# method keeps its name, and pointing
		// two names at one callback would give both the same behaviour.
		L.RegFunction("getSystemObject", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getSystemObject));
		L.RegFunction("stop", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.stop));
		L.RegFunction("setPaused", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setPaused));
		L.RegFunction("getPaused", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getPaused));
		L.RegFunction("setVolume", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setVolume));
		L.RegFunction("getVolume", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getVolume));
		L.RegFunction("setVolumeRamp", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setVolumeRamp));
		L.RegFunction("getVolumeRamp", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getVolumeRamp));
		L.RegFunction("getAudibility", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getAudibility));
		L.RegFunction("setPitch", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setPitch));
		L.RegFunction("getPitch", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getPitch));
		L.RegFunction("setMute", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setMute));
		L.RegFunction("getMute", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getMute));
		L.RegFunction("setReverbProperties", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setReverbProperties));
		L.RegFunction("getReverbProperties", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getReverbProperties));
		L.RegFunction("setLowPassGain", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setLowPassGain));
		L.RegFunction("getLowPassGain", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getLowPassGain));
		L.RegFunction("setMode", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setMode));
		L.RegFunction("getMode", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getMode));
		L.RegFunction("setCallback", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setCallback));
		L.RegFunction("isPlaying", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.isPlaying));
		L.RegFunction("setPan", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setPan));
		L.RegFunction("setMixLevelsOutput", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setMixLevelsOutput));
		L.RegFunction("setMixLevelsInput", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setMixLevelsInput));
		L.RegFunction("setMixMatrix", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setMixMatrix));
		L.RegFunction("getMixMatrix", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getMixMatrix));
		L.RegFunction("getDSPClock", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getDSPClock));
		L.RegFunction("setDelay", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setDelay));
		L.RegFunction("getDelay", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getDelay));
		L.RegFunction("addFadePoint", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.addFadePoint));
		L.RegFunction("setFadePointRamp", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setFadePointRamp));
		L.RegFunction("removeFadePoints", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.removeFadePoints));
		L.RegFunction("getFadePoints", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getFadePoints));
		L.RegFunction("getDSP", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getDSP));
		L.RegFunction("addDSP", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.addDSP));
		L.RegFunction("removeDSP", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.removeDSP));
		L.RegFunction("getNumDSPs", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getNumDSPs));
		L.RegFunction("setDSPIndex", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setDSPIndex));
		L.RegFunction("getDSPIndex", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getDSPIndex));
		L.RegFunction("overridePanDSP", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.overridePanDSP));
		L.RegFunction("set3DAttributes", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DAttributes));
		L.RegFunction("get3DAttributes", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DAttributes));
		L.RegFunction("set3DMinMaxDistance", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DMinMaxDistance));
		L.RegFunction("get3DMinMaxDistance", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DMinMaxDistance));
		L.RegFunction("set3DConeSettings", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DConeSettings));
		L.RegFunction("get3DConeSettings", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DConeSettings));
		L.RegFunction("set3DConeOrientation", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DConeOrientation));
		L.RegFunction("get3DConeOrientation", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DConeOrientation));
		L.RegFunction("set3DCustomRolloff", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DCustomRolloff));
		L.RegFunction("get3DCustomRolloff", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DCustomRolloff));
		L.RegFunction("set3DOcclusion", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DOcclusion));
		L.RegFunction("get3DOcclusion", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DOcclusion));
		L.RegFunction("set3DSpread", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DSpread));
		L.RegFunction("get3DSpread", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DSpread));
		L.RegFunction("set3DLevel", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DLevel));
		L.RegFunction("get3DLevel", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DLevel));
		L.RegFunction("set3DDopplerLevel", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DDopplerLevel));
		L.RegFunction("get3DDopplerLevel", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DDopplerLevel));
		L.RegFunction("set3DDistanceFilter", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.set3DDistanceFilter));
		L.RegFunction("get3DDistanceFilter", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.get3DDistanceFilter));
		L.RegFunction("setUserData", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.setUserData));
		L.RegFunction("getUserData", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.getUserData));
		// __eq and __tostring are Lua metamethod names, not ordinary methods. Registering them
		// makes the Lua == operator and tostring() on a ChannelControl value call op_Equality and
		// Lua_ToString.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(FMOD_ChannelControlWrap.Lua_ToString));
		// Closes the class opened by BeginClass. Functions registered after this point would not
		// belong to ChannelControl.
		L.EndClass();
	}

	/// <summary>
	/// Returns two values to Lua: the status code and the System handle written by the out
	/// parameter. The MonoPInvokeCallback attribute marks the static method as a target for calls
	/// from native Lua code. Under the LuaCSFunction convention, the int returned is the number of
	/// results left on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSystemObject(IntPtr L)
	{
        int result;
        try
        {
            // Expects two arguments although only slot 1 is read, so a Lua caller passes a second
            // placeholder value that is ignored. The same pattern of counting output slots as
            // arguments appears in most getters below.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
            FMOD.System system = null;
            FMOD.RESULT res = channelControl.getSystemObject(out system);
            // The push order fixes the Lua return order: status first, object second. result must
            // equal the number of pushes, or Lua would read the wrong stack entries as return
            // values.
            LuaInterface.ToLua.Push(L, res);
            LuaInterface.ToLua.PushObject(L, system);
            result = 2;
        }
        catch (Exception e)
        {
            // Any exception, including a wrong argument count or a slot 1 value that is not a
            // ChannelControl, is passed to tolua's exception handler. The callback returns
            // whatever that handler returns instead of a result count.
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
	}

	/// <summary>
	/// Takes only the ChannelControl itself and returns just the status code of stop.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int stop(IntPtr L)
	{
        int result;
        try
        {
            // Exactly one stack value is expected here, unlike the getters, because stop has
            // neither inputs nor outputs.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
            FMOD.RESULT res = channelControl.stop();
            LuaInterface.ToLua.Push(L, res);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
	}

	/// <summary>
	/// Sets the paused flag from a Lua boolean and returns only the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setPaused(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// luaL_checkboolean reads slot 2 as a boolean, so the caller must pass true or false
			// rather than a number.
			bool paused = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT res = channelControl.setPaused(paused);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the paused flag as a Lua boolean. The second argument is
	/// required by the count check but never read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getPaused(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool paused;
			FMOD.RESULT res = channelControl.getPaused(out paused);
			LuaInterface.ToLua.Push(L, res);
			// The flag is pushed even when res reports a failure. Lua callers should test the
			// first return value before trusting the second.
			LuaInterface.LuaDLL.lua_pushboolean(L, paused);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the channel volume from a Lua number and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setVolume(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// luaL_checknumber yields a double, which is narrowed to float. For example, 0.1
			// reaches FMOD as the nearest float, about 0.100000001.
			float volume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.setVolume(volume);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the volume. The float is widened to double for Lua without loss.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getVolume(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float volume;
			FMOD.RESULT res = channelControl.getVolume(out volume);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)volume);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Turns volume ramping on or off from a Lua boolean and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setVolumeRamp(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool ramp = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT res = channelControl.setVolumeRamp(ramp);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the ramp flag. Slot 2 is counted by the check but not read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getVolumeRamp(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool ramp;
			FMOD.RESULT res = channelControl.getVolumeRamp(out ramp);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushboolean(L, ramp);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Read-only query: no matching setter is registered. It returns the status code and the
	/// audibility value as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getAudibility(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float audibility;
			FMOD.RESULT res = channelControl.getAudibility(out audibility);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)audibility);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets pitch from a Lua number. The value is narrowed from double to float exactly as in
	/// setVolume.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setPitch(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float pitch = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.setPitch(pitch);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the current pitch. Like the other getters, it needs a
	/// placeholder second argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getPitch(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float pitch;
			FMOD.RESULT res = channelControl.getPitch(out pitch);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)pitch);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Mutes or unmutes from a Lua boolean and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMute(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool mute = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT res = channelControl.setMute(mute);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the mute flag as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getMute(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool mute;
			FMOD.RESULT res = channelControl.getMute(out mute);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushboolean(L, mute);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a reverb property index and a wet level, in that slot order, and returns only the
	/// status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setReverbProperties(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// The (int) cast truncates toward zero, so passing 1.9 from Lua selects index 1.
			int prop = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float value = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.setReverbProperties(prop, value);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Three arguments are counted, but only the ChannelControl in slot 1 and the index in slot 2
	/// are read; slot 3 stands in for the output. It returns the status code and the wet level.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getReverbProperties(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			int prop = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float wet;
			FMOD.RESULT res = channelControl.getReverbProperties(prop, out wet);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)wet);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the low-pass gain from a Lua number, narrowed to float, and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setLowPassGain(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float gain = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.setLowPassGain(gain);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the low-pass gain as a double.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getLowPassGain(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float gain;
			FMOD.RESULT res = channelControl.getLowPassGain(out gain);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)gain);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the channel mode from a MODE object in slot 2. A plain Lua number does not pass
	/// CheckObject for that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMode(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// The boxed MODE is unboxed as uint and then cast back to MODE. This keeps every flag
			// bit of the value unchanged on the way to FMOD.
			FMOD.MODE mode = (FMOD.MODE)((uint)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.MODE)));
			FMOD.RESULT res = channelControl.setMode(mode);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the mode. Both go through ToLua.Push, so the mode reaches Lua by
	/// the same route as the RESULT enum.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getMode(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.MODE mode;
			FMOD.RESULT res = channelControl.getMode(out mode);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.ToLua.Push(L, mode);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Installs a channel callback. Slot 2 can be either a Lua function or a CHANNEL_CALLBACK
	/// delegate object already exposed to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setCallback(IntPtr L)
	{
        int result;
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));

            FMOD.CHANNEL_CALLBACK callback = null;
            // The branch depends only on the Lua type in slot 2. A function is wrapped, and any
            // other type goes through CheckObject, which has to accept it as a CHANNEL_CALLBACK.
            LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
            bool flag = luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION;
            if (flag)
            {
                callback = (FMOD.CHANNEL_CALLBACK)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.CHANNEL_CALLBACK));
            }
            else
            {
                // ToLuaFunction takes a reference to the Lua function, and DelegateFactory builds
                // a delegate that calls it. If the factory returns a delegate of another type, the
                // as-cast leaves callback null and null is what setCallback receives.
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
                callback = DelegateFactory.CreateDelegate(typeof(FMOD.CHANNEL_CALLBACK), func) as FMOD.CHANNEL_CALLBACK;
            }

            // Only the status code is returned. The delegate itself is not pushed back to Lua.
            FMOD.RESULT res = channelControl.setCallback(callback);
            LuaInterface.ToLua.Push(L, res);
            result = 1;
        }
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and whether the channel is playing. Slot 2 is an unread placeholder.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int isPlaying(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool playing;
			FMOD.RESULT res = channelControl.isPlaying(out playing);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushboolean(L, playing);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets pan from a single Lua number, narrowed to float, and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setPan(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float pan = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.setPan(pan);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes eight output levels in slots 2 to 9, in the order front left, front right, center,
	/// LFE, surround left, surround right, back left, back right. It returns only the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMixLevelsOutput(IntPtr L)
	{
		int result;
		try
		{
			// Nine values are required: the ChannelControl plus all eight levels. Omitting any
			// trailing level fails the count check rather than defaulting it.
			LuaInterface.ToLua.CheckArgsCount(L, 9);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float frontleft = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float frontright = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float center = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float lfe = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			float surroundleft = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			float surroundright = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			float backleft = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			float backright = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			FMOD.RESULT res = channelControl.setMixLevelsOutput(frontleft, frontright, center, lfe, surroundleft, surroundright, backleft, backright);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a Lua array of input levels and a separate count, and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMixLevelsInput(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// CheckNumberArray converts slot 2 into a float array. The count read next is passed
			// to FMOD as given, without being compared to that array's length.
			float[] levels = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
			int numlevels = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.setMixLevelsInput(levels, numlevels);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a flat matrix array, the output channel count, the input channel count and the input
	/// hop, in slots 2 to 5. It returns only the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setMixMatrix(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// The matrix array and the three integers are forwarded unchanged. Any layout
			// agreement between the array length and the counts is left to the FMOD call. Each
			// count is truncated by its (int) cast.
			float[] matrix = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
			int outchannels = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int inchannels = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int inchannel_hop = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			FMOD.RESULT res = channelControl.setMixMatrix(matrix, outchannels, inchannels, inchannel_hop);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the same five slots as setMixMatrix but reads only the array in slot 2 and the hop in
	/// slot 5. Slots 3 and 4 are placeholders for the two counts this function returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getMixMatrix(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float[] matrix = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
			int inchannel_hop = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int outchannels;
			int inchannels;
			// The matrix array is handed to FMOD to fill, but it is not pushed back. Lua receives
			// only the status code and the two channel counts.
			FMOD.RESULT res = channelControl.getMixMatrix(matrix, out outchannels, out inchannels, inchannel_hop);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushinteger(L, outchannels);
			LuaInterface.LuaDLL.lua_pushinteger(L, inchannels);
			// Three results: the RESULT, the output channel count and the input channel count, in
			// that order.
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code, this channel's DSP clock and the parent's DSP clock. Three
	/// arguments are counted, but only slot 1 is used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getDSPClock(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			ulong dspclock;
			ulong parentclock;
			FMOD.RESULT res = channelControl.getDSPClock(out dspclock, out parentclock);
			LuaInterface.ToLua.Push(L, res);
			// Each ulong clock is converted implicitly to double. Values above 2^53 lose
			// precision: 2^53 + 1 arrives in Lua as 2^53.
			LuaInterface.LuaDLL.lua_pushnumber(L, dspclock);
			LuaInterface.LuaDLL.lua_pushnumber(L, parentclock);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Schedules start and end DSP clocks plus a stop flag from slots 2 to 4, and returns the
	/// status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setDelay(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// The Lua double is cast to ulong with truncation, so 1000.75 becomes 1000. Clock
			// values above 2^53 cannot be written exactly from Lua in the first place.
			ulong dspclock_start = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ulong dspclock_end = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool stopchannels = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			FMOD.RESULT res = channelControl.setDelay(dspclock_start, dspclock_end, stopchannels);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns four values: status, start clock, end clock and the stop flag. The three slots after
	/// the ChannelControl are counted but not read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getDelay(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			ulong dspclock_start;
			ulong dspclock_end;
			bool stopchannels;
			FMOD.RESULT res = channelControl.getDelay(out dspclock_start, out dspclock_end, out stopchannels);
			LuaInterface.ToLua.Push(L, res);
			// The clocks pass through the same ulong-to-double conversion as in getDSPClock.
			LuaInterface.LuaDLL.lua_pushnumber(L, dspclock_start);
			LuaInterface.LuaDLL.lua_pushnumber(L, dspclock_end);
			LuaInterface.LuaDLL.lua_pushboolean(L, stopchannels);
			result = 4;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds a volume fade point at a DSP clock (slot 2, truncated to ulong) with a volume (slot 3,
	/// narrowed to float). It returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int addFadePoint(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			ulong point = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float volume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.addFadePoint(point, volume);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same argument shape as addFadePoint: a clock value and a target volume. The clock is
	/// truncated to ulong and the volume narrowed to float. Only the status code is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setFadePointRamp(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			ulong point = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float volume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.setFadePointRamp(point, volume);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Removes fade points between two DSP clocks taken from slots 2 and 3. Both are truncated to
	/// ulong, and only the status code is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int removeFadePoints(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			ulong pointstart = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ulong pointend = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            FMOD.RESULT res = channelControl.removeFadePoints(pointstart, pointend);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an array count (slot 2) and two Lua arrays for points and volumes (slots 3 and 4). It
	/// returns the status code and the count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getFadePoints(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			uint arraycount = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ulong[] points = LuaInterface.ToLua.CheckNumberArray<ulong>(L, 3);
			float[] volumes = LuaInterface.ToLua.CheckNumberArray<float>(L, 4);
			// arraycount goes in by reference. Whatever value the call leaves in it is pushed
			// back, so Lua sees the updated count. The points and volumes arrays are passed to
			// FMOD but not returned to Lua.
			FMOD.RESULT res = channelControl.getFadePoints(ref arraycount, points, volumes);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)arraycount);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Looks up the DSP at an index from slot 2 (truncated to int). It returns the status code and
	/// the DSP object. Slot 3 is counted but unread.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getDSP(IntPtr L)
	{
        int result;
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
            int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            FMOD.DSP dsp = null;
            FMOD.RESULT res = channelControl.getDSP(index, out dsp);
            LuaInterface.ToLua.Push(L, res);
            LuaInterface.ToLua.PushObject(L, dsp);
            result = 2;
        }
        catch (Exception e)
        {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
	}

	/// <summary>
	/// Inserts a DSP at an index. The slot order is index then DSP, the reverse of setDSPIndex. It
	/// returns only the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int addDSP(IntPtr L)
	{
        int result;
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
            int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            FMOD.DSP dsp = (FMOD.DSP)LuaInterface.ToLua.CheckObject(L, 3, typeof(FMOD.DSP));
            FMOD.RESULT res = channelControl.addDSP(index, dsp);
            LuaInterface.ToLua.Push(L, res);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
	}

	/// <summary>
	/// Detaches the DSP in slot 2 from this channel and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int removeDSP(IntPtr L)
	{
        int result;
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
            FMOD.DSP dsp = (FMOD.DSP)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
            FMOD.RESULT res = channelControl.removeDSP(dsp);
            LuaInterface.ToLua.Push(L, res);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
	}

	/// <summary>
	/// Returns the status code and the number of DSPs, pushed as a Lua integer rather than a float
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getNumDSPs(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			int numdsps;
			FMOD.RESULT res = channelControl.getNumDSPs(out numdsps);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushinteger(L, numdsps);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Moves a DSP to a new index. The slot order is DSP then index, and the index is truncated to
	/// int. It returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setDSPIndex(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.DSP dsp = (FMOD.DSP)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.setDSPIndex(dsp, index);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the position of the DSP in slot 2. Slot 3 is a placeholder for
	/// the returned index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getDSPIndex(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.DSP dsp = (FMOD.DSP)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
			int index;
			FMOD.RESULT res = channelControl.getDSPIndex(dsp, out index);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushinteger(L, index);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Replaces the panning DSP with the DSP in slot 2 and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int overridePanDSP(IntPtr L)
	{
        int result;
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
            FMOD.DSP pan_dsp = (FMOD.DSP)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
            FMOD.RESULT res = channelControl.overridePanDSP(pan_dsp);
            LuaInterface.ToLua.Push(L, res);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
	}

	/// <summary>
	/// Reads position, velocity and alternate pan position as VECTOR objects from slots 2 to 4 and
	/// passes them by reference. It returns four values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DAttributes(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.VECTOR pos = (FMOD.VECTOR)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			FMOD.VECTOR vel = (FMOD.VECTOR)LuaInterface.ToLua.CheckObject(L, 3, typeof(FMOD.VECTOR));
			FMOD.VECTOR alt_pan_pos = (FMOD.VECTOR)LuaInterface.ToLua.CheckObject(L, 4, typeof(FMOD.VECTOR));
			// The three vectors are locals unboxed from the Lua objects and passed by ref.
			// Anything the call writes to them is visible only in what is pushed next.
			FMOD.RESULT res = channelControl.set3DAttributes(ref pos, ref vel, ref alt_pan_pos);
			LuaInterface.ToLua.Push(L, res);
			// The vectors come back as values after the status code, in the order position,
			// velocity, alternate pan position. result = 4 counts those three plus the RESULT.
			LuaInterface.ToLua.PushValue(L, pos);
			LuaInterface.ToLua.PushValue(L, vel);
			LuaInterface.ToLua.PushValue(L, alt_pan_pos);
			result = 4;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and three vectors. Slots 2 to 4 are counted for the outputs but
	/// never read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DAttributes(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.VECTOR pos;
			FMOD.VECTOR vel;
			FMOD.VECTOR alt_pan_pos;
			FMOD.RESULT res = channelControl.get3DAttributes(out pos, out vel, out alt_pan_pos);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.ToLua.PushValue(L, pos);
			LuaInterface.ToLua.PushValue(L, vel);
			LuaInterface.ToLua.PushValue(L, alt_pan_pos);
			result = 4;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets minimum and maximum distance from slots 2 and 3, each narrowed to float. Their relative
	/// order is not checked here. It returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DMinMaxDistance(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float min = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float max = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.set3DMinMaxDistance(min, max);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns status, minimum and maximum distance, in that order. Slots 2 and 3 are placeholders.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DMinMaxDistance(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float min;
			float max;
			FMOD.RESULT res = channelControl.get3DMinMaxDistance(out min, out max);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)min);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)max);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes inside cone angle, outside cone angle and outside volume from slots 2 to 4, each
	/// narrowed to float. It returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DConeSettings(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float insideconeangle = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float outsideconeangle = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float outsidevolume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			FMOD.RESULT res = channelControl.set3DConeSettings(insideconeangle, outsideconeangle, outsidevolume);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns four values: status, inside angle, outside angle and outside volume. The three
	/// trailing argument slots are unread.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DConeSettings(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float insideconeangle;
			float outsideconeangle;
			float outsidevolume;
			FMOD.RESULT res = channelControl.get3DConeSettings(out insideconeangle, out outsideconeangle, out outsidevolume);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)insideconeangle);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)outsideconeangle);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)outsidevolume);
			result = 4;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one VECTOR by reference as the cone orientation, then pushes it back after the status
	/// code, so Lua receives two values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DConeOrientation(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.VECTOR orientation = (FMOD.VECTOR)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			FMOD.RESULT res = channelControl.set3DConeOrientation(ref orientation);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.ToLua.PushValue(L, orientation);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the orientation vector. The second argument is an unread
	/// placeholder.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DConeOrientation(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.VECTOR orientation;
			FMOD.RESULT res = channelControl.get3DConeOrientation(out orientation);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.ToLua.PushValue(L, orientation);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads one VECTOR from slot 2 and a point count from slot 3 (truncated to int), and passes
	/// the vector by reference with that count. The vector is pushed back after the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DCustomRolloff(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			FMOD.VECTOR points = (FMOD.VECTOR)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			int numpoints = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.set3DCustomRolloff(ref points, numpoints);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.ToLua.PushValue(L, points);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// FMOD returns the rolloff points as a raw pointer, which Lua receives as light userdata. Lua
	/// scripts cannot read the vectors behind it, only hold the pointer or pass it back. The point
	/// count is pushed as an integer after it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DCustomRolloff(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			IntPtr points;
			int numpoints;
			FMOD.RESULT res = channelControl.get3DCustomRolloff(out points, out numpoints);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, points);
			LuaInterface.LuaDLL.lua_pushinteger(L, numpoints);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets direct and reverb occlusion from slots 2 and 3, both narrowed to float. It returns the
	/// status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DOcclusion(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float directOcclusion = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float reverbOcclusion = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT res = channelControl.set3DOcclusion(directOcclusion, reverbOcclusion);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns status, direct occlusion and reverb occlusion. Slots 2 and 3 are placeholders.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DOcclusion(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float directOcclusion;
			float reverbOcclusion;
			FMOD.RESULT res = channelControl.get3DOcclusion(out directOcclusion, out reverbOcclusion);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)directOcclusion);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)reverbOcclusion);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the 3D spread angle from a Lua number and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DSpread(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float angle = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.set3DSpread(angle);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the spread angle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DSpread(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float angle;
			FMOD.RESULT res = channelControl.get3DSpread(out angle);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)angle);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the 3D level from a Lua number, narrowed to float, and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DLevel(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float level = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.set3DLevel(level);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the 3D level.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DLevel(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float level;
			FMOD.RESULT res = channelControl.get3DLevel(out level);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)level);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the Doppler level from a Lua number and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DDopplerLevel(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float level = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT res = channelControl.set3DDopplerLevel(level);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the Doppler level.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DDopplerLevel(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			float level;
			FMOD.RESULT res = channelControl.get3DDopplerLevel(out level);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)level);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a boolean flag, a level and a center frequency from slots 2 to 4. The flag must be a
	/// real Lua boolean. It returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set3DDistanceFilter(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool custom = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			float customLevel = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float centerFreq = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			FMOD.RESULT res = channelControl.set3DDistanceFilter(custom, customLevel, centerFreq);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns four values: status, the boolean flag, the level and the center frequency. The three
	/// trailing argument slots are unread.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get3DDistanceFilter(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			bool custom;
			float customLevel;
			float centerFreq;
			FMOD.RESULT res = channelControl.get3DDistanceFilter(out custom, out customLevel, out centerFreq);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushboolean(L, custom);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)customLevel);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)centerFreq);
			result = 4;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Stores a raw pointer as the channel's user data and returns the status code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setUserData(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			// Under the standard Lua API, lua_touserdata yields the block address for a full
			// userdata, the pointer itself for a light userdata, and IntPtr.Zero for any other
			// type. For a full userdata the memory belongs to Lua's garbage collector, so the
			// stored pointer is valid only while Lua keeps that value alive.
			IntPtr userdata = LuaInterface.LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT res = channelControl.setUserData(userdata);
			LuaInterface.ToLua.Push(L, res);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the status code and the stored pointer as light userdata. A light userdata passed to
	/// setUserData comes back here as the same pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getUserData(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FMOD.ChannelControl channelControl = (FMOD.ChannelControl)LuaInterface.ToLua.CheckObject(L, 1, typeof(FMOD.ChannelControl));
			IntPtr userdata;
			FMOD.RESULT res = channelControl.getUserData(out userdata);
			LuaInterface.ToLua.Push(L, res);
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, userdata);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the Lua == metamethod. It returns one boolean and no status code, unlike the FMOD
	/// wrappers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either operand may be any tolua-managed
			// object. The cast to HandleBase throws for other types, and that exception reaches
			// toluaL_exception.
			FMOD.HandleBase handleBase = (FMOD.HandleBase)LuaInterface.ToLua.ToObject(L, 1);
			FMOD.HandleBase y = (FMOD.HandleBase)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses C#'s == for HandleBase-typed operands. Two distinct Lua wrapper
			// objects are therefore compared by that operator, not by Lua identity.
			bool b = handleBase == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the Lua tostring metamethod and always returns exactly one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// This callback has no try block, so an exception here is not routed through
		// toluaL_exception the way the other callbacks' exceptions are.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		// A slot 1 value that maps to no C# object yields nil instead of a string, so tostring
		// never receives a null reference to convert.
		bool flag = obj != null;
		if (flag)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		return 1;
	}
}
