/// <summary>
/// Binds the Prof class to Lua so scripts can create profiles and read or change the values Prof
/// keeps under string keys. Register builds one class table holding thirteen instance methods, a
/// zero-argument New constructor, a __tostring metamethod and twelve getter/setter pairs, each
/// backed by a callback below with the LuaCSFunction signature. Method callbacks check the Prof
/// object at stack index 1 and a key string at index 2, convert any third argument to its C# type,
/// forward the call to Prof and push zero or one result. Property callbacks fetch the object
/// without a type check, cast it, and report a nil receiver as a nil-index error.
/// </summary>
public class ProfWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // The Prof table is registered with object as its base type; everything registered before
        // EndClass at the end of Register lands in this table, so new entries belong between the
        // two calls.
        L.BeginClass(typeof(Prof), typeof(object), null);
        L.RegFunction("AddState", new LuaInterface.LuaCSFunction(AddState));
        L.RegFunction("GetState", new LuaInterface.LuaCSFunction(GetState));
        L.RegFunction("HasUser", new LuaInterface.LuaCSFunction(HasUser));
        L.RegFunction("AddSeq", new LuaInterface.LuaCSFunction(AddSeq));
        L.RegFunction("GetSeq", new LuaInterface.LuaCSFunction(GetSeq));
        L.RegFunction("AddVer", new LuaInterface.LuaCSFunction(AddVer));
        L.RegFunction("GetVer", new LuaInterface.LuaCSFunction(GetVer));
        L.RegFunction("AddIAP", new LuaInterface.LuaCSFunction(AddIAP));
        L.RegFunction("GetIAP", new LuaInterface.LuaCSFunction(GetIAP));
        L.RegFunction("AddRes", new LuaInterface.LuaCSFunction(AddRes));
        L.RegFunction("GetResItems", new LuaInterface.LuaCSFunction(GetResItems));
        L.RegFunction("AddOversea", new LuaInterface.LuaCSFunction(AddOversea));
        L.RegFunction("IsOversea", new LuaInterface.LuaCSFunction(IsOversea));
        // New maps to _CreateProf, so Lua builds an instance with Prof.New() and no arguments.
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateProf));
        // __tostring makes tostring(prof) in Lua return the result of Prof.ToString through
        // Lua_ToString.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
        // Each RegVar pairs a getter with a setter for one member, so reading prof.DynamicKey in
        // Lua runs get_DynamicKey and assigning prof.DynamicKey = v runs set_DynamicKey.
        L.RegVar("DynamicKey", new LuaInterface.LuaCSFunction(get_DynamicKey), new LuaInterface.LuaCSFunction(set_DynamicKey));
        L.RegVar("UserChangeURL", new LuaInterface.LuaCSFunction(get_UserChangeURL), new LuaInterface.LuaCSFunction(set_UserChangeURL));
        L.RegVar("DeviceID", new LuaInterface.LuaCSFunction(get_DeviceID), new LuaInterface.LuaCSFunction(set_DeviceID));
        L.RegVar("CurrentUser", new LuaInterface.LuaCSFunction(get_CurrentUser), new LuaInterface.LuaCSFunction(set_CurrentUser));
        L.RegVar("Users", new LuaInterface.LuaCSFunction(get_Users), new LuaInterface.LuaCSFunction(set_Users));
        L.RegVar("IsQuickRegister", new LuaInterface.LuaCSFunction(get_IsQuickRegister), new LuaInterface.LuaCSFunction(set_IsQuickRegister));
        L.RegVar("BookStateDict", new LuaInterface.LuaCSFunction(get_BookStateDict), new LuaInterface.LuaCSFunction(set_BookStateDict));
        L.RegVar("BookSeqDict", new LuaInterface.LuaCSFunction(get_BookSeqDict), new LuaInterface.LuaCSFunction(set_BookSeqDict));
        L.RegVar("BookVerDict", new LuaInterface.LuaCSFunction(get_BookVerDict), new LuaInterface.LuaCSFunction(set_BookVerDict));
        L.RegVar("BookIAPDict", new LuaInterface.LuaCSFunction(get_BookIAPDict), new LuaInterface.LuaCSFunction(set_BookIAPDict));
        L.RegVar("resDict", new LuaInterface.LuaCSFunction(get_resDict), new LuaInterface.LuaCSFunction(set_resDict));
        L.RegVar("overseaDict", new LuaInterface.LuaCSFunction(get_overseaDict), new LuaInterface.LuaCSFunction(set_overseaDict));
        // EndClass closes the table opened by BeginClass.
        L.EndClass();
    }

    /// <summary>
    /// Builds a Prof only when Lua passes nothing; lua_gettop gives the number of values on the
    /// stack, which for a plain call equals the argument count.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateProf(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Prof obj = new Prof();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // For Prof.New(5) the count is 1, so this raises a Lua error with the message
                // instead of ignoring the extra value.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Prof.New");
            }
        }
        catch (System.Exception e)
        {
            // An exception from the Prof constructor becomes a Lua error here instead of escaping
            // the callback.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Stores a BookState under a key on the given Prof.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddState(System.IntPtr L)
	{
		try
        {
			// The count of 3 includes the receiver, so Lua must call prof:AddState(key, state)
			// with colon syntax, which places prof at index 1, the key at 2 and the state at 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckObject rejects a value whose type is not Prof.BookState, so the call fails
			// before Prof is touched.
			Prof.BookState arg1 = (Prof.BookState)LuaInterface.ToLua.CheckObject(L, 3, typeof(Prof.BookState));
			obj.AddState(arg0,arg1);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up the BookState for a key; prof:GetState("k") puts 2 values on the stack, matching
	/// the count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetState(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Prof.BookState o = obj.GetState(arg0);
			// The state goes back through the general ToLua.Push overload, unlike the list in
			// GetResItems, which goes through PushObject.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Asks Prof whether the string at index 2 is one of its users and returns the answer as one
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HasUser(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.HasUser(arg0);
			// The C# bool becomes a Lua boolean, so the caller can test it directly in an if.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stores an integer under a key; like the other Add callbacks it needs the receiver, key and
	/// value, three stack values in all.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddSeq(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double that the cast truncates toward zero, so 3.9 is
			// stored as 3 and -2.5 as -2, with no error for the lost fraction.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.AddSeq(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSeq(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int o = obj.GetSeq(arg0);
			// The int from GetSeq is pushed with lua_pushinteger so Lua receives a whole number.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddVer(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Same conversion as AddSeq: the number at index 3 loses any fraction, so 2.5 reaches
			// AddVer as 2.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.AddVer(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetVer(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Whatever GetVer returns for the key, including for a key never added, is pushed
			// unchanged as one integer result.
			int o = obj.GetVer(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddIAP(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The flag at index 3 is read through luaL_checkboolean, a checked read, before AddIAP
			// records it under the key.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.AddIAP(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIAP(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.GetIAP(arg0);
			// GetIAP's bool comes back to Lua as a single boolean result.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddRes(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The third argument must already be a List<ResItem> object, such as one returned by
			// GetResItems; CheckObject raises an error for a value of any other type.
			System.Collections.Generic.List<ResItem> arg1 = (System.Collections.Generic.List<ResItem>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<ResItem>));
			obj.AddRes(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetResItems(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Collections.Generic.List<ResItem> o = obj.GetResItems(arg0);
			// The list returned by GetResItems is handed to Lua as an object through PushObject.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddOversea(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Same checked boolean read as AddIAP; AddOversea then stores the flag under the key.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.AddOversea(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsOversea(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Prof obj = (Prof)LuaInterface.ToLua.CheckObject(L, 1, typeof(Prof));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// IsOversea's answer for the key is pushed as one Lua boolean.
			bool o = obj.IsOversea(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __tostring metamethod; there is no try block, and each path pushes exactly one
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// ToObject fetches index 1 without a type check, so the value found there is formatted by
		// its own ToString.
		object obj = LuaInterface.ToLua.ToObject(L, 1);	
		
		if(obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			// With nothing at index 1, nil is pushed so tostring still gets a result.
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		
		return 1;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_DynamicKey(System.IntPtr L)
    {
        // Getters declare o outside the try so the catch can tell a nil receiver from other
        // failures.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			// If index 1 held nil, o is null and this cast still succeeds; the
			// NullReferenceException only comes from the member read below.
			Prof obj = (Prof)o;
			System.String ret = obj.DynamicKey;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            // Worked case: reading DynamicKey through a nil value leaves o null, so Lua sees
            // "attempt to index DynamicKey on a nil value"; an object that is not a Prof fails the
            // cast instead, o is not null, and that exception's own message is kept.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DynamicKey on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_UserChangeURL(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			// Like the other string members, UserChangeURL is pushed with lua_pushstring.
			System.String ret = obj.UserChangeURL;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserChangeURL on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_DeviceID(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			// The receiver is cast without a prior type check, so a wrong object type surfaces as
			// the cast's exception message.
			System.String ret = obj.DeviceID;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceID on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CurrentUser(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			// CurrentUser is read and pushed as a string; this getter changes nothing.
			System.String ret = obj.CurrentUser;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentUser on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Users(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.List<System.String> ret = obj.Users;
            // The List<string> is pushed with PushObject rather than lua_pushstring, matching its
            // collection type.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Users on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsQuickRegister(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			// IsQuickRegister is pushed with lua_pushboolean, so Lua receives true or false.
			bool ret = obj.IsQuickRegister;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsQuickRegister on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BookStateDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.Dictionary<System.String, Prof.BookState> ret = obj.BookStateDict;
            // The dictionary of BookState values keyed by string goes to Lua through PushObject,
            // the same way as the other collection members.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookStateDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BookSeqDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.Dictionary<System.String, int> ret = obj.BookSeqDict;
            // BookSeqDict is the string-to-int dictionary; it is pushed whole as one object
            // result.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookSeqDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BookVerDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.Dictionary<System.String, int> ret = obj.BookVerDict;
            // BookVerDict has the same string-to-int type as BookSeqDict and is pushed the same
            // way.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookVerDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BookIAPDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.Dictionary<System.String, bool> ret = obj.BookIAPDict;
            // The string-to-bool dictionary is pushed as a single object result.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookIAPDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_resDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<ResItem>> ret = obj.resDict;
            // resDict maps each string to a List<ResItem>; the whole dictionary is one pushed
            // object.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index resDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_overseaDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
			Prof obj = (Prof)o;
			System.Collections.Generic.Dictionary<System.String, bool> ret = obj.overseaDict;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            // As in every getter, a null o means index 1 was nil, and the message names
            // overseaDict.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index overseaDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_DynamicKey(System.IntPtr L)
    {
        // Setters fetch the receiver the same loose way; Lua's assignment prof.DynamicKey = v
        // calls this with prof at index 1 and v at index 2.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// The new value is checked as a string before the assignment, so a failed check leaves
			// DynamicKey unchanged.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DynamicKey = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            // Whenever the receiver was nil the message names DynamicKey, even if the value at
            // index 2 was also wrong, because o stays null in both cases.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DynamicKey on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_UserChangeURL(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The string from index 2 replaces UserChangeURL on the Prof object.
			obj.UserChangeURL = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserChangeURL on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_DeviceID(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The checked string becomes the new DeviceID.
			obj.DeviceID = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceID on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurrentUser(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CurrentUser is set to the checked string at index 2.
			obj.CurrentUser = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentUser on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Users(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// Users is replaced by the object at index 2, which CheckObject requires to be a
			// List<string>; any other type raises an error before the assignment.
			System.Collections.Generic.List<System.String> arg0 = (System.Collections.Generic.List<System.String>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.String>));
			obj.Users = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Users on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsQuickRegister(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// The value at index 2 must pass luaL_checkboolean before IsQuickRegister is set.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsQuickRegister = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsQuickRegister on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_BookStateDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// The whole BookStateDict is replaced by the checked dictionary object, so this is a
			// swap of the collection rather than a merge of entries.
			System.Collections.Generic.Dictionary<System.String, Prof.BookState> arg0 = (System.Collections.Generic.Dictionary<System.String, Prof.BookState>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, Prof.BookState>));
			obj.BookStateDict = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookStateDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_BookSeqDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// The object must match the string-to-int dictionary type exactly before it replaces
			// BookSeqDict.
			System.Collections.Generic.Dictionary<System.String, int> arg0 = (System.Collections.Generic.Dictionary<System.String, int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, int>));
			obj.BookSeqDict = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookSeqDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_BookVerDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// Same type check as set_BookSeqDict; the checked dictionary replaces BookVerDict.
			System.Collections.Generic.Dictionary<System.String, int> arg0 = (System.Collections.Generic.Dictionary<System.String, int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, int>));
			obj.BookVerDict = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookVerDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_BookIAPDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// A checked string-to-bool dictionary replaces BookIAPDict.
			System.Collections.Generic.Dictionary<System.String, bool> arg0 = (System.Collections.Generic.Dictionary<System.String, bool>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, bool>));
			obj.BookIAPDict = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BookIAPDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_resDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// The value must be a dictionary whose values are List<ResItem> before it replaces
			// resDict.
			System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<ResItem>> arg0 = (System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<ResItem>>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<ResItem>>));
			obj.resDict = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index resDict on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_overseaDict(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Prof obj = (Prof)o;
			// overseaDict takes the same string-to-bool type as BookIAPDict and is replaced whole.
			System.Collections.Generic.Dictionary<System.String, bool> arg0 = (System.Collections.Generic.Dictionary<System.String, bool>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, bool>));
			obj.overseaDict = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            // A nil receiver reports the overseaDict nil-index message; any other failure keeps
            // the exception's own text.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index overseaDict on a nil value" : e.Message);
        }
    }
}
