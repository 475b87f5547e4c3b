/// <summary>
/// Exposes every field of FMOD.ADVANCEDSETTINGS to Lua scripts through the tolua LuaInterface
/// runtime. Register builds a Lua class with a New constructor, a __tostring metamethod, and one
/// getter and setter pair per field, so that when a script reads or assigns a field, the matching
/// get_ or set_ callback runs. Each getter and setter finds the settings value in Lua stack slot 1.
/// A getter pushes one converted value and returns 1. A setter reads the new value from slot 2,
/// assigns it on a local copy, and writes that copy back into slot 1 with SetBack. Any exception in
/// these callbacks becomes a Lua error carrying either a nil-index message or the exception's own
/// text.
/// </summary>
public class FMOD_ADVANCEDSETTINGSWrap {
	/// <summary>
	/// Must run once on the LuaState before any script touches the type. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass so that it lands in the class table
	/// being built.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// Opens the class for the settings type, and everything registered until EndClass is
		// attached to it.
		L.BeginClass(typeof(FMOD.ADVANCEDSETTINGS), null, null);
		// Scripts create a value with New(), which maps to _CreateFMOD_ADVANCEDSETTINGS and not to
		// a C# constructor overload.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_ADVANCEDSETTINGS));
		// __tostring is the Lua metamethod used by tostring() and print, so printing a settings
		// value shows its C# ToString text.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Each RegVar binds one Lua field name to a getter and a setter. The string must match
		// what scripts index, and both callbacks must touch the same C# field, or a script would
		// read back a different field than it wrote.
		L.RegVar("cbSize", new LuaInterface.LuaCSFunction(get_cbSize), new LuaInterface.LuaCSFunction(set_cbSize));
		L.RegVar("maxMPEGCodecs", new LuaInterface.LuaCSFunction(get_maxMPEGCodecs), new LuaInterface.LuaCSFunction(set_maxMPEGCodecs));
		L.RegVar("maxADPCMCodecs", new LuaInterface.LuaCSFunction(get_maxADPCMCodecs), new LuaInterface.LuaCSFunction(set_maxADPCMCodecs));
		L.RegVar("maxXMACodecs", new LuaInterface.LuaCSFunction(get_maxXMACodecs), new LuaInterface.LuaCSFunction(set_maxXMACodecs));
		L.RegVar("maxVorbisCodecs", new LuaInterface.LuaCSFunction(get_maxVorbisCodecs), new LuaInterface.LuaCSFunction(set_maxVorbisCodecs));
		L.RegVar("maxAT9Codecs", new LuaInterface.LuaCSFunction(get_maxAT9Codecs), new LuaInterface.LuaCSFunction(set_maxAT9Codecs));
		L.RegVar("maxFADPCMCodecs", new LuaInterface.LuaCSFunction(get_maxFADPCMCodecs), new LuaInterface.LuaCSFunction(set_maxFADPCMCodecs));
		L.RegVar("maxPCMCodecs", new LuaInterface.LuaCSFunction(get_maxPCMCodecs), new LuaInterface.LuaCSFunction(set_maxPCMCodecs));
		L.RegVar("ASIONumChannels", new LuaInterface.LuaCSFunction(get_ASIONumChannels), new LuaInterface.LuaCSFunction(set_ASIONumChannels));
		// Pointer-typed fields travel as light userdata, so scripts can hold and pass the address
		// but cannot read the memory behind it from Lua.
		L.RegVar("ASIOChannelList", new LuaInterface.LuaCSFunction(get_ASIOChannelList), new LuaInterface.LuaCSFunction(set_ASIOChannelList));
		L.RegVar("ASIOSpeakerList", new LuaInterface.LuaCSFunction(get_ASIOSpeakerList), new LuaInterface.LuaCSFunction(set_ASIOSpeakerList));
		L.RegVar("HRTFMinAngle", new LuaInterface.LuaCSFunction(get_HRTFMinAngle), new LuaInterface.LuaCSFunction(set_HRTFMinAngle));
		L.RegVar("HRTFMaxAngle", new LuaInterface.LuaCSFunction(get_HRTFMaxAngle), new LuaInterface.LuaCSFunction(set_HRTFMaxAngle));
		L.RegVar("HRTFFreq", new LuaInterface.LuaCSFunction(get_HRTFFreq), new LuaInterface.LuaCSFunction(set_HRTFFreq));
		L.RegVar("vol0virtualvol", new LuaInterface.LuaCSFunction(get_vol0virtualvol), new LuaInterface.LuaCSFunction(set_vol0virtualvol));
		L.RegVar("defaultDecodeBufferSize", new LuaInterface.LuaCSFunction(get_defaultDecodeBufferSize), new LuaInterface.LuaCSFunction(set_defaultDecodeBufferSize));
		L.RegVar("profilePort", new LuaInterface.LuaCSFunction(get_profilePort), new LuaInterface.LuaCSFunction(set_profilePort));
		L.RegVar("geometryMaxFadeTime", new LuaInterface.LuaCSFunction(get_geometryMaxFadeTime), new LuaInterface.LuaCSFunction(set_geometryMaxFadeTime));
		L.RegVar("distanceFilterCenterFreq", new LuaInterface.LuaCSFunction(get_distanceFilterCenterFreq), new LuaInterface.LuaCSFunction(set_distanceFilterCenterFreq));
		L.RegVar("reverb3Dinstance", new LuaInterface.LuaCSFunction(get_reverb3Dinstance), new LuaInterface.LuaCSFunction(set_reverb3Dinstance));
		L.RegVar("DSPBufferPoolSize", new LuaInterface.LuaCSFunction(get_DSPBufferPoolSize), new LuaInterface.LuaCSFunction(set_DSPBufferPoolSize));
		L.RegVar("stackSizeStream", new LuaInterface.LuaCSFunction(get_stackSizeStream), new LuaInterface.LuaCSFunction(set_stackSizeStream));
		L.RegVar("stackSizeNonBlocking", new LuaInterface.LuaCSFunction(get_stackSizeNonBlocking), new LuaInterface.LuaCSFunction(set_stackSizeNonBlocking));
		L.RegVar("stackSizeMixer", new LuaInterface.LuaCSFunction(get_stackSizeMixer), new LuaInterface.LuaCSFunction(set_stackSizeMixer));
		// resamplerMethod is the only enum-typed field registered here, so its two callbacks use
		// the generic ToLua push and check instead of the numeric ones.
		L.RegVar("resamplerMethod", new LuaInterface.LuaCSFunction(get_resamplerMethod), new LuaInterface.LuaCSFunction(set_resamplerMethod));
		L.RegVar("commandQueueSize", new LuaInterface.LuaCSFunction(get_commandQueueSize), new LuaInterface.LuaCSFunction(set_commandQueueSize));
		L.RegVar("randomSeed", new LuaInterface.LuaCSFunction(get_randomSeed), new LuaInterface.LuaCSFunction(set_randomSeed));
		// Closes the class opened by BeginClass, after the last of the 27 RegVar calls.
		L.EndClass();
	}
	
	/// <summary>
	/// Backs New(). Stack arguments are ignored, a default-constructed settings value is pushed
	/// with PushValue, and 1 is returned for that single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateFMOD_ADVANCEDSETTINGS(System.IntPtr L) {
		LuaInterface.ToLua.PushValue(L, new FMOD.ADVANCEDSETTINGS());
		return 1;
	}
	
	/// <summary>
	/// Backs __tostring by converting whatever sits in slot 1. Unlike the field callbacks it has no
	/// try/catch, so its failures don't go through toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L) {
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		
		// When ToObject gives null for slot 1, nil is pushed instead of a string, so the script
		// gets nil rather than an error here.
		if (obj != null) {
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else {
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		
		// Both branches leave exactly one value on the stack, which matches the returned count.
		return 1;
	}
	
	/// <summary>
	/// Pattern shared by every get_ callback: take the settings from slot 1, cast it, read one
	/// field, push it, and return 1 so Lua receives exactly that value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cbSize(System.IntPtr L) {
		// obj starts as null so the catch can tell whether a value was obtained. If ToObject
		// returned null, or threw before assigning, the error reads as a nil index; otherwise the
		// exception's own message is used.
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// The cast, or the field read after it, throws when slot 1 held null or another type.
			// Both cases reach the catch, where null is reported with the nil-index message and a
			// wrong type with the cast exception's text.
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.cbSize;
			// int fields go out through lua_pushinteger unchanged, so a stored 16 arrives in Lua
			// as 16.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			// toluaL_exception raises the Lua-side error, and its result is returned so the method
			// yields a value on every path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index cbSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same shape as get_cbSize. Only the field read and the name in the nil message differ, so a
	/// copied getter must change both.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxMPEGCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxMPEGCodecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			// The field name in this message is all a script author sees about which access
			// failed, so it has to match the registered name.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxMPEGCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Reads from the copy taken out of slot 1. A read never changes the Lua-side value, so no
	/// SetBack follows.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxADPCMCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxADPCMCodecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxADPCMCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A value made by New and never assigned returns the type's default for this field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxXMACodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxXMACodecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxXMACodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The integer pushed here equals what set_maxVorbisCodecs stored after truncation, so a script
	/// that assigned 2.7 reads back 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxVorbisCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxVorbisCodecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxVorbisCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Indexing this field on nil leaves obj null, which produces the nil-index error naming
	/// maxAT9Codecs instead of a cast message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxAT9Codecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxAT9Codecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxAT9Codecs on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxFADPCMCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxFADPCMCodecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxFADPCMCodecs on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxPCMCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.maxPCMCodecs;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxPCMCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returned as a plain int. Neither this getter nor its setter checks the range.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASIONumChannels(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.ASIONumChannels;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ASIONumChannels on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The IntPtr is pushed as light userdata. Lua gets the raw address with no type tag, and its
	/// garbage collector neither keeps that memory alive nor frees it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASIOChannelList(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			System.IntPtr ret = self.ASIOChannelList;
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ASIOChannelList on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A zero pointer arrives in Lua as a light userdata holding NULL, not as nil, so a nil test in
	/// script will not detect it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASIOSpeakerList(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			System.IntPtr ret = self.ASIOSpeakerList;
			LuaInterface.LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ASIOSpeakerList on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// float fields are widened to double by lua_pushnumber, so Lua sees the float's rounding. A
	/// field set to 0.1 reads back as roughly 0.100000001490116.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HRTFMinAngle(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float ret = self.HRTFMinAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index HRTFMinAngle on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Nothing relates this value to HRTFMinAngle. Each getter returns what was stored, even when
	/// the minimum exceeds the maximum.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HRTFMaxAngle(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float ret = self.HRTFMaxAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index HRTFMaxAngle on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HRTFFreq(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float ret = self.HRTFFreq;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index HRTFFreq on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Returns the stored float widened to double, with the same rounding seen in the other float
	/// getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_vol0virtualvol(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float ret = self.vol0virtualvol;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index vol0virtualvol on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A uint goes out as a double through lua_pushnumber. Every value up to 4294967295 is exact in
	/// a double, so nothing is lost.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_defaultDecodeBufferSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.defaultDecodeBufferSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index defaultDecodeBufferSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A ushort widens to double without loss, so Lua sees a whole number from 0 to 65535.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_profilePort(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			ushort ret = self.profilePort;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index profilePort on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_geometryMaxFadeTime(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.geometryMaxFadeTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index geometryMaxFadeTime on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_distanceFilterCenterFreq(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float ret = self.distanceFilterCenterFreq;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index distanceFilterCenterFreq on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Pushed as an integer, so negative values pass through as they are: -1 reads back as -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_reverb3Dinstance(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.reverb3Dinstance;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index reverb3Dinstance on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DSPBufferPoolSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int ret = self.DSPBufferPoolSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DSPBufferPoolSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Like the other uint fields, this is pushed as a double and reads back exactly as stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stackSizeStream(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.stackSizeStream;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stackSizeStream on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stackSizeNonBlocking(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.stackSizeNonBlocking;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stackSizeNonBlocking on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stackSizeMixer(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.stackSizeMixer;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stackSizeMixer on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The enum value goes through ToLua.Push, which picks its Lua representation from the value's
	/// type, unlike the numeric pushes used for every other field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_resamplerMethod(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			FMOD.DSP_RESAMPLER ret = self.resamplerMethod;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index resamplerMethod on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_commandQueueSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.commandQueueSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index commandQueueSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Reads back exactly across the full uint range. For example, 4000000000 returns 4000000000,
	/// because a double holds every 32-bit unsigned value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_randomSeed(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint ret = self.randomSeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index randomSeed on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Pattern shared by every set_ callback. Lua passes the settings value in slot 1 and the new
	/// value in slot 2. The field is assigned on the local copy, which SetBack then stores into
	/// slot 1. The method returns 0 because an assignment yields no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cbSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			// luaL_checknumber raises a Lua error when slot 2 is neither a number nor a numeric
			// string, so "12" is accepted as 12. The cast to int then truncates toward zero: 5.9
			// becomes 5 and -5.9 becomes -5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.cbSize = arg0;
			// ADVANCEDSETTINGS is a struct, so the cast from obj unboxed a copy and the assignment
			// changed only self. SetBack writes self back; without it the script would never see
			// the new value.
			LuaInterface.ToLua.SetBack(L, 1, self);
			// Zero results, since a Lua field assignment discards any return values.
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index cbSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Stores the codec limit as given. No bound is enforced, so 0 or a negative number is kept
	/// unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxMPEGCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxMPEGCodecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxMPEGCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A number beyond int's range, such as 3e9, has no defined int result under C#'s unchecked
	/// conversion, so the stored value is unpredictable unless the build enables checked
	/// arithmetic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxADPCMCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxADPCMCodecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxADPCMCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// SetBack targets slot 1, the same slot ToObject read, so the change lands on the value the
	/// script indexed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxXMACodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxXMACodecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxXMACodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Numbers with a fraction are truncated before storing, so 4.99 stores 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxVorbisCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxVorbisCodecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxVorbisCodecs on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxAT9Codecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxAT9Codecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxAT9Codecs on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxFADPCMCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxFADPCMCodecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxFADPCMCodecs on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_maxPCMCodecs(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.maxPCMCodecs = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index maxPCMCodecs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Stores the count without comparing it to anything, including the pointer fields that follow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ASIONumChannels(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.ASIONumChannels = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ASIONumChannels on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// lua_touserdata takes the address from slot 2 for both full and light userdata and returns
	/// NULL, stored as IntPtr.Zero, for any other Lua type. Passing nil or a number therefore
	/// clears the pointer instead of raising an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ASIOChannelList(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			System.IntPtr arg0 = LuaInterface.LuaDLL.lua_touserdata(L, 2);
			self.ASIOChannelList = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ASIOChannelList on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Only the address is stored. Nothing here copies or pins the memory it points to.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ASIOSpeakerList(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			System.IntPtr arg0 = LuaInterface.LuaDLL.lua_touserdata(L, 2);
			self.ASIOSpeakerList = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ASIOSpeakerList on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The double from Lua is narrowed to float, so digits beyond about seven are lost: 12.3456789
	/// is stored as roughly 12.345679.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HRTFMinAngle(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.HRTFMinAngle = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index HRTFMinAngle on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Accepts any number, including one smaller than HRTFMinAngle, because no ordering between the
	/// two is enforced.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HRTFMaxAngle(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.HRTFMaxAngle = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index HRTFMaxAngle on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HRTFFreq(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.HRTFFreq = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index HRTFFreq on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Negative numbers and values above 1 are stored unchanged. The setter only converts to float
	/// and does not clamp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_vol0virtualvol(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.vol0virtualvol = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index vol0virtualvol on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A negative Lua number has no defined uint result under unchecked conversion, so a script
	/// passing -1 does not reliably get 0 or 4294967295.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_defaultDecodeBufferSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.defaultDecodeBufferSize = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index defaultDecodeBufferSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Truncates to ushort. A whole number from 0 to 65535 is stored exactly, e.g. 9264.0 as 9264,
	/// while larger or negative numbers fall outside the type's range.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_profilePort(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.profilePort = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index profilePort on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Truncated to uint like the other unsigned setters, so 250.7 stores 250.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_geometryMaxFadeTime(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.geometryMaxFadeTime = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index geometryMaxFadeTime on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_distanceFilterCenterFreq(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.distanceFilterCenterFreq = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index distanceFilterCenterFreq on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Signed, so negative values are stored as given. A fractional value truncates toward zero:
	/// -2.5 stores -2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_reverb3Dinstance(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.reverb3Dinstance = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index reverb3Dinstance on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DSPBufferPoolSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.DSPBufferPoolSize = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DSPBufferPoolSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// The stack-size setters each truncate to uint and store the value without any minimum, so 0
	/// is kept as 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stackSizeStream(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.stackSizeStream = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stackSizeStream on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stackSizeNonBlocking(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.stackSizeNonBlocking = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stackSizeNonBlocking on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stackSizeMixer(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.stackSizeMixer = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index stackSizeMixer on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Slot 2 is checked against the DSP_RESAMPLER type by CheckObject instead of being read with
	/// luaL_checknumber, and the result is cast to the enum before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_resamplerMethod(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			FMOD.DSP_RESAMPLER arg0 = (FMOD.DSP_RESAMPLER)LuaInterface.ToLua.CheckObject(L, 2, typeof(FMOD.DSP_RESAMPLER));
			self.resamplerMethod = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index resamplerMethod on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// A fractional size is truncated, so 1024.9 stores 1024.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_commandQueueSize(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.commandQueueSize = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index commandQueueSize on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Fractional seeds are truncated, so 12.9 and 12 store the same seed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_randomSeed(System.IntPtr L) {
		object obj = null;
		
		try {
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FMOD.ADVANCEDSETTINGS self = (FMOD.ADVANCEDSETTINGS)obj;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.randomSeed = arg0;
			LuaInterface.ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index randomSeed on a nil value" : e.Message);
		}
	}
}
