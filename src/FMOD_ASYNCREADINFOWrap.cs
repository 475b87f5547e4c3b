/*
 * Exposes FMOD.ASYNCREADINFO to Lua through tolua. Register adds a New constructor, a __tostring
 * metamethod and a getter/setter pair for each field. Every accessor takes the instance from Lua
 * stack slot 1. A getter pushes one converted field and returns 1; a setter reads the new value
 * from slot 2, assigns it and writes the changed instance back to slot 1 with ToLua.SetBack,
 * returning 0. Pointer fields travel as light userdata, the counts as Lua numbers, priority as an
 * integer and done as a delegate, and any failure becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class FMOD_ASYNCREADINFOWrap
{
	/// <summary>
	/// BeginClass with a null base opens the class table and EndClass closes it, so every
	/// RegFunction and RegVar call must sit between the two. Each RegVar string is the exact key
	/// Lua code indexes, paired with the getter and setter defined below.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.ASYNCREADINFO), null);
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_ASYNCREADINFO));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("handle", new LuaCSFunction(get_handle), new LuaCSFunction(set_handle));
		L.RegVar("offset", new LuaCSFunction(get_offset), new LuaCSFunction(set_offset));
		L.RegVar("sizebytes", new LuaCSFunction(get_sizebytes), new LuaCSFunction(set_sizebytes));
		L.RegVar("priority", new LuaCSFunction(get_priority), new LuaCSFunction(set_priority));
		L.RegVar("userdata", new LuaCSFunction(get_userdata), new LuaCSFunction(set_userdata));
		L.RegVar("buffer", new LuaCSFunction(get_buffer), new LuaCSFunction(set_buffer));
		L.RegVar("bytesread", new LuaCSFunction(get_bytesread), new LuaCSFunction(set_bytesread));
		L.RegVar("done", new LuaCSFunction(get_done), new LuaCSFunction(set_done));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFMOD_ASYNCREADINFO(IntPtr L)
	{
		// Pushes default(FMOD.ASYNCREADINFO) as a value; any arguments passed to New are not read.
		ToLua.PushValue(L, default(FMOD.ASYNCREADINFO));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// A nil or unconvertible slot 1 gives null here, and the metamethod then returns nil
		// rather than a string.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_handle(IntPtr L)
    {
		// o is declared outside the try so the catch can tell a nil receiver, where o is still
		// null, from any other failure. The nil case reports "attempt to index handle on a nil
		// value"; otherwise the exception's own message is passed on. Every accessor below follows
		// the same pattern with its own field name.
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            // A nil slot 1 makes this cast or the field read throw, which lands in the catch with
            // the nil-specific message; an object of another type throws an invalid-cast exception
            // and reports that message instead.
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            System.IntPtr ret = obj.handle;
            // The pointer goes to Lua as light userdata, a bare address with no metatable of its
            // own, so nothing on the Lua side keeps the memory it points to alive.
            LuaDLL.lua_pushlightuserdata(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index handle on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_offset(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            uint ret = obj.offset;
            // The uint becomes a Lua double, which holds every uint exactly, so 4294967295 reads
            // back unchanged.
            LuaDLL.lua_pushnumber(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index offset on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sizebytes(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            uint ret = obj.sizebytes;
            LuaDLL.lua_pushnumber(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sizebytes on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_priority(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            int ret = obj.priority;
            // priority is a signed int, so it goes out through lua_pushinteger rather than as a
            // double like the unsigned counts.
            LuaDLL.lua_pushinteger(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index priority on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_userdata(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            System.IntPtr ret = obj.userdata;
            LuaDLL.lua_pushlightuserdata(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index userdata on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_buffer(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            System.IntPtr ret = obj.buffer;
            LuaDLL.lua_pushlightuserdata(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buffer on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bytesread(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            uint ret = obj.bytesread;
            LuaDLL.lua_pushnumber(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bytesread on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_done(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            FMOD.ASYNCREADINFO_DONE_CALLBACK ret = obj.done;
            // ToLua.Push hands the callback to Lua as a C# object; Lua cannot call the native side
            // of it directly through this getter.
            ToLua.Push(L, ret);			
			return 1;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index done on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_handle(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            // lua_touserdata returns the address for full or light userdata and NULL for any other
            // type, so passing a number or nil stores IntPtr.Zero.
            System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
            obj.handle = arg0;
            // The cast above unboxes a copy, so the assignment changes only the local obj; SetBack
            // replaces the value in slot 1 with it, and without this line the write would not be
            // seen from Lua.
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index handle on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_offset(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            // luaL_checknumber raises a Lua error when slot 2 is neither a number nor a numeric
            // string; the double is then cast to uint and the fraction dropped, so 10.9 stores 10.
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            obj.offset = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index offset on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sizebytes(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            obj.sizebytes = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sizebytes on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_priority(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            // The cast truncates toward zero, so 2.5 stores 2 and -1.5 stores -1.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.priority = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index priority on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_userdata(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
            obj.userdata = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index userdata on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_buffer(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
            obj.buffer = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buffer on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bytesread(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            obj.bytesread = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bytesread on a nil value" : e.Message);
        }
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_done(IntPtr L)
    {
		object o = null;

		try
        {
            o = ToLua.ToObject(L, 1);
            
            FMOD.ASYNCREADINFO obj = (FMOD.ASYNCREADINFO)o;
            FMOD.ASYNCREADINFO_DONE_CALLBACK arg0 = null;
			// done accepts two forms: a Lua function, which is wrapped in a new delegate, or any
			// other value, which ToLua.CheckObject checks against the callback delegate type.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION )
			{
				 arg0 = (FMOD.ASYNCREADINFO_DONE_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.ASYNCREADINFO_DONE_CALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory builds a C# delegate that invokes func; the as-cast leaves arg0
				// null if the factory returns a different type.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.ASYNCREADINFO_DONE_CALLBACK), func) as FMOD.ASYNCREADINFO_DONE_CALLBACK;
			}

            // Assignment replaces any earlier callback; it does not combine with it.
            obj.done = arg0;
            ToLua.SetBack(L, 1, obj);			
			return 0;
        }
        catch(Exception e)
        {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index done on a nil value" : e.Message);
        }
    }
}
