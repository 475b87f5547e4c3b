/*
 * Exposes ARCommonProperty to Lua through the tolua binding layer. Register declares a Lua class
 * for the type and binds a constructor, three instance methods, a __tostring metamethod and one
 * getter/setter pair per property. Each bound function is a static callback that gets the raw Lua
 * state pointer, reads its arguments from the Lua stack, calls into the C# object and returns how
 * many values it pushed back. Getters push floats as Lua numbers, bools as booleans, the string as
 * a Lua string and the three enum properties through ToLua.Push, while setters read argument 2
 * with the matching check call and assign it. Every callback except Lua_ToString wraps its work in
 * try/catch so a C# exception becomes a Lua error through toluaL_exception. Register must run on a
 * LuaState before any script touches ARCommonProperty.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only binding class: it holds no state of its own, and every callback works solely on the
/// object and values found on the Lua stack it is handed.
/// </summary>
public class ARCommonPropertyWrap
{
    /// <summary>
    /// Builds the Lua-side class table for ARCommonProperty; every RegFunction and RegVar call must
    /// sit between BeginClass and EndClass so the names attach to this class rather than to
    /// whatever class is open.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Declares object as the Lua-side base type and passes null for the third argument;
        // members registered next belong to this class until EndClass.
        L.BeginClass(typeof(ARCommonProperty), typeof(object), null);
        L.RegFunction("Init", Init);
        L.RegFunction("Uninit", Uninit);
        L.RegFunction("ClearResetGyroCameraFlag", ClearResetGyroCameraFlag);
        // Binds the Lua name New to the constructor callback, so scripts create instances with
        // ARCommonProperty.New() instead of a C# constructor call.
        L.RegFunction("New", _CreateARCommonProperty);
        // Registers the __tostring metamethod, so tostring(obj) or print(obj) in Lua goes through
        // Lua_ToString.
        L.RegFunction("__tostring", Lua_ToString);
        // Each RegVar pairs a Lua field name with a getter and a setter: reading
        // obj.EnterStickScreenWithGyro in Lua calls get_EnterStickScreenWithGyro, and assigning to
        // it calls set_EnterStickScreenWithGyro with the object at index 1 and the value at index
        // 2.
        L.RegVar("EnterStickScreenWithGyro", get_EnterStickScreenWithGyro, set_EnterStickScreenWithGyro);
        L.RegVar("LowPassFilterFactor", get_LowPassFilterFactor, set_LowPassFilterFactor);
        L.RegVar("NonTrackVerticalDistance", get_NonTrackVerticalDistance, set_NonTrackVerticalDistance);
        L.RegVar("OneTimeEnterStickScreenWithGyro", get_OneTimeEnterStickScreenWithGyro, set_OneTimeEnterStickScreenWithGyro);
        L.RegVar("OneTimeEnterStickScreen", get_OneTimeEnterStickScreen, set_OneTimeEnterStickScreen);
        L.RegVar("RotationCameraDelta", get_RotationCameraDelta, set_RotationCameraDelta);
        L.RegVar("SmoothFactor", get_SmoothFactor, set_SmoothFactor);
        L.RegVar("CameraCenterSmoothFactor", get_CameraCenterSmoothFactor, set_CameraCenterSmoothFactor);
        L.RegVar("UserDefinedCenterSmoothFactor", get_UserDefinedCenterSmoothFactor, set_UserDefinedCenterSmoothFactor);
        L.RegVar("StickScreenSmoothFactor", get_StickScreenSmoothFactor, set_StickScreenSmoothFactor);
        L.RegVar("StickScreenLookAngle", get_StickScreenLookAngle, set_StickScreenLookAngle);
        // The Lua field name is spelled exactly as the C# property StretchingPercetage, so scripts
        // must use that spelling.
        L.RegVar("StretchingPercetage", get_StretchingPercetage, set_StretchingPercetage);
        L.RegVar("ToGyroTimes", get_ToGyroTimes, set_ToGyroTimes);
        L.RegVar("GyroOptionState", get_GyroOptionState, set_GyroOptionState);
        L.RegVar("UserDefinedWorldCenterTargetName", get_UserDefinedWorldCenterTargetName, set_UserDefinedWorldCenterTargetName);
        L.RegVar("StickScreenOffDistance", get_StickScreenOffDistance, set_StickScreenOffDistance);
        L.RegVar("GyroOffDistance", get_GyroOffDistance, set_GyroOffDistance);
        L.RegVar("CalibrateGyroCamera", get_CalibrateGyroCamera, set_CalibrateGyroCamera);
        L.RegVar("ResetGyroCamera", get_ResetGyroCamera, set_ResetGyroCamera);
        L.RegVar("CameraMode", get_CameraMode, set_CameraMode);
        // Closes the class opened by BeginClass; registrations after this point would not land on
        // ARCommonProperty.
        L.EndClass();
    }

    //-------------------------------------------------- methods

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateARCommonProperty(IntPtr L)
    {
        // Any C# exception from the constructor is caught below and handed to Lua as an error,
        // since it must not unwind through the native caller.
        try
        {
            // The stack height equals the number of arguments passed, as nothing has been pushed
            // yet.
            int count = LuaDLL.lua_gettop(L);

            // Only the zero-argument form is accepted: ARCommonProperty.New() builds an object,
            // while ARCommonProperty:New() passes the class table as an argument, making count 1
            // and ending in the error below.
            if (count == 0)
            {
                ARCommonProperty obj = new ARCommonProperty();
                // Pushes the new object as userdata and returns 1, telling Lua the call produced
                // one result.
                ToLua.PushObject(L, obj);
                return 1;
            }

            // Raises a Lua error naming the failed constructor; the int return only satisfies the
            // callback signature.
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ARCommonProperty.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// The MonoPInvokeCallback attribute lets native Lua code call this static method in
    /// ahead-of-time builds such as IL2CPP. Init forwards to ARCommonProperty.Init and gives its
    /// bool result to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        try
        {
            // Exactly one argument, the object itself, is required, so scripts call obj:Init();
            // obj:Init(true) or ARCommonProperty.Init() with no object raises an error.
            ToLua.CheckArgsCount(L, 1);
            // Unlike the property getters, CheckObject validates that index 1 really holds an
            // ARCommonProperty before the cast, raising an error otherwise.
            ARCommonProperty obj = (ARCommonProperty)ToLua.CheckObject(L, 1, typeof(ARCommonProperty));
            // The bool from Init becomes a Lua boolean and the return of 1 makes it the call's
            // single result.
            LuaDLL.lua_pushboolean(L, obj.Init());
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Uninit(IntPtr L)
    {
        try
        {
            // Same one-argument rule as Init: the call must be obj:Uninit().
            ToLua.CheckArgsCount(L, 1);
            ARCommonProperty obj = (ARCommonProperty)ToLua.CheckObject(L, 1, typeof(ARCommonProperty));
            obj.Uninit();
            // Nothing is pushed, so a Lua caller doing local r = obj:Uninit() receives nil.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearResetGyroCameraFlag(IntPtr L)
    {
        try
        {
            // Same one-argument rule as Init: the call must be obj:ClearResetGyroCameraFlag().
            ToLua.CheckArgsCount(L, 1);
            ARCommonProperty obj = (ARCommonProperty)ToLua.CheckObject(L, 1, typeof(ARCommonProperty));
            obj.ClearResetGyroCameraFlag();
            // Returns no values to Lua; the effect is only what ClearResetGyroCameraFlag does to
            // the object.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // No type check and no try/catch here: ToObject returns whatever object index 1 maps to,
        // or null when there is none.
        object obj = ToLua.ToObject(L, 1);

        if (obj == null)
        {
            // When index 1 yields no object, tostring gets nil instead of a string.
            LuaDLL.lua_pushnil(L);
        }
        else
        {
            // The text comes from the C# object's own ToString override, or the type name if it
            // has none.
            LuaDLL.lua_pushstring(L, obj.ToString());
        }

        // Both branches push exactly one value, so one result is always reported.
        return 1;
    }

    //-------------------------------------------------- getters

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EnterStickScreenWithGyro(IntPtr L)
    {
        // The object variable is declared outside the try so the catch can tell a nil self from
        // other failures.
        object o = null;

        try
        {
            // ToObject does not check the type, so a wrong object only fails at the cast on the
            // next line.
            o = ToLua.ToObject(L, 1);
            // A non-ARCommonProperty value throws InvalidCastException here; because o is already
            // non-null, Lua then sees that exception's own message.
            ARCommonProperty obj = (ARCommonProperty)o;
            // ToLua.Push picks the Lua representation from the value's runtime type; the setter
            // below assigns an ARCommonProperty.StickScreenWithGyroState here.
            ToLua.Push(L, obj.EnterStickScreenWithGyro);
            return 1;
        }
        catch (Exception e)
        {
            // A nil self leaves o null, so the property access throws and Lua gets the readable
            // text naming the property instead of a raw NullReferenceException message.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnterStickScreenWithGyro on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LowPassFilterFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // lua_pushnumber takes a double, so the float widens exactly; 0.5 reads back in Lua as
            // 0.5.
            LuaDLL.lua_pushnumber(L, obj.LowPassFilterFactor);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LowPassFilterFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_NonTrackVerticalDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a plain Lua number, like the other float properties.
            LuaDLL.lua_pushnumber(L, obj.NonTrackVerticalDistance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index NonTrackVerticalDistance on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OneTimeEnterStickScreenWithGyro(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a Lua boolean, so scripts can test it directly in an if.
            LuaDLL.lua_pushboolean(L, obj.OneTimeEnterStickScreenWithGyro);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OneTimeEnterStickScreenWithGyro on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OneTimeEnterStickScreen(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a Lua boolean; set_OneTimeEnterStickScreen writes the same property back.
            LuaDLL.lua_pushboolean(L, obj.OneTimeEnterStickScreen);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OneTimeEnterStickScreen on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RotationCameraDelta(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a plain Lua number; no rounding or range check is applied on the way out.
            LuaDLL.lua_pushnumber(L, obj.RotationCameraDelta);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RotationCameraDelta on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Same float-to-number path as the other smoothing factors below.
            LuaDLL.lua_pushnumber(L, obj.SmoothFactor);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CameraCenterSmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            LuaDLL.lua_pushnumber(L, obj.CameraCenterSmoothFactor);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CameraCenterSmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UserDefinedCenterSmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Read straight from the object; no default is substituted by this getter.
            LuaDLL.lua_pushnumber(L, obj.UserDefinedCenterSmoothFactor);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserDefinedCenterSmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StickScreenSmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            LuaDLL.lua_pushnumber(L, obj.StickScreenSmoothFactor);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StickScreenSmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StickScreenLookAngle(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a number; the binding does not convert units, so Lua sees the value
            // exactly as stored.
            LuaDLL.lua_pushnumber(L, obj.StickScreenLookAngle);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StickScreenLookAngle on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StretchingPercetage(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a plain Lua number under the name StretchingPercetage.
            LuaDLL.lua_pushnumber(L, obj.StretchingPercetage);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StretchingPercetage on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ToGyroTimes(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a number; its setter narrows whatever Lua passes to float before storing.
            LuaDLL.lua_pushnumber(L, obj.ToGyroTimes);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ToGyroTimes on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GyroOptionState(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Enum value pushed through ToLua.Push; the setter accepts only an
            // ARCommonProperty.GyroOption.
            ToLua.Push(L, obj.GyroOptionState);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GyroOptionState on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UserDefinedWorldCenterTargetName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed with lua_pushstring, giving Lua a string copy of the property's text.
            LuaDLL.lua_pushstring(L, obj.UserDefinedWorldCenterTargetName);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserDefinedWorldCenterTargetName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StickScreenOffDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a plain Lua number, like GyroOffDistance below.
            LuaDLL.lua_pushnumber(L, obj.StickScreenOffDistance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StickScreenOffDistance on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GyroOffDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            LuaDLL.lua_pushnumber(L, obj.GyroOffDistance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GyroOffDistance on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CalibrateGyroCamera(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a Lua boolean; the value is read without clearing or changing it.
            LuaDLL.lua_pushboolean(L, obj.CalibrateGyroCamera);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CalibrateGyroCamera on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ResetGyroCamera(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Pushed as a Lua boolean; reading it does not reset it, and the separate
            // ClearResetGyroCameraFlag method is bound as well.
            LuaDLL.lua_pushboolean(L, obj.ResetGyroCamera);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ResetGyroCamera on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CameraMode(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Enum value pushed through ToLua.Push; set_CameraMode accepts only an
            // ARCommonProperty.ARCameraMode.
            ToLua.Push(L, obj.CameraMode);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CameraMode on a nil value" : e.Message);
        }
    }

    //-------------------------------------------------- setters

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EnterStickScreenWithGyro(IntPtr L)
    {
        // Setters follow the getters' pattern: object at index 1, new value at index 2.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // CheckObject requires argument 2 to be an ARCommonProperty.StickScreenWithGyroState,
            // and a mismatch ends in an error instead of an assignment.
            obj.EnterStickScreenWithGyro = (ARCommonProperty.StickScreenWithGyroState)ToLua.CheckObject(L, 2, typeof(ARCommonProperty.StickScreenWithGyroState));
            // Returning 0 tells Lua the assignment produced no values.
            return 0;
        }
        catch (Exception e)
        {
            // With a nil self, C# evaluates and checks argument 2 before the setter call fails, so
            // any exception from that check is also reported with this nil-index message instead
            // of its own.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnterStickScreenWithGyro on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_LowPassFilterFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // luaL_checknumber rejects a non-number argument, and the double is narrowed to float:
            // 0.1 is stored as 0.100000001490116..., so the getter then returns
            // 0.10000000149011612 rather than 0.1.
            obj.LowPassFilterFactor = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LowPassFilterFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_NonTrackVerticalDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Same narrowing as LowPassFilterFactor; a Lua value like 1e40 lies outside float's
            // range and becomes infinity after the cast.
            obj.NonTrackVerticalDistance = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index NonTrackVerticalDistance on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_OneTimeEnterStickScreenWithGyro(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // luaL_checkboolean reads argument 2 as a boolean before it is stored.
            obj.OneTimeEnterStickScreenWithGyro = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OneTimeEnterStickScreenWithGyro on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_OneTimeEnterStickScreen(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Read as a boolean like the previous setter, then assigned to the object directly.
            obj.OneTimeEnterStickScreen = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OneTimeEnterStickScreen on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_RotationCameraDelta(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float before assignment; nothing here clamps the value to a range.
            obj.RotationCameraDelta = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RotationCameraDelta on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float; the binding passes zero or negative values through unchanged.
            obj.SmoothFactor = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CameraCenterSmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float and assigned as given, with no range check here.
            obj.CameraCenterSmoothFactor = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CameraCenterSmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_UserDefinedCenterSmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float and assigned as given; the object decides what range it accepts.
            obj.UserDefinedCenterSmoothFactor = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserDefinedCenterSmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_StickScreenSmoothFactor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float; a Lua integer such as 3 is stored exactly as 3.0.
            obj.StickScreenSmoothFactor = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StickScreenSmoothFactor on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_StickScreenLookAngle(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float and stored without unit conversion.
            obj.StickScreenLookAngle = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StickScreenLookAngle on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_StretchingPercetage(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float; the Lua field keeps the StretchingPercetage spelling.
            obj.StretchingPercetage = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StretchingPercetage on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ToGyroTimes(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Cast to float before assignment, so 2.5 is stored exactly while a value such as 1.1
            // gets float rounding.
            obj.ToGyroTimes = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ToGyroTimes on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GyroOptionState(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // CheckObject requires argument 2 to be an ARCommonProperty.GyroOption; any other
            // value ends in an error.
            obj.GyroOptionState = (ARCommonProperty.GyroOption)ToLua.CheckObject(L, 2, typeof(ARCommonProperty.GyroOption));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GyroOptionState on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_UserDefinedWorldCenterTargetName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // CheckString reads argument 2 as text before it is assigned as the target name.
            obj.UserDefinedWorldCenterTargetName = ToLua.CheckString(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserDefinedWorldCenterTargetName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_StickScreenOffDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float and assigned as given.
            obj.StickScreenOffDistance = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StickScreenOffDistance on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GyroOffDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Narrowed to float and assigned as given, like StickScreenOffDistance.
            obj.GyroOffDistance = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GyroOffDistance on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CalibrateGyroCamera(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Read as a boolean and stored.
            obj.CalibrateGyroCamera = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CalibrateGyroCamera on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ResetGyroCamera(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // Read as a boolean and stored.
            obj.ResetGyroCamera = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ResetGyroCamera on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CameraMode(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ARCommonProperty obj = (ARCommonProperty)o;
            // CheckObject requires argument 2 to be an ARCommonProperty.ARCameraMode, so scripts
            // must pass that enum value rather than an arbitrary Lua value.
            obj.CameraMode = (ARCommonProperty.ARCameraMode)ToLua.CheckObject(L, 2, typeof(ARCommonProperty.ARCameraMode));
            return 0;
        }
        catch (Exception e)
        {
            // Same nil-self reporting as every other setter, so a call on a nil object names
            // CameraMode in the Lua error text.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CameraMode on a nil value" : e.Message);
        }
    }
}
