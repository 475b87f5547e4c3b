/// <summary>
/// Exposes the FMOD.REVERB_PROPERTIES struct to Lua through the ToLua binding layer. Register
/// builds one class entry with a New constructor, a __tostring metamethod and twelve named fields,
/// each bound to a getter and a setter callback. Every callback reads its arguments from the Lua
/// stack, with the struct value at index 1 and any new value at index 2, and returns how many
/// results it pushed. Because the struct is a value type, setters change an unboxed copy and then
/// write that copy back into the Lua slot. Managed exceptions are caught in the constructor and in
/// every field callback and turned into Lua errors, so they are not left to unwind through the
/// native Lua frames.
/// </summary>
public class FMOD_REVERB_PROPERTIESWrap {
	/// <summary>
	/// Nothing to set up here; every binding is static and reached only through Register.
	/// </summary>
	public FMOD_REVERB_PROPERTIESWrap() {

	}

	/// <summary>
	/// Must run against a live LuaState before any Lua script uses these names. BeginClass has to
	/// come first and EndClass last, because each RegFunction and RegVar in between attaches to the
	/// class that is currently open.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// Opens the class for the struct type; registrations that follow go into it until EndClass
		// closes it.
		L.BeginClass(typeof(FMOD.REVERB_PROPERTIES), null, null);
		// Lua code calls New with either zero or twelve arguments, and the constructor callback
		// decides between the two forms by counting the stack.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_REVERB_PROPERTIES));
		// Lets tostring or print on the value in Lua return the struct's own .NET ToString text.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Each RegVar gives the getter first and the setter second, so reading a field in Lua runs
		// get_X and assigning to it runs set_X.
		L.RegVar("DecayTime", new LuaInterface.LuaCSFunction(get_DecayTime), new LuaInterface.LuaCSFunction(set_DecayTime));
		L.RegVar("EarlyDelay", new LuaInterface.LuaCSFunction(get_EarlyDelay), new LuaInterface.LuaCSFunction(set_EarlyDelay));
		L.RegVar("LateDelay", new LuaInterface.LuaCSFunction(get_LateDelay), new LuaInterface.LuaCSFunction(set_LateDelay));
		L.RegVar("HFReference", new LuaInterface.LuaCSFunction(get_HFReference), new LuaInterface.LuaCSFunction(set_HFReference));
		L.RegVar("HFDecayRatio", new LuaInterface.LuaCSFunction(get_HFDecayRatio), new LuaInterface.LuaCSFunction(set_HFDecayRatio));
		L.RegVar("Diffusion", new LuaInterface.LuaCSFunction(get_Diffusion), new LuaInterface.LuaCSFunction(set_Diffusion));
		L.RegVar("Density", new LuaInterface.LuaCSFunction(get_Density), new LuaInterface.LuaCSFunction(set_Density));
		L.RegVar("LowShelfFrequency", new LuaInterface.LuaCSFunction(get_LowShelfFrequency), new LuaInterface.LuaCSFunction(set_LowShelfFrequency));
		L.RegVar("LowShelfGain", new LuaInterface.LuaCSFunction(get_LowShelfGain), new LuaInterface.LuaCSFunction(set_LowShelfGain));
		L.RegVar("HighCut", new LuaInterface.LuaCSFunction(get_HighCut), new LuaInterface.LuaCSFunction(set_HighCut));
		L.RegVar("EarlyLateMix", new LuaInterface.LuaCSFunction(get_EarlyLateMix), new LuaInterface.LuaCSFunction(set_EarlyLateMix));
		L.RegVar("WetLevel", new LuaInterface.LuaCSFunction(get_WetLevel), new LuaInterface.LuaCSFunction(set_WetLevel));
		// Closes the class; a RegVar or RegFunction placed after this line would not attach to
		// this type.
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a LuaCSFunction callback that native Lua code calls through a delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFMOD_REVERB_PROPERTIES(System.IntPtr L) {
		try {
			// The stack top equals the number of arguments passed to New, since nothing has been
			// pushed yet.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Exactly twelve arguments pick the full constructor. For example, New(1.5, 7, 11,
			// ...) yields arg0 = 1.5 as the first constructor parameter, so the argument order
			// must follow that constructor's parameter order.
			if (count == 12) {
				// luaL_checknumber returns a double, and the cast narrows it to float, so a value
				// such as 0.1 is stored as the nearest float rather than exactly.
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float arg6 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				float arg7 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				float arg8 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				float arg9 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
				float arg10 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 11);
				float arg11 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 12);
				FMOD.REVERB_PROPERTIES obj = new FMOD.REVERB_PROPERTIES(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
				// Boxes the new struct onto the stack, and returning 1 tells Lua that one result
				// was produced.
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			} else if (count == 0) {
				FMOD.REVERB_PROPERTIES obj = new FMOD.REVERB_PROPERTIES();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			} else {
				// Any other count, such as 1 or 11 arguments, raises a Lua error that names the
				// constructor.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.REVERB_PROPERTIES.New");
			}
		}
		catch(System.Exception e) {
			// Turns a managed exception into a Lua error instead of letting it escape into native
			// code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L) {
		// Index 1 holds the value that tostring was called on.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		// A nil or unconvertible slot gives null, and in that case nil is pushed instead of
		// calling ToString.
		if (obj != null) {
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		} else {
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		// Both branches push exactly one value, so the result count is always 1.
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DecayTime(System.IntPtr L) {
		// Declared outside the try so that the catch can tell whether the failure came from a nil
		// self value.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing copies the struct. If slot 1 is nil, the unboxing throws and the catch
			// reports an indexing error on a nil value; if slot 1 holds some other type, the cast
			// fails and the exception's own message is used.
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.DecayTime;
			// lua_pushnumber takes a double, so the float is widened exactly and no precision is
			// lost on the way out.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			// The message is chosen by whether self was nil. For example, point.DecayTime with
			// point = nil reports the nil-index text, while a wrong type reports the cast error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DecayTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EarlyDelay(System.IntPtr L) {
		// Same read pattern as the DecayTime getter, applied to EarlyDelay.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.EarlyDelay;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EarlyDelay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LateDelay(System.IntPtr L) {
		// Same read pattern, applied to LateDelay.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.LateDelay;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LateDelay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HFReference(System.IntPtr L) {
		// Same read pattern, applied to HFReference.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.HFReference;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HFReference on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HFDecayRatio(System.IntPtr L) {
		// Same read pattern, applied to HFDecayRatio.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.HFDecayRatio;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HFDecayRatio on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Diffusion(System.IntPtr L) {
		// Same read pattern, applied to Diffusion.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.Diffusion;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Diffusion on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Density(System.IntPtr L) {
		// Same read pattern, applied to Density.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.Density;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Density on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LowShelfFrequency(System.IntPtr L) {
		// Same read pattern, applied to LowShelfFrequency.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.LowShelfFrequency;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LowShelfFrequency on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LowShelfGain(System.IntPtr L) {
		// Same read pattern, applied to LowShelfGain.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.LowShelfGain;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LowShelfGain on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HighCut(System.IntPtr L) {
		// Same read pattern, applied to HighCut.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.HighCut;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HighCut on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EarlyLateMix(System.IntPtr L) {
		// Same read pattern, applied to EarlyLateMix.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.EarlyLateMix;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EarlyLateMix on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WetLevel(System.IntPtr L) {
		// Same read pattern, applied to WetLevel.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float ret = obj.WetLevel;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WetLevel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DecayTime(System.IntPtr L) {
		// Kept outside the try so the catch can tell a nil self apart from other failures such as
		// a non-number value.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing yields a local copy, so the assignment below does not yet touch the value
			// stored in Lua.
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			// Index 2 is the right-hand side of the Lua assignment. For example, in r.DecayTime =
			// 2 the value 2 arrives here and is narrowed to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DecayTime = arg0;
			// Writes the changed copy back into stack slot 1 so the Lua-side value sees the new
			// field. Without this step, the assignment would only change the discarded local copy.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			// A setter pushes nothing, so it reports zero results.
			return 0;
		}
		catch(System.Exception e) {
			// Uses the same choice of error message as the getters, keyed on whether self was nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DecayTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EarlyDelay(System.IntPtr L) {
		// Same copy, assign and write-back sequence as the DecayTime setter, for EarlyDelay.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EarlyDelay = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EarlyDelay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LateDelay(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for LateDelay.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LateDelay = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LateDelay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_HFReference(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for HFReference.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HFReference = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HFReference on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_HFDecayRatio(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for HFDecayRatio.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HFDecayRatio = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HFDecayRatio on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Diffusion(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for Diffusion.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Diffusion = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Diffusion on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Density(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for Density.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Density = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Density on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LowShelfFrequency(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for LowShelfFrequency.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LowShelfFrequency = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LowShelfFrequency on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LowShelfGain(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for LowShelfGain.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LowShelfGain = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LowShelfGain on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_HighCut(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for HighCut.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HighCut = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HighCut on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EarlyLateMix(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for EarlyLateMix.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EarlyLateMix = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EarlyLateMix on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_WetLevel(System.IntPtr L) {
		// Same copy, assign and write-back sequence, for WetLevel.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.REVERB_PROPERTIES obj = (FMOD.REVERB_PROPERTIES)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WetLevel = arg0;
			// As in every setter, this write-back must follow the assignment, or the change to
			// WetLevel stays in the local copy.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WetLevel on a nil value" : e.Message);
		}
	}
}
