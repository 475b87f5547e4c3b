/*
 * Exposes the MicroPhoneInput component to Lua: Register declares the class with MonoBehaviour as
 * its base and binds each Lua-visible name to one static callback below. Every callback reads its
 * arguments from the Lua stack L, calls the matching C# member, pushes any result, and returns how
 * many values it pushed. Instance calls expect the object itself as argument 1, so Lua must use
 * colon syntax. ForceToSpeaker and getInstance are static and take no arguments. C# exceptions are
 * caught in each callback and handed to Lua as errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class MicroPhoneInputWrap
{
	/// <summary>
	/// Must run while the Lua state is set up, before scripts use MicroPhoneInput. BeginClass and
	/// EndClass bracket the registrations, and naming MonoBehaviour as base lets lookups of names
	/// not listed here resolve on the base class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MicroPhoneInput), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ForceToSpeaker", new LuaCSFunction(MicroPhoneInputWrap.ForceToSpeaker));
		L.RegFunction("getInstance", new LuaCSFunction(MicroPhoneInputWrap.getInstance));
		L.RegFunction("StartRecord", new LuaCSFunction(MicroPhoneInputWrap.StartRecord));
		L.RegFunction("StopPlayRecord", new LuaCSFunction(MicroPhoneInputWrap.StopPlayRecord));
		L.RegFunction("StopRecord", new LuaCSFunction(MicroPhoneInputWrap.StopRecord));
		L.RegFunction("GetClipData", new LuaCSFunction(MicroPhoneInputWrap.GetClipData));
		L.RegFunction("PlayRecord", new LuaCSFunction(MicroPhoneInputWrap.PlayRecord));
		L.RegFunction("GetAveragedVolume", new LuaCSFunction(MicroPhoneInputWrap.GetAveragedVolume));
		// __eq and __tostring are Lua metamethods, so == between two wrapped objects and
		// tostring() reach op_Equality and Lua_ToString.
		L.RegFunction("__eq", new LuaCSFunction(MicroPhoneInputWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(MicroPhoneInputWrap.Lua_ToString));
		// Each RegVar pairs a getter and a setter, so reading obj.sensitivity in Lua calls
		// get_sensitivity and assigning to it calls set_sensitivity.
		L.RegVar("sensitivity", new LuaCSFunction(MicroPhoneInputWrap.get_sensitivity), new LuaCSFunction(MicroPhoneInputWrap.set_sensitivity));
		L.RegVar("loudness", new LuaCSFunction(MicroPhoneInputWrap.get_loudness), new LuaCSFunction(MicroPhoneInputWrap.set_loudness));
		L.RegVar("audioSource", new LuaCSFunction(MicroPhoneInputWrap.get_audioSource), new LuaCSFunction(MicroPhoneInputWrap.set_audioSource));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForceToSpeaker(IntPtr L)
	{
		int result;
		try
		{
			// Exactly zero arguments are allowed, so MicroPhoneInput:ForceToSpeaker() fails: colon
			// syntax passes the class as an extra argument.
			ToLua.CheckArgsCount(L, 0);
			MicroPhoneInput.ForceToSpeaker();
			result = 0;
		}
		catch (Exception e)
		{
			// Catching here keeps the C# exception from leaving the callback; toluaL_exception
			// reports it to Lua as an error instead.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			MicroPhoneInput o = MicroPhoneInput.getInstance();
			ToLua.Push(L, o);
			// One value, the instance, is left on the stack for Lua, hence 1.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartRecord(IntPtr L)
	{
		int result;
		try
		{
			// Argument 1 is the receiver; CheckObject raises an error if it is not a
			// MicroPhoneInput, so StartRecord is never reached on a wrong value.
			ToLua.CheckArgsCount(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)ToLua.CheckObject(L, 1, typeof(MicroPhoneInput));
			microPhoneInput.StartRecord();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopPlayRecord(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)ToLua.CheckObject(L, 1, typeof(MicroPhoneInput));
			microPhoneInput.StopPlayRecord();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopRecord(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)ToLua.CheckObject(L, 1, typeof(MicroPhoneInput));
			microPhoneInput.StopRecord();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)ToLua.CheckObject(L, 1, typeof(MicroPhoneInput));
			byte[] clipData = microPhoneInput.GetClipData();
			// The recorded bytes go back as a single return value.
			ToLua.Push(L, clipData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayRecord(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)ToLua.CheckObject(L, 1, typeof(MicroPhoneInput));
			microPhoneInput.PlayRecord();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAveragedVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)ToLua.CheckObject(L, 1, typeof(MicroPhoneInput));
			float averagedVolume = microPhoneInput.GetAveragedVolume();
			// Lua numbers are doubles, so the float widens without loss; for example, 0.25f
			// arrives as 0.25.
			LuaDLL.lua_pushnumber(L, (double)averagedVolume);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are cast to UnityEngine.Object so Unity's overloaded == applies, which
			// treats destroyed objects as null, rather than plain reference equality.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// There is no try block here. A null from ToObject is answered with nil rather than an
		// error, and either branch pushes exactly one value.
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sensitivity(IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a nil receiver from other
		// failures. A null obj makes the member access throw, and Lua then sees "attempt to index
		// sensitivity on a nil value" instead of the raw exception text.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)obj;
			float sensitivity = microPhoneInput.sensitivity;
			LuaDLL.lua_pushnumber(L, (double)sensitivity);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index sensitivity on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loudness(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Same nil-receiver reporting as get_sensitivity; a receiver of the wrong type fails
			// at the cast and reports that exception's message.
			obj = ToLua.ToObject(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)obj;
			float loudness = microPhoneInput.loudness;
			LuaDLL.lua_pushnumber(L, (double)loudness);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index loudness on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioSource(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)obj;
			UnityEngine.AudioSource audioSource = microPhoneInput.audioSource;
			ToLua.Push(L, audioSource);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index audioSource on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sensitivity(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)obj;
			// luaL_checknumber rejects a non-number second argument. The double is narrowed to
			// float, so 0.1 is stored as the nearest float, about 0.100000001.
			float sensitivity = (float)LuaDLL.luaL_checknumber(L, 2);
			microPhoneInput.sensitivity = sensitivity;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index sensitivity on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loudness(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)obj;
			float loudness = (float)LuaDLL.luaL_checknumber(L, 2);
			microPhoneInput.loudness = loudness;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index loudness on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioSource(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MicroPhoneInput microPhoneInput = (MicroPhoneInput)obj;
			// Argument 2 must be an AudioSource; CheckUnityObject rejects other types before the
			// field is touched.
			UnityEngine.AudioSource audioSource = (UnityEngine.AudioSource)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.AudioSource));
			microPhoneInput.audioSource = audioSource;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index audioSource on a nil value" : e.Message);
		}
		return result;
	}
}
