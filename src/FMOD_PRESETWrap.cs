/*
 * Exposes FMOD.PRESET to Lua as a class derived from System.Object whose static functions each
 * return one reverb preset. Register binds every preset name to a callback that calls the matching
 * FMOD.PRESET factory and pushes the FMOD.REVERB_PROPERTIES result. It then adds a zero-argument
 * New constructor and a __tostring metamethod. Every callback except Lua_ToString wraps its work
 * in try/catch and hands exceptions to toluaL_exception, so C# failures reach Lua as errors
 * instead of escaping through the native call boundary.
 */
using System;
using LuaInterface;

public class FMOD_PRESETWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Unlike PORT_INDEX, which passes null, this class is given System.Object as its base
		// type.
		L.BeginClass(typeof(FMOD.PRESET), typeof(System.Object));
		// The presets are registered as functions, not as read-only variables as in the enum
		// wrappers, so Lua calls them, for example CAVE(), and each call runs the factory again.
		L.RegFunction("OFF", OFF);
		L.RegFunction("GENERIC", GENERIC);
		L.RegFunction("PADDEDCELL", PADDEDCELL);
		L.RegFunction("ROOM", ROOM);
		L.RegFunction("BATHROOM", BATHROOM);
		L.RegFunction("LIVINGROOM", LIVINGROOM);
		L.RegFunction("STONEROOM", STONEROOM);
		L.RegFunction("AUDITORIUM", AUDITORIUM);
		L.RegFunction("CONCERTHALL", CONCERTHALL);
		L.RegFunction("CAVE", CAVE);
		L.RegFunction("ARENA", ARENA);
		L.RegFunction("HANGAR", HANGAR);
		L.RegFunction("CARPETTEDHALLWAY", CARPETTEDHALLWAY);
		L.RegFunction("HALLWAY", HALLWAY);
		L.RegFunction("STONECORRIDOR", STONECORRIDOR);
		L.RegFunction("ALLEY", ALLEY);
		L.RegFunction("FOREST", FOREST);
		L.RegFunction("CITY", CITY);
		L.RegFunction("MOUNTAINS", MOUNTAINS);
		L.RegFunction("QUARRY", QUARRY);
		L.RegFunction("PLAIN", PLAIN);
		L.RegFunction("PARKINGLOT", PARKINGLOT);
		L.RegFunction("SEWERPIPE", SEWERPIPE);
		L.RegFunction("UNDERWATER", UNDERWATER);
		L.RegFunction("New", _CreateFMOD_PRESET);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_PRESET(IntPtr L)
	{
		// The try covers both the argument count and the construction, so an exception from either
		// one reaches the catch below.
		try
		{
			// lua_gettop gives the number of arguments Lua passed, and that count decides between
			// the only supported form and an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FMOD.PRESET obj = new FMOD.PRESET();
				// PRESET is pushed with PushObject, the reference-object path, whereas the
				// presets' REVERB_PROPERTIES results go through PushValue.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument makes construction fail: PRESET.New(1) gives a count of 1 and
				// raises a Lua error naming FMOD.PRESET.New. Whatever luaL_throw returns is passed
				// back as the callback's result.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.PRESET.New");
			}
		}
		catch (Exception e)
		{
			// Turns a C# exception thrown during construction into a Lua error instead of letting
			// it propagate out of the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Each preset callback below has this shape: it checks for zero arguments, calls the static
	/// factory to build a REVERB_PROPERTIES, pushes it as a value, and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OFF(IntPtr L)
	{
		try
		{
			// Argument validation runs first, so if it throws, no preset is built and the catch
			// below reports the error to Lua.
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.OFF();
			// REVERB_PROPERTIES goes through PushValue, the value-type path, the same path
			// PORT_INDEX instances use.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Any exception from the check or from FMOD.PRESET.OFF is turned into a Lua error
			// here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GENERIC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.GENERIC();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PADDEDCELL(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.PADDEDCELL();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ROOM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.ROOM();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BATHROOM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.BATHROOM();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LIVINGROOM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.LIVINGROOM();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int STONEROOM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.STONEROOM();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AUDITORIUM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.AUDITORIUM();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CONCERTHALL(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.CONCERTHALL();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CAVE(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.CAVE();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ARENA(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.ARENA();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HANGAR(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.HANGAR();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CARPETTEDHALLWAY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.CARPETTEDHALLWAY();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HALLWAY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.HALLWAY();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int STONECORRIDOR(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.STONECORRIDOR();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ALLEY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.ALLEY();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FOREST(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.FOREST();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CITY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.CITY();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MOUNTAINS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.MOUNTAINS();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QUARRY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.QUARRY();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PLAIN(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.PLAIN();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PARKINGLOT(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.PARKINGLOT();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SEWERPIPE(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.SEWERPIPE();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// UNDERWATER is the last preset bound in Register. Adding a preset means adding a callback
	/// like this one and a matching RegFunction line.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UNDERWATER(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FMOD.REVERB_PROPERTIES o = FMOD.PRESET.UNDERWATER();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __tostring metamethod: it reads the value at stack index 1, the object being
	/// converted, and pushes its C# ToString text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		// A null result from ToObject pushes nil instead of calling ToString. Either branch leaves
		// exactly one value, which matches the return of 1.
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
