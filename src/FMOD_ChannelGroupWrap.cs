/*
 * Makes FMOD.ChannelGroup usable from Lua through the ToLua binding layer. Register must run on a
 * LuaState before scripts use the type. It opens a class entry with FMOD.ChannelControl as the
 * base, binds each static callback under its Lua name, and closes the entry. Each callback reads
 * its arguments from the Lua stack and calls the matching ChannelGroup method. It pushes the
 * FMOD.RESULT, or for __eq a boolean, then any out values, and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class FMOD_ChannelGroupWrap
{
	public FMOD_ChannelGroupWrap()
	{
    }

    public static void Register(LuaState L)
    {
        // Every function registered before EndClass lands on this class entry, and naming
        // ChannelControl as the base type links the entry to the one for that type.
        L.BeginClass(typeof(FMOD.ChannelGroup), typeof(FMOD.ChannelControl), null);
        L.RegFunction("release", new LuaCSFunction(release));
        L.RegFunction("addGroup", new LuaCSFunction(addGroup));
        L.RegFunction("getNumGroups", new LuaCSFunction(getNumGroups));
        L.RegFunction("getGroup", new LuaCSFunction(getGroup));
        L.RegFunction("getParentGroup", new LuaCSFunction(getParentGroup));
        L.RegFunction("getName", new LuaCSFunction(getName));
        L.RegFunction("getNumChannels", new LuaCSFunction(getNumChannels));
        L.RegFunction("getChannel", new LuaCSFunction(getChannel));
        // New is the Lua-side constructor; __eq and __tostring are standard Lua metamethod names,
        // so == between two wrapped groups and tostring() reach the callbacks below.
        L.RegFunction("New", new LuaCSFunction(_CreateFMOD_ChannelGroup));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.EndClass();
    }

    /// <summary>
    /// Marks the static method so ahead-of-time compiled builds can hand it to native Lua as a
    /// callback; every callback in this class carries it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateFMOD_ChannelGroup(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the one-argument form exists; zero or two or more arguments raise the Lua error
            // below.
            if (count == 1)
            {
                // lua_touserdata returns the raw pointer held in slot 1, or a null pointer when
                // that value is not userdata, and the pointer is wrapped as it is.
                System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
                FMOD.ChannelGroup obj = new FMOD.ChannelGroup(arg0);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.ChannelGroup.New");
            }
        }
        catch (Exception e)
        {
            // Any CLR exception from the steps above is passed to toluaL_exception so that it
            // surfaces in Lua as an error.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int release(IntPtr L)
    {
        try
        {
            // The argument count must match exactly, with the group itself in slot 1 as the self
            // of a colon call; CheckObject throws if that slot holds another type.
            ToLua.CheckArgsCount(L, 1);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            FMOD.RESULT o = obj.release();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int addGroup(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            FMOD.ChannelGroup arg0 = (FMOD.ChannelGroup)ToLua.CheckObject(L, 2, typeof(FMOD.ChannelGroup));
            FMOD.RESULT o = obj.addGroup(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getNumGroups(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            int arg0;
            // The count is an out value, so the script receives two results: the RESULT first,
            // then the count.
            FMOD.RESULT o = obj.getNumGroups(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getGroup(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            // The int cast truncates toward zero, so 1.9 selects index 1; slot 3 is not read, and
            // the group found comes back as the second result.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.ChannelGroup arg1 = null;
            FMOD.RESULT o = obj.getGroup(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getParentGroup(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            FMOD.ChannelGroup arg0 = null;
            FMOD.RESULT o = obj.getParentGroup(out arg0);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            // FMOD writes the name into the StringBuilder the script passes in slot 2, and slot 3
            // gives the length handed to FMOD. Only the RESULT is returned, so the script reads
            // the name back from that same builder.
            System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            FMOD.RESULT o = obj.getName(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getNumChannels(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
            int arg0;
            FMOD.RESULT o = obj.getNumChannels(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getChannel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.ChannelGroup obj = (FMOD.ChannelGroup)ToLua.CheckObject(L, 1, typeof(FMOD.ChannelGroup));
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
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check, unlike CheckObject; an operand that is not a HandleBase
            // makes the cast throw, and the catch reports that to Lua.
            FMOD.HandleBase arg0 = (FMOD.HandleBase)ToLua.ToObject(L, 1);
            FMOD.HandleBase arg1 = (FMOD.HandleBase)ToLua.ToObject(L, 2);
            // The == operator is resolved for the static type HandleBase, not for ChannelGroup.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // No try/catch guards this method; when slot 1 yields no object, nil is pushed instead of
        // calling ToString.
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
}
