/*
 * Lets Lua create and edit FMOD.TAG values. Register binds New, __tostring and a getter/setter
 * pair for each field; name gets a getter only. The object is handled as a value: New pushes it
 * with PushValue. Each setter reads slot 1, changes its local copy and then writes that copy back
 * with SetBack, so the Lua-held value sees the change. Every accessor wraps its work in try/catch.
 * A nil receiver is reported as "attempt to index <field> on a nil value", and any other failure
 * passes on the exception message. Getters return 1 and setters return 0 results.
 */
using System;
using LuaInterface;

public class FMOD_TAGWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // BeginClass is given no base type. The registrations up to EndClass define this class's
        // Lua-visible members.
        L.BeginClass(typeof(FMOD.TAG), null);
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFMOD_TAG));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
        L.RegVar("type", new LuaInterface.LuaCSFunction(get_type), new LuaInterface.LuaCSFunction(set_type));
        L.RegVar("datatype", new LuaInterface.LuaCSFunction(get_datatype), new LuaInterface.LuaCSFunction(set_datatype));
        L.RegVar("data", new LuaInterface.LuaCSFunction(get_data), new LuaInterface.LuaCSFunction(set_data));
        L.RegVar("datalen", new LuaInterface.LuaCSFunction(get_datalen), new LuaInterface.LuaCSFunction(set_datalen));
        L.RegVar("updated", new LuaInterface.LuaCSFunction(get_updated), new LuaInterface.LuaCSFunction(set_updated));
        // The null setter means name can be read from Lua but is never given a write callback
        // here.
        L.RegVar("name", new LuaInterface.LuaCSFunction(get_name), null);
        L.EndClass();
    }

    /// <summary>
    /// Builds a default TAG with no arguments taken from Lua and pushes it by value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFMOD_TAG(System.IntPtr L)
    {
        ToLua.PushValue(L, new FMOD.TAG());
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(System.IntPtr L)
    {
        // Bound as the __tostring metamethod. If slot 1 does not convert to an object, nil is
        // returned instead of a string.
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
    static int get_type(System.IntPtr L)
    {
        // obj is declared outside the try so the catch can tell whether the receiver was missing.
        // If ToObject fails or returns null, obj stays null and the nil-index message is chosen.
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            // With a nil receiver this cast or the field read below throws, which routes control
            // to the catch.
            FMOD.TAG val = (FMOD.TAG)obj;
            FMOD.TAGTYPE ret = val.type;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index type on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_datatype(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            FMOD.TAGDATATYPE ret = val.datatype;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index datatype on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_data(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            System.IntPtr ret = val.data;
            // The pointer is pushed as light userdata, which Lua can hold and pass back but not
            // read through.
            LuaDLL.lua_pushlightuserdata(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index data on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_datalen(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            uint ret = val.datalen;
            // datalen is a uint and is widened to a Lua number, so every value fits exactly.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index datalen on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_updated(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            bool ret = val.updated;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index updated on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_name(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            string ret = val.name;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index name on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_type(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            // CheckObject verifies that slot 2 holds a TAGTYPE before the cast runs. A wrong type
            // fails inside the try and reaches the catch with obj already set.
            FMOD.TAGTYPE arg0 = (FMOD.TAGTYPE)ToLua.CheckObject(L, 2, typeof(FMOD.TAGTYPE));
            val.type = arg0;
            // The field was changed on the local val. SetBack stores val back at stack slot 1, and
            // without this step the assignment would not reach the Lua side.
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index type on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_datatype(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            FMOD.TAGDATATYPE arg0 = (FMOD.TAGDATATYPE)ToLua.CheckObject(L, 2, typeof(FMOD.TAGDATATYPE));
            val.datatype = arg0;
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index datatype on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_data(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            // lua_touserdata returns the block address for userdata and light userdata. For any
            // other Lua type it returns a null pointer, which is then stored in data.
            System.IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
            val.data = arg0;
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index data on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_datalen(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            // luaL_checknumber raises a Lua error when slot 2 is not a number. A fractional value
            // is truncated by the cast, so 10.8 is stored as 10.
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            val.datalen = arg0;
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index datalen on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_updated(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);

            FMOD.TAG val = (FMOD.TAG)obj;
            // Reads the new flag from slot 2. As in the other setters, the value only takes effect
            // on the Lua side through the SetBack call that follows.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            val.updated = arg0;
            ToLua.SetBack(L, 1, val);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index updated on a nil value" : e.Message);
        }
    }
}
