/*
 * Exposes FMOD.System to Lua scripts through ToLua. Register builds a Lua class table whose base
 * is FMOD.HandleBase and binds each Lua name to a static LuaCSFunction wrapper. Each wrapper reads
 * self from stack slot 1 and the other arguments by position, calls the matching FMOD.System
 * method, then pushes the FMOD.RESULT first and any out or ref values after it in parameter order,
 * returning how many values it pushed. Out parameters still occupy argument slots, so the
 * fixed-count checks include them even though they are never read. Overloaded methods choose a
 * branch from the argument count and slot types instead. Every wrapper except Lua_ToString turns a
 * managed exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class FMOD_SystemWrap
{
	/// <summary>
	/// Runs once per LuaState before scripts use FMOD.System. Each RegFunction pairs a Lua-visible
	/// name with a wrapper below, and all of them sit between BeginClass and EndClass, which open
	/// and close the class table they are added to.
	/// </summary>
	public static void Register(LuaState L)
	{
		// FMOD.HandleBase is given as the base type, which matches the HandleBase casts in
		// op_Equality.
		L.BeginClass(typeof(FMOD.System), typeof(FMOD.HandleBase));
		L.RegFunction("release", release);
		L.RegFunction("setOutput", setOutput);
		L.RegFunction("getOutput", getOutput);
		L.RegFunction("getNumDrivers", getNumDrivers);
		L.RegFunction("getDriverInfo", getDriverInfo);
		L.RegFunction("setDriver", setDriver);
		L.RegFunction("getDriver", getDriver);
		L.RegFunction("setSoftwareChannels", setSoftwareChannels);
		L.RegFunction("getSoftwareChannels", getSoftwareChannels);
		L.RegFunction("setSoftwareFormat", setSoftwareFormat);
		L.RegFunction("getSoftwareFormat", getSoftwareFormat);
		L.RegFunction("setDSPBufferSize", setDSPBufferSize);
		L.RegFunction("getDSPBufferSize", getDSPBufferSize);
		L.RegFunction("setFileSystem", setFileSystem);
		L.RegFunction("attachFileSystem", attachFileSystem);
		L.RegFunction("setAdvancedSettings", setAdvancedSettings);
		L.RegFunction("getAdvancedSettings", getAdvancedSettings);
		L.RegFunction("setCallback", setCallback);
		L.RegFunction("setPluginPath", setPluginPath);
		L.RegFunction("loadPlugin", loadPlugin);
		L.RegFunction("unloadPlugin", unloadPlugin);
		L.RegFunction("getNumPlugins", getNumPlugins);
		L.RegFunction("getPluginHandle", getPluginHandle);
		L.RegFunction("getPluginInfo", getPluginInfo);
		L.RegFunction("setOutputByPlugin", setOutputByPlugin);
		L.RegFunction("getOutputByPlugin", getOutputByPlugin);
		L.RegFunction("createDSPByPlugin", createDSPByPlugin);
		L.RegFunction("getDSPInfoByPlugin", getDSPInfoByPlugin);
		L.RegFunction("registerDSP", registerDSP);
		L.RegFunction("init", init);
		L.RegFunction("close", close);
		L.RegFunction("update", update);
		L.RegFunction("setSpeakerPosition", setSpeakerPosition);
		L.RegFunction("getSpeakerPosition", getSpeakerPosition);
		L.RegFunction("setStreamBufferSize", setStreamBufferSize);
		L.RegFunction("getStreamBufferSize", getStreamBufferSize);
		L.RegFunction("set3DSettings", set3DSettings);
		L.RegFunction("get3DSettings", get3DSettings);
		L.RegFunction("set3DNumListeners", set3DNumListeners);
		L.RegFunction("get3DNumListeners", get3DNumListeners);
		L.RegFunction("set3DListenerAttributes", set3DListenerAttributes);
		L.RegFunction("get3DListenerAttributes", get3DListenerAttributes);
		L.RegFunction("set3DRolloffCallback", set3DRolloffCallback);
		L.RegFunction("mixerSuspend", mixerSuspend);
		L.RegFunction("mixerResume", mixerResume);
		L.RegFunction("getDefaultMixMatrix", getDefaultMixMatrix);
		L.RegFunction("getSpeakerModeChannels", getSpeakerModeChannels);
		L.RegFunction("getVersion", getVersion);
		L.RegFunction("getOutputHandle", getOutputHandle);
		L.RegFunction("getChannelsPlaying", getChannelsPlaying);
		L.RegFunction("getCPUUsage", getCPUUsage);
		L.RegFunction("getSoundRAM", getSoundRAM);
		L.RegFunction("createSound", createSound);
		L.RegFunction("createStream", createStream);
		L.RegFunction("createDSP", createDSP);
		L.RegFunction("createDSPByType", createDSPByType);
		L.RegFunction("createChannelGroup", createChannelGroup);
		L.RegFunction("createSoundGroup", createSoundGroup);
		L.RegFunction("createReverb3D", createReverb3D);
		L.RegFunction("playSound", playSound);
		L.RegFunction("playDSP", playDSP);
		L.RegFunction("getChannel", getChannel);
		L.RegFunction("getMasterChannelGroup", getMasterChannelGroup);
		L.RegFunction("getMasterSoundGroup", getMasterSoundGroup);
		L.RegFunction("attachChannelGroupToPort", attachChannelGroupToPort);
		L.RegFunction("detachChannelGroupFromPort", detachChannelGroupFromPort);
		L.RegFunction("setReverbProperties", setReverbProperties);
		L.RegFunction("getReverbProperties", getReverbProperties);
		L.RegFunction("lockDSP", lockDSP);
		L.RegFunction("unlockDSP", unlockDSP);
		L.RegFunction("getRecordNumDrivers", getRecordNumDrivers);
		L.RegFunction("getRecordDriverInfo", getRecordDriverInfo);
		L.RegFunction("getRecordPosition", getRecordPosition);
		L.RegFunction("recordStart", recordStart);
		L.RegFunction("recordStop", recordStop);
		L.RegFunction("isRecording", isRecording);
		L.RegFunction("createGeometry", createGeometry);
		L.RegFunction("setGeometrySettings", setGeometrySettings);
		L.RegFunction("getGeometrySettings", getGeometrySettings);
		L.RegFunction("loadGeometry", loadGeometry);
		L.RegFunction("getGeometryOcclusion", getGeometryOcclusion);
		L.RegFunction("setNetworkProxy", setNetworkProxy);
		L.RegFunction("getNetworkProxy", getNetworkProxy);
		L.RegFunction("setNetworkTimeout", setNetworkTimeout);
		L.RegFunction("getNetworkTimeout", getNetworkTimeout);
		L.RegFunction("setUserData", setUserData);
		L.RegFunction("getUserData", getUserData);
		// New is routed to _CreateFMOD_System, which wraps a pointer the Lua side already holds
		// rather than taking any creation arguments.
		L.RegFunction("New", _CreateFMOD_System);
		// __eq and __tostring are Lua metamethod names, so == between two wrapped handles and
		// tostring(sys) reach op_Equality and Lua_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// Closes the class table. Any RegFunction placed after this line would fall outside the
		// FMOD.System class.
		L.EndClass();
	}

	/// <summary>
	/// Constructor binding. It accepts exactly one argument, the pointer slot, and pushes a single
	/// wrapped FMOD.System.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_System(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. Here it is tested by hand so
			// that a wrong count yields this constructor's own error message.
			int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // lua_touserdata returns the address for full or light userdata and NULL for any
                // other value. A number or string in slot 1 therefore wraps IntPtr.Zero.
                IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
                FMOD.System obj = new FMOD.System(arg0);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Reached for zero arguments or two or more, e.g. FMOD.System.New() has count 0.
                // The message names the constructor so the script error points here.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.System.New");
            }
		}
		catch (Exception e)
		{
			// Turns the managed exception into a Lua error instead of letting it cross back into
			// native Lua code. The same catch closes every wrapper below except Lua_ToString.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int release(IntPtr L)
	{
		try
		{
			// CheckArgsCount(L, 1) accepts only the single self slot, so sys:release() passes and
			// extra arguments are rejected.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject validates slot 1 as an FMOD.System before the cast. A wrong type is
			// reported as a bad argument rather than reaching the FMOD call.
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.RESULT o = obj.release();
			// The RESULT is the only value pushed, and the returned 1 tells Lua how many results
			// sit on the stack.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setOutput(IntPtr L)
	{
		try
		{
			// Two slots: self and the OUTPUTTYPE to apply. Setters of this shape return only the
			// result code.
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The enum is fetched as a checked object and unboxed by the cast. A value of another
			// type fails in CheckObject before the FMOD call.
			FMOD.OUTPUTTYPE arg0 = (FMOD.OUTPUTTYPE)ToLua.CheckObject(L, 2, typeof(FMOD.OUTPUTTYPE));
			FMOD.RESULT o = obj.setOutput(arg0);
			ToLua.Push(L, o);
			return 1;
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
			// Two slots are required although only self is read. Slot 2 stands for the out
			// parameter, so a script calls sys:getOutput(0) and gets back result and then the
			// output type.
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.OUTPUTTYPE arg0;
			// The out value is assigned by the call itself. Since it is pushed after the RESULT,
			// Lua receives the result code first and the value second.
			FMOD.RESULT o = obj.getOutput(out arg0);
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
	static int getNumDrivers(IntPtr L)
	{
		try
		{
			// Same placeholder rule as getOutput: sys:getNumDrivers(0) returns the result and then
			// the count, which is pushed with lua_pushinteger.
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.RESULT o = obj.getNumDrivers(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDriverInfo(IntPtr L)
	{
		try
		{
			// Eight slots: self, the driver id, a StringBuilder and an int length, then four
			// placeholders matching the four out parameters. Slots 5 to 8 are counted but never
			// read.
			ToLua.CheckArgsCount(L, 8);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The (int) cast on the double from luaL_checknumber truncates toward zero, so 1.9
			// becomes 1. Every int argument in this class is read this way.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The builder must be a managed StringBuilder the script already holds. It is handed
			// to getDriverInfo itself and not pushed back, so whatever the call writes is read
			// through the object the script passed.
			System.Text.StringBuilder arg1 = (System.Text.StringBuilder)ToLua.CheckObject(L, 3, typeof(System.Text.StringBuilder));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			System.Guid arg3;
			int arg4;
			FMOD.SPEAKERMODE arg5;
			int arg6;
			FMOD.RESULT o = obj.getDriverInfo(arg0, arg1, arg2, out arg3, out arg4, out arg5, out arg6);
			ToLua.Push(L, o);
			// The Guid is pushed with PushValue as a value type, followed by the int, SPEAKERMODE
			// and int outs in parameter order.
			ToLua.PushValue(L, arg3);
			LuaDLL.lua_pushinteger(L, arg4);
			ToLua.Push(L, arg5);
			LuaDLL.lua_pushinteger(L, arg6);
			// Five values: the result plus the four outs. This count must stay equal to the number
			// of pushes above, or Lua receives shifted or missing values.
			return 5;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDriver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is the driver index. It is truncated like other ints and passed on unchecked,
			// so a range check happens only inside FMOD.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setDriver(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDriver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.RESULT o = obj.getDriver(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSoftwareChannels(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The channel count is the only input. The getter below returns the same value as its
			// second result.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setSoftwareChannels(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSoftwareChannels(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.RESULT o = obj.getSoftwareChannels(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSoftwareFormat(IntPtr L)
	{
		try
		{
			// Four slots, and all three after self are real inputs: an int, a SPEAKERMODE and
			// another int. The getter with the same count uses its slots 2 to 4 as placeholders
			// instead.
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.SPEAKERMODE arg1 = (FMOD.SPEAKERMODE)ToLua.CheckObject(L, 3, typeof(FMOD.SPEAKERMODE));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			FMOD.RESULT o = obj.setSoftwareFormat(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSoftwareFormat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.SPEAKERMODE arg1;
			int arg2;
			FMOD.RESULT o = obj.getSoftwareFormat(out arg0, out arg1, out arg2);
			ToLua.Push(L, o);
			// The int outs go through lua_pushinteger, while the SPEAKERMODE goes through
			// ToLua.Push so Lua gets the enum form. The four returns follow the parameter order of
			// getSoftwareFormat.
			LuaDLL.lua_pushinteger(L, arg0);
			ToLua.Push(L, arg1);
			LuaDLL.lua_pushinteger(L, arg2);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDSPBufferSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Expects 0 to 4294967295 in slot 2. The double from Lua is narrowed by a plain uint
			// cast, and the int in slot 3 by the usual truncating cast.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT o = obj.setDSPBufferSize(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDSPBufferSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0;
			int arg1;
			FMOD.RESULT o = obj.getDSPBufferSize(out arg0, out arg1);
			ToLua.Push(L, o);
			// The uint out is pushed as a double with lua_pushnumber, which represents every uint
			// exactly. The int out uses lua_pushinteger.
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setFileSystem(IntPtr L)
	{
		try
		{
			// Eight slots: self, six callbacks in slots 2 to 7, and an int in slot 8. Each
			// callback slot is handled separately by the blocks below.
			ToLua.CheckArgsCount(L, 8);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.FILE_OPENCALLBACK arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 2);

			// Each callback slot takes either a Lua function or a value CheckObject accepts as the
			// FMOD delegate type. lua_type decides which of the two paths reads the slot.
			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.FILE_OPENCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_OPENCALLBACK));
			}
			else
			{
				// ToLuaFunction takes a reference to the Lua function, and DelegateFactory builds
				// a delegate of the FMOD callback type that forwards each invocation to it.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// The as cast gives null instead of throwing if the factory returns a delegate of
				// another type.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_OPENCALLBACK), func) as FMOD.FILE_OPENCALLBACK;
			}

			// The same check-or-wrap step repeats for slots 3 to 7, each with its own hard-coded
			// index and delegate type. When editing, keep the slot number, the funcType variable
			// and the delegate type in step.
			FMOD.FILE_CLOSECALLBACK arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (FMOD.FILE_CLOSECALLBACK)ToLua.CheckObject(L, 3, typeof(FMOD.FILE_CLOSECALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_CLOSECALLBACK), func) as FMOD.FILE_CLOSECALLBACK;
			}

			FMOD.FILE_READCALLBACK arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (FMOD.FILE_READCALLBACK)ToLua.CheckObject(L, 4, typeof(FMOD.FILE_READCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_READCALLBACK), func) as FMOD.FILE_READCALLBACK;
			}

			FMOD.FILE_SEEKCALLBACK arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg3 = (FMOD.FILE_SEEKCALLBACK)ToLua.CheckObject(L, 5, typeof(FMOD.FILE_SEEKCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg3 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_SEEKCALLBACK), func) as FMOD.FILE_SEEKCALLBACK;
			}

			FMOD.FILE_ASYNCREADCALLBACK arg4 = null;
			LuaTypes funcType5 = LuaDLL.lua_type(L, 6);

			if (funcType5 != LuaTypes.LUA_TFUNCTION)
			{
				 arg4 = (FMOD.FILE_ASYNCREADCALLBACK)ToLua.CheckObject(L, 6, typeof(FMOD.FILE_ASYNCREADCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				arg4 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_ASYNCREADCALLBACK), func) as FMOD.FILE_ASYNCREADCALLBACK;
			}

			FMOD.FILE_ASYNCCANCELCALLBACK arg5 = null;
			LuaTypes funcType6 = LuaDLL.lua_type(L, 7);

			if (funcType6 != LuaTypes.LUA_TFUNCTION)
			{
				 arg5 = (FMOD.FILE_ASYNCCANCELCALLBACK)ToLua.CheckObject(L, 7, typeof(FMOD.FILE_ASYNCCANCELCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 7);
				arg5 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_ASYNCCANCELCALLBACK), func) as FMOD.FILE_ASYNCCANCELCALLBACK;
			}

			// Slot 8 is the only input that is not a callback, and it is read after all six
			// delegates are built.
			int arg6 = (int)LuaDLL.luaL_checknumber(L, 8);
			FMOD.RESULT o = obj.setFileSystem(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int attachFileSystem(IntPtr L)
	{
		try
		{
			// Five slots: self and four callbacks in slots 2 to 5. They use the same
			// function-or-delegate handling as setFileSystem, but there is no async pair and no
			// trailing int.
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.FILE_OPENCALLBACK arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 2);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.FILE_OPENCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_OPENCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_OPENCALLBACK), func) as FMOD.FILE_OPENCALLBACK;
			}

			FMOD.FILE_CLOSECALLBACK arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (FMOD.FILE_CLOSECALLBACK)ToLua.CheckObject(L, 3, typeof(FMOD.FILE_CLOSECALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_CLOSECALLBACK), func) as FMOD.FILE_CLOSECALLBACK;
			}

			FMOD.FILE_READCALLBACK arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (FMOD.FILE_READCALLBACK)ToLua.CheckObject(L, 4, typeof(FMOD.FILE_READCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_READCALLBACK), func) as FMOD.FILE_READCALLBACK;
			}

			FMOD.FILE_SEEKCALLBACK arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg3 = (FMOD.FILE_SEEKCALLBACK)ToLua.CheckObject(L, 5, typeof(FMOD.FILE_SEEKCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg3 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_SEEKCALLBACK), func) as FMOD.FILE_SEEKCALLBACK;
			}

			// The four delegates go straight to attachFileSystem, and only the result code comes
			// back.
			FMOD.RESULT o = obj.attachFileSystem(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setAdvancedSettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The settings are unboxed into a local copy that the call receives by ref. Any change
			// the call makes reaches the script only through the second return value, not through
			// the value the script passed in.
			FMOD.ADVANCEDSETTINGS arg0 = (FMOD.ADVANCEDSETTINGS)ToLua.CheckObject(L, 2, typeof(FMOD.ADVANCEDSETTINGS));
			FMOD.RESULT o = obj.setAdvancedSettings(ref arg0);
			ToLua.Push(L, o);
			// PushValue sends the copy back as a value, so the script gets result and settings,
			// two values in all.
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAdvancedSettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Here slot 2 is a real input, unlike in other getters: the script must supply an
			// ADVANCEDSETTINGS value, and it reads the copy as it stands after the call from the
			// second return.
			FMOD.ADVANCEDSETTINGS arg0 = (FMOD.ADVANCEDSETTINGS)ToLua.CheckObject(L, 2, typeof(FMOD.ADVANCEDSETTINGS));
			FMOD.RESULT o = obj.getAdvancedSettings(ref arg0);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is the callback, given either as a Lua function or as a delegate. Slot 3 is
			// the SYSTEM_CALLBACK_TYPE value passed with it.
			FMOD.SYSTEM_CALLBACK arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 2);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.SYSTEM_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.SYSTEM_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.SYSTEM_CALLBACK), func) as FMOD.SYSTEM_CALLBACK;
			}

			// The callback type is read after the delegate is built. Both go to setCallback in one
			// call, and only the result is returned.
			FMOD.SYSTEM_CALLBACK_TYPE arg1 = (FMOD.SYSTEM_CALLBACK_TYPE)ToLua.CheckObject(L, 3, typeof(FMOD.SYSTEM_CALLBACK_TYPE));
			FMOD.RESULT o = obj.setCallback(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPluginPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// CheckString requires string input in slot 2, and the path is handed on unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.RESULT o = obj.setPluginPath(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadPlugin(IntPtr L)
	{
		try
		{
			// loadPlugin has two C# overloads, so there is no fixed count check. The raw stack
			// size selects a branch, and CheckTypes confirms every slot before the unchecked
			// ToObject and ToString reads.
			int count = LuaDLL.lua_gettop(L);

            // Three slots: self, the file name string, and a LuaOut<uint> slot standing for the
            // returned handle.
            if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(string),typeof(LuaOut<uint>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                string arg1 = ToLua.ToString(L, 2);
                uint arg2;
                FMOD.RESULT o = arg0.loadPlugin(arg1, out arg2);
                ToLua.Push(L, o);
                // The handle is a uint pushed as a double. unloadPlugin, getPluginInfo and the
                // ByPlugin wrappers read it back through the same double-to-uint cast.
                LuaDLL.lua_pushnumber(L, arg2);
                return 2;
            }
            else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(string),typeof(LuaOut<uint>),typeof(uint)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                string arg1 = ToLua.ToString(L, 2);
                uint arg2;
                uint arg3 = (uint)LuaDLL.lua_tonumber(L, 4);
                FMOD.RESULT o = arg0.loadPlugin(arg1, out arg2, arg3);
                ToLua.Push(L, o);
                LuaDLL.lua_pushnumber(L, arg2);
                return 2;
            }
            else
            {
                // Any other count or type mix ends here with a Lua error, e.g. five arguments, or
                // three arguments whose slot 2 is not accepted as a string.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD.System.loadPlugin");
            }
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unloadPlugin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is a handle as returned by loadPlugin or getPluginHandle, read back through
			// the same double-to-uint cast.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.unloadPlugin(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNumPlugins(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Three slots: self, the PLUGINTYPE to count, and a placeholder for the int count
			// returned second.
			FMOD.PLUGINTYPE arg0 = (FMOD.PLUGINTYPE)ToLua.CheckObject(L, 2, typeof(FMOD.PLUGINTYPE));
			int arg1;
			FMOD.RESULT o = obj.getNumPlugins(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPluginHandle(IntPtr L)
	{
		try
		{
			// Four slots: self, PLUGINTYPE, a truncated int index, and a placeholder. The handle
			// comes back as a double.
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.PLUGINTYPE arg0 = (FMOD.PLUGINTYPE)ToLua.CheckObject(L, 2, typeof(FMOD.PLUGINTYPE));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			uint arg2;
			FMOD.RESULT o = obj.getPluginHandle(arg0, arg1, out arg2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPluginInfo(IntPtr L)
	{
		try
		{
			// Six slots with gaps. Slot 3 stands for the PLUGINTYPE out and slot 6 for the uint
			// out, while slots 2, 4 and 5 are real inputs: the handle, a StringBuilder and an int
			// length.
			ToLua.CheckArgsCount(L, 6);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			FMOD.PLUGINTYPE arg1;
			// The builder is read from slot 4, not slot 3, because slot 3 is the placeholder for
			// the type out. It is passed in place and not pushed back.
			System.Text.StringBuilder arg2 = (System.Text.StringBuilder)ToLua.CheckObject(L, 4, typeof(System.Text.StringBuilder));
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			uint arg4;
			FMOD.RESULT o = obj.getPluginInfo(arg0, out arg1, arg2, arg3, out arg4);
			ToLua.Push(L, o);
			// Three returns: result, the plugin type as an enum, then the uint as a double.
			ToLua.Push(L, arg1);
			LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setOutputByPlugin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is a plugin handle, narrowed to uint from the Lua number.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setOutputByPlugin(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getOutputByPlugin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0;
			FMOD.RESULT o = obj.getOutputByPlugin(out arg0);
			ToLua.Push(L, o);
			// The current output plugin handle is returned as a double, in the same form
			// setOutputByPlugin accepts.
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createDSPByPlugin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// The DSP out starts as null and is set by the call. PushObject then places the
			// wrapper on the stack, so scripts should check the result code before using it.
			FMOD.DSP arg1 = null;
			FMOD.RESULT o = obj.createDSPByPlugin(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDSPInfoByPlugin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// IntPtr outs reach Lua as light userdata, an opaque pointer that a script can store
			// or pass back to pointer slots such as init's slot 4 or setUserData.
			IntPtr arg1;
			FMOD.RESULT o = obj.getDSPInfoByPlugin(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushlightuserdata(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int registerDSP(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Three slots: self, a DSP_DESCRIPTION passed by ref from a local copy, and a
			// placeholder for the uint handle.
			FMOD.DSP_DESCRIPTION arg0 = (FMOD.DSP_DESCRIPTION)ToLua.CheckObject(L, 2, typeof(FMOD.DSP_DESCRIPTION));
			uint arg1;
			FMOD.RESULT o = obj.registerDSP(ref arg0, out arg1);
			ToLua.Push(L, o);
			// The description copy is returned second and the handle third, as a double, so the
			// call returns three values in all.
			ToLua.PushValue(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Four slots: self, an int, INITFLAGS, and a pointer slot.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.INITFLAGS arg1 = (FMOD.INITFLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.INITFLAGS));
			// The pointer slot is read with lua_touserdata, so nil or any non-userdata value
			// passes IntPtr.Zero.
			IntPtr arg2 = LuaDLL.lua_touserdata(L, 4);
			FMOD.RESULT o = obj.init(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Takes only self. The FMOD.System wrapper stays on the Lua side after close, since
			// nothing here clears it.
			FMOD.RESULT o = obj.close();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Takes only self and forwards the call. No state is kept here, so the script alone
			// decides how often update runs.
			FMOD.RESULT o = obj.update();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSpeakerPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Five slots: self, a SPEAKER enum, two floats and a boolean.
			FMOD.SPEAKER arg0 = (FMOD.SPEAKER)ToLua.CheckObject(L, 2, typeof(FMOD.SPEAKER));
			// The floats are narrowed from Lua doubles, so 0.1 becomes the nearest float, about
			// 0.100000001.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			// luaL_checkboolean expects a Lua boolean in slot 5 for the bool argument.
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			FMOD.RESULT o = obj.setSpeakerPosition(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSpeakerPosition(IntPtr L)
	{
		try
		{
			// Five slots: self, the SPEAKER input, and three placeholders. It returns the result,
			// two floats as numbers and the bool as a Lua boolean.
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.SPEAKER arg0 = (FMOD.SPEAKER)ToLua.CheckObject(L, 2, typeof(FMOD.SPEAKER));
			float arg1;
			float arg2;
			bool arg3;
			FMOD.RESULT o = obj.getSpeakerPosition(arg0, out arg1, out arg2, out arg3);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			LuaDLL.lua_pushboolean(L, arg3);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setStreamBufferSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// A uint in slot 2 and a TIMEUNIT enum in slot 3, read in that order.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			FMOD.TIMEUNIT arg1 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 3, typeof(FMOD.TIMEUNIT));
			FMOD.RESULT o = obj.setStreamBufferSize(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getStreamBufferSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0;
			FMOD.TIMEUNIT arg1;
			FMOD.RESULT o = obj.getStreamBufferSize(out arg0, out arg1);
			ToLua.Push(L, o);
			// The getter mirrors the setter: after the result come the size as a double and then
			// the TIMEUNIT enum.
			LuaDLL.lua_pushnumber(L, arg0);
			ToLua.Push(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DSettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Three float inputs in slots 2 to 4, each narrowed from a Lua double.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			FMOD.RESULT o = obj.set3DSettings(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DSettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			float arg0;
			float arg1;
			float arg2;
			// Four slots, of which three are placeholders. The three float outs return after the
			// result in parameter order, four values in all.
			FMOD.RESULT o = obj.get3DSettings(out arg0, out arg1, out arg2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DNumListeners(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The listener count is a truncated int passed straight through.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.set3DNumListeners(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DNumListeners(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.RESULT o = obj.get3DNumListeners(out arg0);
			ToLua.Push(L, o);
			// Same placeholder pattern: one int comes back after the result.
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DListenerAttributes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is the listener index, and slots 3 to 6 hold FMOD.VECTOR values.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Each VECTOR is unboxed into a local copy that the call receives by ref. The script's
			// own values are never changed in place.
			FMOD.VECTOR arg1 = (FMOD.VECTOR)ToLua.CheckObject(L, 3, typeof(FMOD.VECTOR));
			FMOD.VECTOR arg2 = (FMOD.VECTOR)ToLua.CheckObject(L, 4, typeof(FMOD.VECTOR));
			FMOD.VECTOR arg3 = (FMOD.VECTOR)ToLua.CheckObject(L, 5, typeof(FMOD.VECTOR));
			FMOD.VECTOR arg4 = (FMOD.VECTOR)ToLua.CheckObject(L, 6, typeof(FMOD.VECTOR));
			FMOD.RESULT o = obj.set3DListenerAttributes(arg0, ref arg1, ref arg2, ref arg3, ref arg4);
			ToLua.Push(L, o);
			// The four vector copies are pushed after the result so the script sees them as they
			// stand after the call. The call returns five values in all.
			ToLua.PushValue(L, arg1);
			ToLua.PushValue(L, arg2);
			ToLua.PushValue(L, arg3);
			ToLua.PushValue(L, arg4);
			return 5;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get3DListenerAttributes(IntPtr L)
	{
		try
		{
			// Six slots: self, the listener index, and four placeholders for the vector outs.
			ToLua.CheckArgsCount(L, 6);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.VECTOR arg1;
			FMOD.VECTOR arg2;
			FMOD.VECTOR arg3;
			FMOD.VECTOR arg4;
			FMOD.RESULT o = obj.get3DListenerAttributes(arg0, out arg1, out arg2, out arg3, out arg4);
			ToLua.Push(L, o);
			// The four vectors are pushed as values in parameter order after the result.
			ToLua.PushValue(L, arg1);
			ToLua.PushValue(L, arg2);
			ToLua.PushValue(L, arg3);
			ToLua.PushValue(L, arg4);
			return 5;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set3DRolloffCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.CB_3D_ROLLOFFCALLBACK arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 2);

			// The rolloff callback uses the same function-or-delegate test as the file callbacks,
			// with a single slot.
			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (FMOD.CB_3D_ROLLOFFCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.CB_3D_ROLLOFFCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.CB_3D_ROLLOFFCALLBACK), func) as FMOD.CB_3D_ROLLOFFCALLBACK;
			}

			FMOD.RESULT o = obj.set3DRolloffCallback(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int mixerSuspend(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Takes only self. Suspend and resume are separate bindings, so the script has to pair
			// them itself.
			FMOD.RESULT o = obj.mixerSuspend();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int mixerResume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The counterpart of mixerSuspend, with the same self-only signature.
			FMOD.RESULT o = obj.mixerResume();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDefaultMixMatrix(IntPtr L)
	{
		try
		{
			// Five slots: self, two SPEAKERMODE values, a number array in slot 4, and an int in
			// slot 5.
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.SPEAKERMODE arg0 = (FMOD.SPEAKERMODE)ToLua.CheckObject(L, 2, typeof(FMOD.SPEAKERMODE));
			FMOD.SPEAKERMODE arg1 = (FMOD.SPEAKERMODE)ToLua.CheckObject(L, 3, typeof(FMOD.SPEAKERMODE));
			// CheckNumberArray converts the Lua value in slot 4 into a float[] before the call.
			float[] arg2 = ToLua.CheckNumberArray<float>(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			FMOD.RESULT o = obj.getDefaultMixMatrix(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSpeakerModeChannels(IntPtr L)
	{
		try
		{
			// Three slots: self, the SPEAKERMODE to query, and a placeholder for the int channel
			// count returned second.
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.SPEAKERMODE arg0 = (FMOD.SPEAKERMODE)ToLua.CheckObject(L, 2, typeof(FMOD.SPEAKERMODE));
			int arg1;
			FMOD.RESULT o = obj.getSpeakerModeChannels(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			uint arg0;
			FMOD.RESULT o = obj.getVersion(out arg0);
			ToLua.Push(L, o);
			// The version uint is pushed as a double, so it reaches Lua exactly.
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getOutputHandle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			IntPtr arg0;
			FMOD.RESULT o = obj.getOutputHandle(out arg0);
			ToLua.Push(L, o);
			// The output handle is returned as light userdata, which Lua can only hold or pass
			// back as a pointer.
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getChannelsPlaying(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.RESULT o = obj.getChannelsPlaying(out arg0);
			ToLua.Push(L, o);
			// The count of playing channels is returned as an integer after the result.
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCPUUsage(IntPtr L)
	{
		try
		{
			// Six slots: self plus five placeholders. The five float outs return in parameter
			// order, six values in all.
			ToLua.CheckArgsCount(L, 6);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			float arg0;
			float arg1;
			float arg2;
			float arg3;
			float arg4;
			FMOD.RESULT o = obj.getCPUUsage(out arg0, out arg1, out arg2, out arg3, out arg4);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			LuaDLL.lua_pushnumber(L, arg3);
			LuaDLL.lua_pushnumber(L, arg4);
			return 6;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSoundRAM(IntPtr L)
	{
		try
		{
			// Four slots: self plus three placeholders. Three ints come back via lua_pushinteger.
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			int arg1;
			int arg2;
			FMOD.RESULT o = obj.getSoundRAM(out arg0, out arg1, out arg2);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			LuaDLL.lua_pushinteger(L, arg2);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createSound(IntPtr L)
	{
		try
		{
			// createSound has three overloads here: a path with a mode (4 slots), a byte buffer
			// with exinfo (5 slots), and a path with exinfo (5 slots). The stack size and
			// CheckTypes choose between them.
			int count = LuaDLL.lua_gettop(L);

            // Four slots: self, the path, the MODE, and a LuaOut<FMOD.Sound> slot for the created
            // sound.
            if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(string),typeof(FMOD.MODE),typeof(LuaOut<FMOD.Sound>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                string arg1 = ToLua.ToString(L, 2);
                FMOD.MODE arg2 = (FMOD.MODE)ToLua.ToObject(L, 3);
                // The Sound out starts as null. It is pushed second, after the result, and this
                // branch returns two values.
                FMOD.Sound arg3 = null;
                FMOD.RESULT o = arg0.createSound(arg1, arg2, out arg3);
                ToLua.Push(L, o);
                ToLua.PushObject(L, arg3);
                return 2;
            }
            else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(byte[]),typeof(FMOD.MODE),typeof(FMOD.CREATESOUNDEXINFO),typeof(LuaOut<FMOD.Sound>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                // CheckByteBuffer reads slot 2 as a byte[] once CheckTypes has matched it.
                byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
                FMOD.MODE arg2 = (FMOD.MODE)ToLua.ToObject(L, 3);
                FMOD.CREATESOUNDEXINFO arg3 = (FMOD.CREATESOUNDEXINFO)ToLua.ToObject(L, 4);
                FMOD.Sound arg4 = null;
                FMOD.RESULT o = arg0.createSound(arg1, arg2, ref arg3, out arg4);
                ToLua.Push(L, o);
                // The exinfo copy comes back second as a value and the Sound third, which matches
                // the 3 returned.
                ToLua.PushValue(L, arg3);
                ToLua.PushObject(L, arg4);
                return 3;
            }
            else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(string),typeof(FMOD.MODE),typeof(FMOD.CREATESOUNDEXINFO),typeof(LuaOut<FMOD.Sound>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                string arg1 = ToLua.ToString(L, 2);
                FMOD.MODE arg2 = (FMOD.MODE)ToLua.ToObject(L, 3);
                FMOD.CREATESOUNDEXINFO arg3 = (FMOD.CREATESOUNDEXINFO)ToLua.ToObject(L, 4);
                FMOD.Sound arg4 = null;
                FMOD.RESULT o = arg0.createSound(arg1, arg2, ref arg3, out arg4);
                ToLua.Push(L, o);
                ToLua.PushValue(L, arg3);
                ToLua.PushObject(L, arg4);
                return 3;
            }
            else
            {
                // No branch matched, e.g. three arguments, or five whose slot 2 is neither a byte
                // buffer nor a string.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD.System.createSound");
            }
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createStream(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

            // createStream follows the same three overloads, order and return counts as
            // createSound, and calls createStream instead.
            if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(string),typeof(FMOD.MODE),typeof(LuaOut<FMOD.Sound>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                string arg1 = ToLua.ToString(L, 2);
                FMOD.MODE arg2 = (FMOD.MODE)ToLua.ToObject(L, 3);
                FMOD.Sound arg3 = null;
                FMOD.RESULT o = arg0.createStream(arg1, arg2, out arg3);
                ToLua.Push(L, o);
                ToLua.PushObject(L, arg3);
                return 2;
            }
            else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(byte[]),typeof(FMOD.MODE),typeof(FMOD.CREATESOUNDEXINFO),typeof(LuaOut<FMOD.Sound>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
                FMOD.MODE arg2 = (FMOD.MODE)ToLua.ToObject(L, 3);
                FMOD.CREATESOUNDEXINFO arg3 = (FMOD.CREATESOUNDEXINFO)ToLua.ToObject(L, 4);
                FMOD.Sound arg4 = null;
                FMOD.RESULT o = arg0.createStream(arg1, arg2, ref arg3, out arg4);
                ToLua.Push(L, o);
                ToLua.PushValue(L, arg3);
                ToLua.PushObject(L, arg4);
                return 3;
            }
            else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(FMOD.System),typeof(string),typeof(FMOD.MODE),typeof(FMOD.CREATESOUNDEXINFO),typeof(LuaOut<FMOD.Sound>)))
            {
                FMOD.System arg0 = (FMOD.System)ToLua.ToObject(L, 1);
                string arg1 = ToLua.ToString(L, 2);
                FMOD.MODE arg2 = (FMOD.MODE)ToLua.ToObject(L, 3);
                FMOD.CREATESOUNDEXINFO arg3 = (FMOD.CREATESOUNDEXINFO)ToLua.ToObject(L, 4);
                FMOD.Sound arg4 = null;
                FMOD.RESULT o = arg0.createStream(arg1, arg2, ref arg3, out arg4);
                ToLua.Push(L, o);
                ToLua.PushValue(L, arg3);
                ToLua.PushObject(L, arg4);
                return 3;
            }
            else
            {
                // Reached when no overload matches the count and slot types.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD.System.createStream");
            }
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createDSP(IntPtr L)
	{
		try
		{
			// Three slots: self, a DSP_DESCRIPTION passed by ref from a local copy, and a
			// placeholder for the DSP out.
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.DSP_DESCRIPTION arg0 = (FMOD.DSP_DESCRIPTION)ToLua.CheckObject(L, 2, typeof(FMOD.DSP_DESCRIPTION));
			FMOD.DSP arg1 = null;
			FMOD.RESULT o = obj.createDSP(ref arg0, out arg1);
			ToLua.Push(L, o);
			// It returns the result, the description copy and then the DSP wrapper, three values
			// in all.
			ToLua.PushValue(L, arg0);
			ToLua.PushObject(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createDSPByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Three slots: self, the DSP_TYPE, and a placeholder. Only the result and the DSP are
			// returned.
			FMOD.DSP_TYPE arg0 = (FMOD.DSP_TYPE)ToLua.CheckObject(L, 2, typeof(FMOD.DSP_TYPE));
			FMOD.DSP arg1 = null;
			FMOD.RESULT o = obj.createDSPByType(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createChannelGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is the group name string, and slot 3 is the placeholder for the ChannelGroup
			// returned second.
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.ChannelGroup arg1 = null;
			FMOD.RESULT o = obj.createChannelGroup(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createSoundGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Same shape as createChannelGroup, but for a SoundGroup.
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.SoundGroup arg1 = null;
			FMOD.RESULT o = obj.createSoundGroup(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createReverb3D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Two slots: self and a placeholder. The Reverb3D wrapper is returned second.
			FMOD.Reverb3D arg0 = null;
			FMOD.RESULT o = obj.createReverb3D(out arg0);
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
	static int playSound(IntPtr L)
	{
		try
		{
			// Five slots: self, the Sound, a ChannelGroup, a boolean, and a placeholder for the
			// Channel out.
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.Sound arg0 = (FMOD.Sound)ToLua.CheckObject(L, 2, typeof(FMOD.Sound));
			FMOD.ChannelGroup arg1 = (FMOD.ChannelGroup)ToLua.CheckObject(L, 3, typeof(FMOD.ChannelGroup));
			// The flag must be a Lua boolean for luaL_checkboolean.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			FMOD.Channel arg3 = null;
			FMOD.RESULT o = obj.playSound(arg0, arg1, arg2, out arg3);
			ToLua.Push(L, o);
			// The Channel wrapper set by the call is returned second.
			ToLua.PushObject(L, arg3);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playDSP(IntPtr L)
	{
		try
		{
			// Same layout as playSound, with a DSP in slot 2 in place of the Sound.
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.DSP arg0 = (FMOD.DSP)ToLua.CheckObject(L, 2, typeof(FMOD.DSP));
			FMOD.ChannelGroup arg1 = (FMOD.ChannelGroup)ToLua.CheckObject(L, 3, typeof(FMOD.ChannelGroup));
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			FMOD.Channel arg3 = null;
			FMOD.RESULT o = obj.playDSP(arg0, arg1, arg2, out arg3);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg3);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getChannel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is a truncated int index, and the Channel comes back second.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.Channel arg1 = null;
			FMOD.RESULT o = obj.getChannel(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMasterChannelGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Two slots: self and a placeholder. The master ChannelGroup wrapper is returned
			// second.
			FMOD.ChannelGroup arg0 = null;
			FMOD.RESULT o = obj.getMasterChannelGroup(out arg0);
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
	static int getMasterSoundGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Same shape for the master SoundGroup.
			FMOD.SoundGroup arg0 = null;
			FMOD.RESULT o = obj.getMasterSoundGroup(out arg0);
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
	static int attachChannelGroupToPort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// A uint in slot 2 and a ulong in slot 3, both taken from Lua doubles. A double holds
			// integers exactly only up to 2^53, so a larger index is rounded before the cast.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			ulong arg1 = (ulong)LuaDLL.luaL_checknumber(L, 3);
			// Slot 4 is the ChannelGroup and slot 5 a boolean. Only the result code is returned.
			FMOD.ChannelGroup arg2 = (FMOD.ChannelGroup)ToLua.CheckObject(L, 4, typeof(FMOD.ChannelGroup));
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			FMOD.RESULT o = obj.attachChannelGroupToPort(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int detachChannelGroupFromPort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Two slots: self and the ChannelGroup to detach.
			FMOD.ChannelGroup arg0 = (FMOD.ChannelGroup)ToLua.CheckObject(L, 2, typeof(FMOD.ChannelGroup));
			FMOD.RESULT o = obj.detachChannelGroupFromPort(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setReverbProperties(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 2 is an int index and slot 3 a REVERB_PROPERTIES value, unboxed into a local
			// copy that the call receives by ref. The copy is pushed back second.
			FMOD.REVERB_PROPERTIES arg1 = (FMOD.REVERB_PROPERTIES)ToLua.CheckObject(L, 3, typeof(FMOD.REVERB_PROPERTIES));
			FMOD.RESULT o = obj.setReverbProperties(arg0, ref arg1);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getReverbProperties(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 is a placeholder here, and the properties come back as a value after the
			// result.
			FMOD.REVERB_PROPERTIES arg1;
			FMOD.RESULT o = obj.getReverbProperties(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int lockDSP(IntPtr L)
	{
		try
		{
			// Takes only self. lockDSP and unlockDSP share no state in this wrapper, so the script
			// must call unlockDSP after each lockDSP itself, on Lua error paths too.
			ToLua.CheckArgsCount(L, 1);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.RESULT o = obj.lockDSP();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unlockDSP(IntPtr L)
	{
		try
		{
			// The counterpart of lockDSP, with the same self-only signature.
			ToLua.CheckArgsCount(L, 1);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			FMOD.RESULT o = obj.unlockDSP();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRecordNumDrivers(IntPtr L)
	{
		try
		{
			// Three slots: self plus two placeholders. Two ints come back after the result.
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			int arg1;
			FMOD.RESULT o = obj.getRecordNumDrivers(out arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRecordDriverInfo(IntPtr L)
	{
		try
		{
			// Nine slots: the same layout as getDriverInfo plus a DRIVER_STATE out. Slots 5 to 9
			// are placeholders, and six values return.
			ToLua.CheckArgsCount(L, 9);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Text.StringBuilder arg1 = (System.Text.StringBuilder)ToLua.CheckObject(L, 3, typeof(System.Text.StringBuilder));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			System.Guid arg3;
			int arg4;
			FMOD.SPEAKERMODE arg5;
			int arg6;
			FMOD.DRIVER_STATE arg7;
			FMOD.RESULT o = obj.getRecordDriverInfo(arg0, arg1, arg2, out arg3, out arg4, out arg5, out arg6, out arg7);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg3);
			LuaDLL.lua_pushinteger(L, arg4);
			ToLua.Push(L, arg5);
			LuaDLL.lua_pushinteger(L, arg6);
			// The DRIVER_STATE is pushed last through ToLua.Push, after the int outs.
			ToLua.Push(L, arg7);
			return 6;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRecordPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is the recording driver id, and the uint position comes back as a double.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			uint arg1;
			FMOD.RESULT o = obj.getRecordPosition(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int recordStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Four slots: self, an int id, a Sound, and a boolean. Only the result is returned.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.Sound arg1 = (FMOD.Sound)ToLua.CheckObject(L, 3, typeof(FMOD.Sound));
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			FMOD.RESULT o = obj.recordStart(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int recordStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Self and the int id. Only the result is returned.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.recordStop(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isRecording(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Three slots: self, the id, and a placeholder. The bool out is returned as a Lua
			// boolean.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1;
			FMOD.RESULT o = obj.isRecording(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createGeometry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Two truncated ints in slots 2 and 3, plus a placeholder. The Geometry wrapper is
			// returned second.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.Geometry arg2 = null;
			FMOD.RESULT o = obj.createGeometry(arg0, arg1, out arg2);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setGeometrySettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// A single float input narrowed from a Lua double.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setGeometrySettings(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getGeometrySettings(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			float arg0;
			FMOD.RESULT o = obj.getGeometrySettings(out arg0);
			ToLua.Push(L, o);
			// The float is returned as a Lua number after the result.
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadGeometry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 is read as a raw pointer, so it must be userdata; any other value gives
			// IntPtr.Zero. Slot 3 is a truncated int, and slot 4 is a placeholder for the
			// Geometry.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.Geometry arg2 = null;
			FMOD.RESULT o = obj.loadGeometry(arg0, arg1, out arg2);
			ToLua.Push(L, o);
			ToLua.PushObject(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getGeometryOcclusion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Two VECTORs in slots 2 and 3 are passed by ref from local copies. Slots 4 and 5 are
			// placeholders for the float outs.
			FMOD.VECTOR arg0 = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			FMOD.VECTOR arg1 = (FMOD.VECTOR)ToLua.CheckObject(L, 3, typeof(FMOD.VECTOR));
			float arg2;
			float arg3;
			FMOD.RESULT o = obj.getGeometryOcclusion(ref arg0, ref arg1, out arg2, out arg3);
			ToLua.Push(L, o);
			// Five returns: result, both vectors as they stand after the call, then the two
			// floats.
			ToLua.PushValue(L, arg0);
			ToLua.PushValue(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			LuaDLL.lua_pushnumber(L, arg3);
			return 5;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setNetworkProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Slot 2 must be string input, and it is passed unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.RESULT o = obj.setNetworkProxy(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNetworkProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The StringBuilder in slot 2 and the int length in slot 3 are both real inputs. The
			// builder is passed in place, and only the result is pushed.
			System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.RESULT o = obj.getNetworkProxy(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setNetworkTimeout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// The timeout is a truncated int. The getter below returns it as an integer.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.RESULT o = obj.setNetworkTimeout(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNetworkTimeout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			int arg0;
			FMOD.RESULT o = obj.getNetworkTimeout(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg0);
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
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			// Any userdata pointer is passed on. A non-userdata value, including nil, gives
			// IntPtr.Zero.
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
			FMOD.System obj = (FMOD.System)ToLua.CheckObject(L, 1, typeof(FMOD.System));
			IntPtr arg0;
			FMOD.RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			// The stored pointer is returned as light userdata, in the form setUserData accepted.
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod, comparing two handles with the == operator as declared for
	/// FMOD.HandleBase.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A non-null operand that is not a HandleBase makes the
			// cast throw InvalidCastException, which the catch reports as a Lua error.
			FMOD.HandleBase arg0 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
			FMOD.HandleBase arg1 = (FMOD.HandleBase)ToLua.ToObject(L, 2);
			// Lua 5.1 semantics invoke __eq only when the operands are not already raw-equal, so
			// the same userdata compared with itself never reaches this line.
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
		// Backs __tostring and reads slot 1 without a type check.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			// Pushes the .NET ToString text, so tostring(sys) shows whatever FMOD.System.ToString
			// returns.
			LuaDLL.lua_pushstring(L, obj.ToString());	
		}
		else 
		{
			// When slot 1 yields no object, tostring gets nil instead of a string.
			LuaDLL.lua_pushnil(L);
		}

		// Exactly one value is pushed on both paths, either a string or nil.
		return 1;
	}
}
