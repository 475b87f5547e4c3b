/*
 * Exposes EasyAR.ImageTargetBaseBehaviour to Lua through the ToLua binding layer. Register is
 * called once with a LuaState and lists the class's methods, the == and tostring metamethods, and
 * each property or event as a getter and setter pair. Every callback gets the raw Lua state
 * pointer and reads its arguments from stack slots, with slot 1 holding the instance. It calls the
 * matching C# member, pushes any result and returns how many values it pushed. Exceptions are
 * caught and turned into Lua errors through toluaL_exception. Event setters read an EventObject
 * that carries an add or subtract operation and a Lua function, and they subscribe or unsubscribe
 * a delegate that wraps that function.
 */
using System;

/// <summary>
/// Holds no state. All members are static callbacks keyed to the names that Register gives them, so
/// renaming a callback only matters where Register refers to it.
/// </summary>
public class EasyAR_ImageTargetBaseBehaviourWrap
{
    /// <summary>
    /// Every registration must sit between BeginClass and EndClass, because they open and close the
    /// class entry that the names are added to. Calling RegFunction or RegVar outside that pair
    /// would attach the names to whatever class is open at the time, or to none.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // The second type registers the class as deriving from MonoBehaviour's Lua class, so only
        // the members declared on ImageTargetBaseBehaviour need to be listed here.
        L.BeginClass(typeof(EasyAR.ImageTargetBaseBehaviour), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("Bind", Bind);
        L.RegFunction("SetupWithTarget", SetupWithTarget);
        L.RegFunction("SetupWithJsonFile", SetupWithJsonFile);
        L.RegFunction("SetupWithJsonString", SetupWithJsonString);
        L.RegFunction("SetupWithImage", SetupWithImage);
        // The "__eq" metamethod routes Lua's == on two such objects to op_Equality.
        L.RegFunction("__eq", op_Equality);
        // The "__tostring" metamethod lets Lua's tostring(obj) call Lua_ToString.
        L.RegFunction("__tostring", Lua_ToString);
        L.RegVar("Path", get_Path, set_Path);
        L.RegVar("Name", get_Name, set_Name);
        L.RegVar("ActiveTargetOnStart", get_ActiveTargetOnStart, set_ActiveTargetOnStart);
        L.RegVar("Storage", get_Storage, set_Storage);
        L.RegVar("Size", get_Size, set_Size);
        L.RegVar("Target", get_Target, set_Target);
        L.RegVar("trackerBaseBehaviour", get_trackerBaseBehaviour, set_trackerBaseBehaviour);
        // The setter is null, so Loaders is read-only from Lua and has no set path in this class.
        L.RegVar("Loaders", get_Loaders, null);
        // The four events are registered as variables. Reading one runs its get_ callback, and +=
        // or -= ends in its set_ callback with an EventObject.
        L.RegVar("TargetFound", get_TargetFound, set_TargetFound);
        L.RegVar("TargetLost", get_TargetLost, set_TargetLost);
        L.RegVar("TargetLoad", get_TargetLoad, set_TargetLoad);
        L.RegVar("TargetUnload", get_TargetUnload, set_TargetUnload);
        L.EndClass();
    }

