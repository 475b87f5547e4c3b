/*
 * Exposes NeoHTTPRequest.FileParameter to Lua as a class with a constructor, a __tostring
 * metamethod and three read/write properties: File, FileName and ContentType. Register must run
 * against a LuaState before Lua can reference the type, and it binds each name to one of the
 * static callbacks below. Each callback reads its arguments from the Lua stack, works on the C#
 * object and returns how many values it left on the stack. C# exceptions are turned into Lua
 * errors so they do not cross the native boundary.
 */
using System;
using LuaInterface;

public class NeoHTTPRequest_FileParameterWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NeoHTTPRequest.FileParameter), typeof(object), null);
        L.RegFunction("New", new LuaCSFunction(_CreateNeoHTTPRequest_FileParameter));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        // Each property has both a getter and a setter, so Lua can read and assign obj.File.
        // Getters return 1 pushed value and setters return 0.
        L.RegVar("File", new LuaCSFunction(get_File), new LuaCSFunction(set_File));
        L.RegVar("FileName", new LuaCSFunction(get_FileName), new LuaCSFunction(set_FileName));
        L.RegVar("ContentType", new LuaCSFunction(get_ContentType), new LuaCSFunction(set_ContentType));
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback, so it can be handed to the Lua runtime
    /// as a function pointer under AOT compilation.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNeoHTTPRequest_FileParameter(IntPtr L)
    {
        // The overload is chosen first by argument count and then by the Lua type at each
        // position, tested in the order below. The first branch whose checks pass builds the
        // object, so a value that satisfies two branches takes the earlier one.
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(byte[])))
            {
                byte[] file = ToLua.CheckByteBuffer(L, 1);
                NeoHTTPRequest.FileParameter obj = new NeoHTTPRequest.FileParameter(file);
                ToLua.PushObject(L, obj);
                return 1;
            }

            if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
            {
                string fileName = ToLua.CheckString(L, 1);
                NeoHTTPRequest.FileParameter obj = new NeoHTTPRequest.FileParameter(fileName);
                ToLua.PushObject(L, obj);
                return 1;
            }

            // Example: New(bytes, "photo.png") has count 2 and passes the byte[]/string check, so
            // this branch calls FileParameter(file, fileName) and returns the one new userdata.
            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(byte[]), typeof(string)))
            {
                byte[] file = ToLua.CheckByteBuffer(L, 1);
                string fileName = ToLua.CheckString(L, 2);
                NeoHTTPRequest.FileParameter obj = new NeoHTTPRequest.FileParameter(file, fileName);
                ToLua.PushObject(L, obj);
                return 1;
            }

            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
            {
                string fileName = ToLua.CheckString(L, 1);
                string contentType = ToLua.CheckString(L, 2);
                NeoHTTPRequest.FileParameter obj = new NeoHTTPRequest.FileParameter(fileName, contentType);
                ToLua.PushObject(L, obj);
                return 1;
            }

            // Three arguments are accepted only in the byte[], string, string form; three strings
            // fall through to the error below.
            if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(byte[]), typeof(string), typeof(string)))
            {
                byte[] file = ToLua.CheckByteBuffer(L, 1);
                string fileName = ToLua.CheckString(L, 2);
                string contentType = ToLua.CheckString(L, 3);
                NeoHTTPRequest.FileParameter obj = new NeoHTTPRequest.FileParameter(file, fileName, contentType);
                ToLua.PushObject(L, obj);
                return 1;
            }

            // Reached when no count/type combination matches, for example zero or four arguments;
            // luaL_throw raises a Lua error that names the constructor.
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NeoHTTPRequest.FileParameter.New");
        }
        catch (Exception e)
        {
            // Exceptions from the FileParameter constructors become a Lua error here, and no
            // replacement message is passed.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_ToString(IntPtr L)
    {
        // ToObject maps the userdata at index 1 back to its C# object. If that fails, nil is
        // pushed instead of a string, and one value is returned either way.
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
    private static int get_File(IntPtr L)
    {
        object target = null;

        try
        {
            // target is assigned before the cast so the catch can tell a nil receiver, reported as
            // an index-on-nil error, from other failures. A wrong-type cast, for example, reports
            // its own message.
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.FileParameter obj = (NeoHTTPRequest.FileParameter)target;
            byte[] value = obj.File;
            // The cast to Array selects the Push overload for arrays, so the byte buffer reaches
            // Lua through ToLua's array conversion.
            ToLua.Push(L, (Array)value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index File on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_FileName(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.FileParameter obj = (NeoHTTPRequest.FileParameter)target;
            string value = obj.FileName;
            LuaDLL.lua_pushstring(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index FileName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ContentType(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.FileParameter obj = (NeoHTTPRequest.FileParameter)target;
            string value = obj.ContentType;
            LuaDLL.lua_pushstring(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index ContentType on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_File(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.FileParameter obj = (NeoHTTPRequest.FileParameter)target;
            // CheckByteBuffer raises an error if argument 2 cannot be read as a byte buffer, and
            // it does so before the object is changed.
            byte[] value = ToLua.CheckByteBuffer(L, 2);
            obj.File = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index File on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_FileName(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.FileParameter obj = (NeoHTTPRequest.FileParameter)target;
            string value = ToLua.CheckString(L, 2);
            obj.FileName = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index FileName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ContentType(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            NeoHTTPRequest.FileParameter obj = (NeoHTTPRequest.FileParameter)target;
            string value = ToLua.CheckString(L, 2);
            obj.ContentType = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target == null ? "attempt to index ContentType on a nil value" : e.Message);
        }
    }
}
