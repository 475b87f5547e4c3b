/*
 * Binds FMOD.Studio.EventDescription to Lua. Register opens a class entry, attaches each wrapper
 * under its Lua name, adds New, __eq and __tostring, then closes the entry. Each method wrapper
 * checks that slot 1 holds an EventDescription, calls the same-named method, and pushes results.
 * Where the method has an out parameter, it pushes the FMOD.RESULT first and the out value second,
 * and returns that count. In wrappers with a try block, a thrown exception is turned into a Lua
 * error by toluaL_exception instead of propagating out of the callback.
 */
using System;
using LuaInterface;

public class FMOD_Studio_EventDescriptionWrap
{
	public static void Register(LuaState L)
	{
		// Registers the class with System.Object as its base type.
		L.BeginClass(typeof(FMOD.Studio.EventDescription), typeof(System.Object), null);
		L.RegFunction("getID", getID);
		L.RegFunction("getPath", getPath);
		L.RegFunction("getParameterCount", getParameterCount);
		L.RegFunction("getParameterByIndex", getParameterByIndex);
		L.RegFunction("getParameter", getParameter);
		L.RegFunction("getUserPropertyCount", getUserPropertyCount);
		L.RegFunction("getUserPropertyByIndex", getUserPropertyByIndex);
		L.RegFunction("getUserProperty", getUserProperty);
		L.RegFunction("getLength", getLength);
		L.RegFunction("getMinimumDistance", getMinimumDistance);
		L.RegFunction("getMaximumDistance", getMaximumDistance);
		L.RegFunction("isOneshot", isOneshot);
		L.RegFunction("isStream", isStream);
		L.RegFunction("is3D", is3D);
		L.RegFunction("createInstance", createInstance);
		L.RegFunction("getInstanceCount", getInstanceCount);
		L.RegFunction("getInstanceList", getInstanceList);
		L.RegFunction("loadSampleData", loadSampleData);
		L.RegFunction("unloadSampleData", unloadSampleData);
		L.RegFunction("getSampleLoadingState", getSampleLoadingState);
		L.RegFunction("releaseAllInstances", releaseAllInstances);
		L.RegFunction("setCallback", setCallback);
		L.RegFunction("getUserData", getUserData);
		L.RegFunction("setUserData", setUserData);
        L.RegFunction("New", _CreateFMOD_Studio_EventDescription);
        // __eq and __tostring are Lua metamethods, so == between two wrapped values and tostring()
        // are routed to the last two wrappers.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_Studio_EventDescription(IntPtr L)
	{
		try 
		{
            // lua_gettop gives the number of arguments Lua passed, and only the single-argument
            // form is accepted.
            int count = LuaDLL.lua_gettop(L);

			if(count == 1)
			{
                // Slot 1 is read as a raw userdata pointer and passed unchanged to the
                // EventDescription constructor.
                IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
                FMOD.Studio.EventDescription obj = new FMOD.Studio.EventDescription(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}

            // Any other argument count, including zero, raises a Lua error whose message names the
            // constructor.
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Studio.EventDescription.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getID(IntPtr L)
	{
		try
		{
            // Two arguments are required: the description in slot 1 and a second slot that is
            // never read, because the out value comes back as a result instead.
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
            System.Guid arg0;
            // The out value is pushed whatever the RESULT is, so Lua code should test the first
            // result before using the second.
            FMOD.RESULT o = obj.getID(out arg0);
            ToLua.Push(L, o);
            // PushValue is used because Guid is a struct, and the two pushes make the return count
            // 2.
            ToLua.PushValue(L, arg0);
            return 2;
		}
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			string arg0;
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
	static int getParameterCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			int arg0;
			FMOD.RESULT o = obj.getParameterCount(out arg0);
			ToLua.Push(L, o);
			// Integer out values use lua_pushinteger. The float distances below use
			// lua_pushnumber, and the yes/no queries use lua_pushboolean.
			LuaDLL.lua_pushinteger(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getParameterByIndex(IntPtr L)
	{
		try
		{
			// Three slots are checked: the description, the index, and an unread slot that matches
			// the out parameter.
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			// luaL_checknumber rejects a non-number, and the cast truncates toward zero, so 2.7
			// selects index 2 and -0.5 selects 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.Studio.PARAMETER_DESCRIPTION arg1;
			FMOD.RESULT o = obj.getParameterByIndex(arg0, out arg1);
			ToLua.Push(L, o);
			// PARAMETER_DESCRIPTION is a struct, so it goes through PushValue like the Guid in
			// getID.
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getParameter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			// CheckString requires a string in slot 2 as the lookup name. The property lookups
			// below do the same.
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.Studio.PARAMETER_DESCRIPTION arg1;
			FMOD.RESULT o = obj.getParameter(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserPropertyCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			int arg0;
			FMOD.RESULT o = obj.getUserPropertyCount(out arg0);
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
	static int getUserPropertyByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			// Index conversion works as in getParameterByIndex: it truncates toward zero after a
			// number check.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FMOD.Studio.USER_PROPERTY arg1;
			FMOD.RESULT o = obj.getUserPropertyByIndex(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserProperty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			string arg0 = ToLua.CheckString(L, 2);
			FMOD.Studio.USER_PROPERTY arg1;
			FMOD.RESULT o = obj.getUserProperty(arg0, out arg1);
			ToLua.Push(L, o);
			ToLua.PushValue(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			int arg0;
			FMOD.RESULT o = obj.getLength(out arg0);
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
	static int getMinimumDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			float arg0;
			FMOD.RESULT o = obj.getMinimumDistance(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMaximumDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			float arg0;
			FMOD.RESULT o = obj.getMaximumDistance(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushnumber(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isOneshot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			bool arg0;
			FMOD.RESULT o = obj.isOneshot(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isStream(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			bool arg0;
			FMOD.RESULT o = obj.isStream(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int is3D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			bool arg0;
			FMOD.RESULT o = obj.is3D(out arg0);
			ToLua.Push(L, o);
			LuaDLL.lua_pushboolean(L, arg0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.Studio.EventInstance arg0;
			// The new EventInstance is pushed with PushObject, unlike the struct results that use
			// PushValue.
			FMOD.RESULT o = obj.createInstance(out arg0);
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
	static int getInstanceCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			int arg0;
			FMOD.RESULT o = obj.getInstanceCount(out arg0);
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
	static int getInstanceList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.Studio.EventInstance[] arg0;
			FMOD.RESULT o = obj.getInstanceList(out arg0);
			ToLua.Push(L, o);
			// The whole instance array is pushed as a single Lua value.
			ToLua.Push(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadSampleData(IntPtr L)
	{
		try
		{
			// Methods without an out parameter take only the description and return just the
			// RESULT.
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.RESULT o = obj.loadSampleData();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unloadSampleData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.RESULT o = obj.unloadSampleData();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSampleLoadingState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.Studio.LOADING_STATE arg0;
			FMOD.RESULT o = obj.getSampleLoadingState(out arg0);
			ToLua.Push(L, o);
			// LOADING_STATE is an enum and uses the same Push overload as RESULT.
			ToLua.Push(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int releaseAllInstances(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.RESULT o = obj.releaseAllInstances();
			ToLua.Push(L, o);
			return 1;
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
			// The three slots are the description, the callback and the callback-type mask.
			ToLua.CheckArgsCount(L, 3);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			FMOD.Studio.EVENT_CALLBACK arg0 = null;
			// The callback slot may hold either a Lua function or an existing EVENT_CALLBACK
			// object, and the branch picks the conversion.
			LuaTypes types = LuaDLL.lua_type(L, 2);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				// Anything other than a Lua function must already be an EVENT_CALLBACK object, or
				// CheckObject rejects it.
				arg0 = (FMOD.Studio.EVENT_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.EVENT_CALLBACK));
			}
			else
			{
				// The Lua function is wrapped by DelegateFactory into an EVENT_CALLBACK, and the
				// as cast gives null if the factory returns any other delegate type.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.Studio.EVENT_CALLBACK), func) as FMOD.Studio.EVENT_CALLBACK;
			}

			// The mask must arrive as an EVENT_CALLBACK_TYPE object. It is unboxed through uint
			// and cast back to the enum.
			FMOD.Studio.EVENT_CALLBACK_TYPE arg1 = (FMOD.Studio.EVENT_CALLBACK_TYPE)(uint)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.EVENT_CALLBACK_TYPE));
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
	static int getUserData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			IntPtr arg0;
			FMOD.RESULT o = obj.getUserData(out arg0);
			ToLua.Push(L, o);
			// The pointer is pushed as light userdata, the same kind of value that setUserData
			// reads back with lua_touserdata.
			LuaDLL.lua_pushlightuserdata(L, arg0);
			return 2;
		}
		catch(Exception e)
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
			FMOD.Studio.EventDescription obj = (FMOD.Studio.EventDescription)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.EventDescription));
			// lua_touserdata returns the block address of a full or light userdata, and
			// IntPtr.Zero for any other value such as nil or a number.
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
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than CheckObject, so each operand is cast straight to
			// HandleBase. A non-HandleBase object makes the cast throw, and the catch turns that
			// into a Lua error.
			FMOD.Studio.HandleBase arg0 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 1);
			FMOD.Studio.HandleBase arg1 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 2);
			// This uses HandleBase's == operator if it defines one, and reference equality
			// otherwise.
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
		object obj = ToLua.ToObject(L, 1);

		// When slot 1 maps to no object, nil is pushed instead of a string. There is no try block,
		// so an exception from ToString is not converted here.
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