    /// <summary>
    /// Bind expects exactly the instance and an ImageTrackerBaseBehaviour, passes the tracker to
    /// the instance and returns 0 because nothing is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Bind(IntPtr L)
    {
        try
        {
            // A Lua colon call such as obj:Bind(tracker) passes self as slot 1, so the count is 2.
            // Any other count raises a Lua error before any object is read.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            // The tracker is read with CheckUnityObject, unlike the instance, which uses
            // CheckObject. The same split appears in set_trackerBaseBehaviour.
            EasyAR.ImageTrackerBaseBehaviour arg0 = (EasyAR.ImageTrackerBaseBehaviour)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(EasyAR.ImageTrackerBaseBehaviour));
            obj.Bind(arg0);
            return 0;
        }
        catch (Exception e)
        {
            // toluaL_exception converts the caught exception into a Lua error, and its return
            // value is handed back as the callback's result.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// SetupWithTarget takes the instance and an ImageTarget, and pushes the boolean that the C#
    /// method returns, so the Lua caller gets exactly one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetupWithTarget(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            EasyAR.ImageTarget arg0 = (EasyAR.ImageTarget)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.ImageTarget));
            bool o = obj.SetupWithTarget(arg0);
            // The return of 1 that follows tells Lua that one value, this boolean, was pushed.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// SetupWithJsonFile takes four slots: the instance, a string, a StorageType and a second
    /// string, in that order. For example, obj:SetupWithJsonFile("a", st, "b") gives a count of 4
    /// and returns one boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetupWithJsonFile(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // The StorageType enum arrives as a boxed object. CheckObject checks it against the
            // enum type, and the cast unboxes it, so a wrong value type fails here before the
            // method is called.
            EasyAR.StorageType arg1 = (EasyAR.StorageType)LuaInterface.ToLua.CheckObject(L, 3, typeof(EasyAR.StorageType));
            string arg2 = LuaInterface.ToLua.CheckString(L, 4);
            bool o = obj.SetupWithJsonFile(arg0, arg1, arg2);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// SetupWithJsonString uses the same slot layout and checks as SetupWithJsonFile, and only the
    /// C# method it forwards to differs.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetupWithJsonString(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            EasyAR.StorageType arg1 = (EasyAR.StorageType)LuaInterface.ToLua.CheckObject(L, 3, typeof(EasyAR.StorageType));
            string arg2 = LuaInterface.ToLua.CheckString(L, 4);
            bool o = obj.SetupWithJsonString(arg0, arg1, arg2);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// SetupWithImage takes five slots: the instance, a string, a StorageType, a string and a
    /// Vector2. It pushes one boolean result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetupWithImage(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 5);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            EasyAR.StorageType arg1 = (EasyAR.StorageType)LuaInterface.ToLua.CheckObject(L, 3, typeof(EasyAR.StorageType));
            string arg2 = LuaInterface.ToLua.CheckString(L, 4);
            // Slot 5 is read with ToVector2 rather than a Check call, so this line does not
            // perform the type check that the other slots get.
            UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
            bool o = obj.SetupWithImage(arg0, arg1, arg2, arg3);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// op_Equality backs Lua's == for these objects. Both slots are read untyped and cast to
    /// UnityEngine.Object, so the comparison uses Unity's overloaded ==, which treats a destroyed
    /// object as equal to null.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // A value in either slot that is not a UnityEngine.Object makes this cast throw, and
            // the catch below reports it as a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Lua_ToString has no try block. It pushes the object's ToString text, or nil when slot 1
    /// yields null, and always returns 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        object obj = LuaInterface.ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaInterface.LuaDLL.lua_pushnil(L);
        }

