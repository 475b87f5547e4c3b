/*
 * Exposes a Unity audio-system component to Lua through the ToLua binding layer: Register declares
 * the class as derived from MonoBehaviour and binds each Lua-visible name to one static callback.
 * Each callback reads its arguments off the Lua stack, picks an overload by argument count and
 * types, calls the component, pushes any result and returns how many values it pushed. Managed
 * exceptions are caught and passed to toluaL_exception rather than left to cross into native Lua
 * code. Registrations only attach to this class when they sit between BeginClass and EndClass.
 */
using System;
using LuaInterface;

public class FMOD_StudioSystemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FMOD_StudioSystem), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetEvent", GetEvent);
		L.RegFunction("PlayOneShot", PlayOneShot);
		L.RegFunction("OnApplicationPause", OnApplicationPause);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// The setter slot is null, so Lua can read instance, System and LowLevelSystem but cannot
		// assign them.
		L.RegVar("instance", get_instance, null);
		L.RegVar("System", get_System, null);
		L.RegVar("LowLevelSystem", get_LowLevelSystem, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, which AOT platforms need in order to
	/// call a static C# method from native Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Stack index 1 holds the component itself. A string second argument is tried first,
			// then an FMODAsset. Any other type, or a count other than 2, falls through to the
			// error below.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(FMOD_StudioSystem), typeof(string)))
			{
				FMOD_StudioSystem obj = (FMOD_StudioSystem)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				FMOD.Studio.EventInstance o = obj.GetEvent(arg0);
				ToLua.PushObject(L, o);
				// Returning 1 tells Lua that one result, the event instance, is on the stack.
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(FMOD_StudioSystem), typeof(FMODAsset)))
			{
				FMOD_StudioSystem obj = (FMOD_StudioSystem)ToLua.ToObject(L, 1);
				FMODAsset arg0 = (FMODAsset)ToLua.ToObject(L, 2);
				FMOD.Studio.EventInstance o = obj.GetEvent(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD_StudioSystem.GetEvent");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayOneShot(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A colon call puts self at index 1, so three values mean name or asset plus position,
			// and four add a float.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(FMOD_StudioSystem), typeof(string), typeof(UnityEngine.Vector3)))
			{
				FMOD_StudioSystem obj = (FMOD_StudioSystem)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				obj.PlayOneShot(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(FMOD_StudioSystem), typeof(FMODAsset), typeof(UnityEngine.Vector3)))
			{
				FMOD_StudioSystem obj = (FMOD_StudioSystem)ToLua.ToObject(L, 1);
				FMODAsset arg0 = (FMODAsset)ToLua.ToObject(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				obj.PlayOneShot(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(FMOD_StudioSystem), typeof(string), typeof(UnityEngine.Vector3), typeof(float)))
			{
				FMOD_StudioSystem obj = (FMOD_StudioSystem)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				// lua_tonumber yields a double, which is narrowed to float for the C# overload.
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				obj.PlayOneShot(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FMOD_StudioSystem.PlayOneShot");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationPause(System.IntPtr L)
	{
		try
		{
			// With a single signature, count and types are checked strictly, and any mismatch
			// raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			FMOD_StudioSystem obj = (FMOD_StudioSystem)ToLua.CheckObject(L, 1, typeof(FMOD_StudioSystem));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnApplicationPause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Casting both values to UnityEngine.Object makes the comparison use Unity's
			// overloaded equality operator rather than plain reference equality.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	static int Lua_ToString(System.IntPtr L)
	{
		// If index 1 does not map to a managed object, nil is pushed instead of a string.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(System.IntPtr L)
	{
		// No stack argument is read because instance is static.
		ToLua.Push(L, FMOD_StudioSystem.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_System(System.IntPtr L)
	{
		object obj = null;

		try
		{
			// For a nil receiver obj stays null, so reading System throws, and the catch reports a
			// nil-index message instead of the raw exception text.
			obj = ToLua.ToObject(L, 1);
			FMOD_StudioSystem target = (FMOD_StudioSystem)obj;
			FMOD.Studio.System ret = target.System;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index System on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LowLevelSystem(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			FMOD_StudioSystem target = (FMOD_StudioSystem)obj;
			FMOD.System ret = target.LowLevelSystem;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index LowLevelSystem on a nil value" : e.Message);
		}
	}
}