        return 1;
    }

    /// <summary>
    /// Each property getter reads the instance with ToObject, which does no type check. It reads
    /// the member and pushes it, and it reports a nil instance with its own message.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Path(IntPtr L)
    {
        // o is declared outside the try so that the catch can tell a nil instance from other
        // failures. When o is null, the member access throws, and the catch substitutes the
        // "attempt to index" text for the exception message.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            string ret = obj.Path;

            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // If slot 1 held an object of the wrong type, o is non-null and the cast's exception
            // message is reported instead.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Path on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Name(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            string ret = obj.Name;

            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_ActiveTargetOnStart(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            bool ret = obj.ActiveTargetOnStart;

            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActiveTargetOnStart on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Storage(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            EasyAR.StorageType ret = obj.Storage;

            // Storage is an enum, so it goes through the Push overload for its type rather than
            // PushObject.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Storage on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Size(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            UnityEngine.Vector2 ret = obj.Size;

            // The Vector2 is pushed with Push, matching the ToVector2 read used by set_Size and
            // SetupWithImage.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Target(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            EasyAR.ImageTarget ret = obj.Target;

            // ImageTarget is pushed with PushObject, as the Loaders list is below, rather than
            // with the Push used for the Unity tracker component.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Target on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_trackerBaseBehaviour(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            EasyAR.ImageTrackerBaseBehaviour ret = obj.trackerBaseBehaviour;

            // trackerBaseBehaviour is pushed with Push, while set_trackerBaseBehaviour reads it
            // back with CheckUnityObject.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index trackerBaseBehaviour on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Loaders(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            System.Collections.Generic.List<EasyAR.ImageTrackerBaseBehaviour> ret = obj.Loaders;

            // The List of trackers is pushed as a single object, not expanded into a Lua table
            // here.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Loaders on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Event getters ignore slot 1 and the instance entirely. Each read pushes a new EventObject
    /// that carries only the event's full name.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_TargetFound(IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.ImageTargetBaseBehaviour.TargetFound"));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_TargetLost(IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.ImageTargetBaseBehaviour.TargetLost"));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_TargetLoad(IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.ImageTargetBaseBehaviour.TargetLoad"));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_TargetUnload(IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.ImageTargetBaseBehaviour.TargetUnload"));
        return 1;
    }

    /// <summary>
    /// Property setters read the instance the same unchecked way the getters do. They then check
    /// slot 2 against the property's type, assign it and return 0, and use the same nil-instance
    /// message in the catch.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_Path(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            // CheckString raises an error for a slot that is not a string, so the property is left
            // unchanged on bad input.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);

            obj.Path = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Path on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_Name(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);

            obj.Name = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_ActiveTargetOnStart(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            // luaL_checkboolean rejects non-boolean values in slot 2 rather than applying Lua
            // truthiness.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

            obj.ActiveTargetOnStart = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActiveTargetOnStart on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_Storage(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            // The enum is unboxed from a checked object, the same way as in SetupWithJsonFile.
            EasyAR.StorageType arg0 = (EasyAR.StorageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.StorageType));

            obj.Storage = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Storage on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_Size(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            // ToVector2 is the same unchecked read used for slot 5 of SetupWithImage.
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);

            obj.Size = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_Target(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            EasyAR.ImageTarget arg0 = (EasyAR.ImageTarget)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.ImageTarget));

            obj.Target = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Target on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_trackerBaseBehaviour(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)o;
            // The tracker is read with CheckUnityObject, matching the argument handling in Bind.
            EasyAR.ImageTrackerBaseBehaviour arg0 = (EasyAR.ImageTrackerBaseBehaviour)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(EasyAR.ImageTrackerBaseBehaviour));

            obj.trackerBaseBehaviour = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index trackerBaseBehaviour on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// This runs when Lua applies += or -= to TargetFound. Slot 2 must be an EventObject whose op
    /// field chooses between subscribing and unsubscribing the Lua function in its func field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_TargetFound(IntPtr L)
    {
        try
        {
            // Unlike the property setters, the instance here is type-checked with CheckObject, so
            // the catch needs no nil-instance message.
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            LuaInterface.EventObject op = null;

            // A plain assignment such as obj.TargetFound = f puts a function, not userdata, in
            // slot 2, and gets the error below. Only the EventObject form that += and -= produce
            // is accepted.
            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
                op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            else
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.ImageTargetBaseBehaviour.TargetFound' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.ImageTargetBaseBehaviour'");

            // On Add, DelegateFactory wraps the Lua function in a delegate of the event's exact
            // type, Action of ImageTargetBaseBehaviour, and adds it to the event.
            if (op.op == LuaInterface.EventOp.Add)
            {
                System.Action<EasyAR.ImageTargetBaseBehaviour> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.ImageTargetBaseBehaviour>), op.func);
                obj.TargetFound += ev;
            }
            else if (op.op == LuaInterface.EventOp.Sub)
            {
                System.Action<EasyAR.ImageTargetBaseBehaviour> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.ImageTargetBaseBehaviour), "TargetFound");
                // GetInvocationList splits the combined handler into its individual subscriptions,
                // so each one can be compared on its own.
                System.Delegate[] ds = ev.GetInvocationList();
                LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < ds.Length; i++)
                {
                    ev = (System.Action<EasyAR.ImageTargetBaseBehaviour>)ds[i];
                    LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

                    // Entries added from C# have no LuaDelegate target and are skipped, because ld
                    // is null for them. Matching compares the stored function reference with
                    // op.func.
                    if (ld != null && ld.func == op.func)
                    {
                        // The break removes only one subscription. If f was added twice, one -=
                        // leaves one copy subscribed, and a second -= removes it.
                        obj.TargetFound -= ev;
                        // The matched delegate's function reference is queued for disposal through
                        // the state, not released on this line.
                        state.DelayDispose(ld.func);
                        break;
                    }
                }

                // The function reference carried in by the EventObject is disposed whether or not
                // a matching subscription was found.
                op.func.Dispose();
            }

            return 0;
        }
        catch (Exception e)
        {
            // A null message is passed, so the error is built from the exception alone.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// TargetLost follows the same add and subtract steps as TargetFound, with the same Action of
    /// ImageTargetBaseBehaviour delegate type.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_TargetLost(IntPtr L)
    {
        try
        {
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            LuaInterface.EventObject op = null;

            // As with TargetFound, only the userdata produced by += or -= is accepted in slot 2.
            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
                op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            else
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.ImageTargetBaseBehaviour.TargetLost' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.ImageTargetBaseBehaviour'");

            if (op.op == LuaInterface.EventOp.Add)
            {
                System.Action<EasyAR.ImageTargetBaseBehaviour> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.ImageTargetBaseBehaviour>), op.func);
                obj.TargetLost += ev;
            }
            else if (op.op == LuaInterface.EventOp.Sub)
            {
                System.Action<EasyAR.ImageTargetBaseBehaviour> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.ImageTargetBaseBehaviour), "TargetLost");
                System.Delegate[] ds = ev.GetInvocationList();
                LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < ds.Length; i++)
                {
                    ev = (System.Action<EasyAR.ImageTargetBaseBehaviour>)ds[i];
                    LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

                    // Only the first LuaDelegate that wraps the same function is unsubscribed.
                    if (ld != null && ld.func == op.func)
                    {
                        obj.TargetLost -= ev;
                        state.DelayDispose(ld.func);
                        break;
                    }
                }

                op.func.Dispose();
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// TargetLoad follows the same steps, but its delegate type takes three arguments: the target,
    /// an ImageTrackerBaseBehaviour and a bool. The Lua function is therefore wrapped as that
    /// three-argument Action.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_TargetLoad(IntPtr L)
    {
        try
        {
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            LuaInterface.EventObject op = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
                op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            else
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.ImageTargetBaseBehaviour.TargetLoad' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.ImageTargetBaseBehaviour'");

            if (op.op == LuaInterface.EventOp.Add)
            {
                // The type given to CreateDelegate must match the event's delegate type exactly,
                // or the cast and the += below fail.
                System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>), op.func);
                obj.TargetLoad += ev;
            }
            else if (op.op == LuaInterface.EventOp.Sub)
            {
                // The handler fetched by name is cast to the three-argument Action, so the loop's
                // casts match what TargetLoad holds.
                System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.ImageTargetBaseBehaviour), "TargetLoad");
                System.Delegate[] ds = ev.GetInvocationList();
                LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < ds.Length; i++)
                {
                    ev = (System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>)ds[i];
                    LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

                    if (ld != null && ld.func == op.func)
                    {
                        obj.TargetLoad -= ev;
                        state.DelayDispose(ld.func);
                        break;
                    }
                }

                // As in the other event setters, the incoming function reference is disposed after
                // the search.
                op.func.Dispose();
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// TargetUnload mirrors TargetLoad, with the same three-argument Action type and the same
    /// single-match removal.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_TargetUnload(IntPtr L)
    {
        try
        {
            EasyAR.ImageTargetBaseBehaviour obj = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTargetBaseBehaviour));
            LuaInterface.EventObject op = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
                op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            else
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.ImageTargetBaseBehaviour.TargetUnload' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.ImageTargetBaseBehaviour'");

            if (op.op == LuaInterface.EventOp.Add)
            {
                // The wrapped delegate is added with +=, so repeated adds of one function give
                // repeated subscriptions.
                System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>), op.func);
                obj.TargetUnload += ev;
            }
            else if (op.op == LuaInterface.EventOp.Sub)
            {
                System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool> ev = (System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.ImageTargetBaseBehaviour), "TargetUnload");
                System.Delegate[] ds = ev.GetInvocationList();
                LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < ds.Length; i++)
                {
                    ev = (System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, bool>)ds[i];
                    LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

                    // The match is made by function reference, and the break stops after the first
                    // match.
                    if (ld != null && ld.func == op.func)
                    {
                        obj.TargetUnload -= ev;
                        state.DelayDispose(ld.func);
                        break;
                    }
                }

                op.func.Dispose();
            }

            return 0;
        }
        catch (Exception e)
        {
            // As with the other events, any failure, including a bad slot 1, is reported with the
            // exception's own message.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
