/*
 * Exposes the static members of ExtendCSharp to Lua through the tolua bridge, as a library table
 * named ExtendCSharp. Register must run once against a LuaState: it opens the table, binds each
 * Lua name to one of the static callbacks below, and binds properties to getter and setter
 * callbacks. The function callbacks check the exact argument count, convert each Lua stack slot to
 * a C# value, call the matching ExtendCSharp member, push any result and return how many values
 * they pushed. Where a C# delegate is expected, a Lua function is wrapped through DelegateFactory,
 * and caught C# exceptions become Lua errors.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using LuaFramework;



/// <summary>
/// Holds no state of its own. All binding work is done by the static Register method and the static
/// callbacks it installs, and each callback reads everything it needs from the Lua stack it is
/// handed.
/// </summary>
public class ExtendCSharpWrap {
    /// <summary>
    /// Empty, because every member that Register binds is static and needs no instance.
    /// </summary>
    public ExtendCSharpWrap()
    {
    }

    /// <summary>
    /// Lua scripts can reach the ExtendCSharp entries only after this has run on their LuaState.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Every RegFunction and RegVar call that follows goes into the ExtendCSharp table, so all
        // of them have to stay between this call and EndStaticLibs.
        L.BeginStaticLibs("ExtendCSharp");
        // Each Lua name matches the C# wrapper it calls, so a Lua call such as
        // ExtendCSharp.Anim(go, 3) reaches the Anim callback below, which forwards to
        // ExtendCSharp.Anim.
        L.RegFunction("Anim", new LuaCSFunction(Anim));
        L.RegFunction("UnloadAll", new LuaCSFunction(UnloadAll));
        L.RegFunction("GetTerm", new LuaCSFunction(GetTerm));
        L.RegFunction("GetTermByLang", new LuaCSFunction(GetTermByLang));
        L.RegFunction("GetLang", new LuaCSFunction(GetLang));
        L.RegFunction("isFirstRun", new LuaCSFunction(isFirstRun));
        L.RegFunction("SetLang", new LuaCSFunction(SetLang));
        L.RegFunction("GetBackgroundColor", new LuaCSFunction(GetBackgroundColor));
        L.RegFunction("CreateTexture", new LuaCSFunction(CreateTexture));
        L.RegFunction("MD5Hash", new LuaCSFunction(MD5Hash));
        L.RegFunction("HashMatched", new LuaCSFunction(HashMatched));
        L.RegFunction("WorldToLocal", new LuaCSFunction(WorldToLocal));
        L.RegFunction("DumpGameObjectIdentityWithParent", new LuaCSFunction(DumpGameObjectIdentityWithParent));
        L.RegFunction("SetGameObjectIdentityWithParent", new LuaCSFunction(SetGameObjectIdentityWithParent));
        L.RegFunction("SetGameObjectNoScaleWithParent", new LuaCSFunction(SetGameObjectNoScaleWithParent));
        L.RegFunction("FromBytes1", new LuaCSFunction(FromBytes1));
        L.RegFunction("LoadGameobject", new LuaCSFunction(LoadGameobject));
        L.RegFunction("SetRawTexture", new LuaCSFunction(SetRawTexture));
        L.RegFunction("ClearRawTexture", new LuaCSFunction(ClearRawTexture));
        L.RegFunction("SetSprite", new LuaCSFunction(SetSprite));
        L.RegFunction("ClearSprite", new LuaCSFunction(ClearSprite));
        L.RegFunction("Scencefuzzy", new LuaCSFunction(Scencefuzzy));
        L.RegFunction("PlayAnim", new LuaCSFunction(PlayAnim));
        L.RegFunction("PrintPDF", new LuaCSFunction(PrintPDF));
        L.RegFunction("ToLang", new LuaCSFunction(ToLang));
        L.RegFunction("AmendbtnState", new LuaCSFunction(AmendbtnState));
        L.RegFunction("GapLoading", new LuaCSFunction(GapLoading));
        L.RegFunction("ColorsToBytes", new LuaCSFunction(ColorsToBytes));
        L.RegFunction("IsOdd", new LuaCSFunction(IsOdd));
        L.RegFunction("IsMAGNEO", new LuaCSFunction(IsMAGNEO));
        L.RegFunction("IsOversea", new LuaCSFunction(IsOversea));
        L.RegFunction("EndWebCamera", new LuaCSFunction(EndWebCamera));
        L.RegFunction("GetWebCamera", new LuaCSFunction(GetWebCamera));
        L.RegFunction("ReadOldActivation", new LuaCSFunction(ReadOldActivation));
        L.RegFunction("VersionPreClear", new LuaCSFunction(VersionPreClear));
        L.RegFunction("IsSavedInLocal", new LuaCSFunction(IsSavedInLocal));
        L.RegFunction("CheckSavedInLocalFlag", new LuaCSFunction(CheckSavedInLocalFlag));
        L.RegFunction("CaptureScreenRect", new LuaCSFunction(CaptureScreenRect));
        L.RegFunction("ConvertUrl", new LuaCSFunction(ConvertUrl));
        L.RegFunction("PurgeProject", new LuaCSFunction(PurgeProject));
        L.RegFunction("GetPlatform", new LuaCSFunction(GetPlatform));
        L.RegFunction("GetDeviceInfo", new LuaCSFunction(GetDeviceInfo));
        L.RegFunction("EnumProjectSize", new LuaCSFunction(EnumProjectSize));
        L.RegFunction("IsFileExists", new LuaCSFunction(IsFileExists));
        L.RegFunction("IsDirExists", new LuaCSFunction(IsDirExists));
        L.RegFunction("HardCodeOrientationForEasyAR", new LuaCSFunction(HardCodeOrientationForEasyAR));
        L.RegFunction("RevertHardCodeOrientation", new LuaCSFunction(RevertHardCodeOrientation));
        L.RegFunction("IsLocalResourceVersionTooLow", new LuaCSFunction(IsLocalResourceVersionTooLow));
        L.RegFunction("StartRecord", new LuaCSFunction(StartRecord));
        L.RegFunction("EndRecord", new LuaCSFunction(EndRecord));
        L.RegFunction("CheckCurrentActivation", new LuaCSFunction(CheckCurrentActivation));
        L.RegFunction("FloatToString", new LuaCSFunction(FloatToString));
        L.RegFunction("InitLockPanel", new LuaCSFunction(InitLockPanel));
        L.RegFunction("UnZipFile", new LuaCSFunction(UnZipFile));
        L.RegFunction("UnZipBytes", new LuaCSFunction(UnZipBytes));
        L.RegFunction("GetSubResourceState", new LuaCSFunction(GetSubResourceState));
        L.RegFunction("TryToSetSubResourceLangState", new LuaCSFunction(TryToSetSubResourceLangState));
        L.RegFunction("ShrinkABName", new LuaCSFunction(ShrinkABName));
        L.RegFunction("IsRawABName", new LuaCSFunction(IsRawABName));
        L.RegFunction("FromABNameToRaw", new LuaCSFunction(FromABNameToRaw));
        L.RegFunction("StartBase", new LuaCSFunction(StartBase));
        L.RegFunction("InitLanguage", new LuaCSFunction(InitLanguage));
        L.RegFunction("SetApplicationQuitAction", new LuaCSFunction(SetApplicationQuitAction));
        // RegVar takes a getter and then a setter: reading the name from Lua calls the first, and
        // assigning to it calls the second.
        L.RegVar("DefaultWebCameraWidth", new LuaCSFunction(get_DefaultWebCameraWidth), new LuaCSFunction(set_DefaultWebCameraWidth));
        L.RegVar("DefaultWebCameraHeight", new LuaCSFunction(get_DefaultWebCameraHeight), new LuaCSFunction(set_DefaultWebCameraHeight));
        L.RegVar("ZhaozhaoLanguage", new LuaCSFunction(get_ZhaozhaoLanguage), new LuaCSFunction(set_ZhaozhaoLanguage));
        // A null setter leaves IsGoogleVersion with no assignment path from Lua. GetHistoryList
        // and CurrentApplicationQuitEnum below are registered the same way.
        L.RegVar("IsGoogleVersion", new LuaCSFunction(get_IsGoogleVersion), null);
        L.RegVar("GetHistoryList", new LuaCSFunction(get_GetHistoryList), null);
        // SetHistory is the reverse case: it has only a setter, so Lua can assign a string to it
        // but has no getter to read it back.
        L.RegVar("SetHistory", null, new LuaCSFunction(set_SetHistory));
        L.RegVar("CurrentApplicationQuitEnum", new LuaCSFunction(get_CurrentApplicationQuitEnum), null);
        // CurrentApplicationQuitParam has both callbacks, so Lua can read the value back after
        // SetApplicationQuitAction or after assigning it directly.
        L.RegVar("CurrentApplicationQuitParam", new LuaCSFunction(get_CurrentApplicationQuitParam), new LuaCSFunction(set_CurrentApplicationQuitParam));
        // Closes the table opened by BeginStaticLibs and pairs with it.
        L.EndStaticLibs();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as a native LuaCSFunction callback. Ahead-of-time
    /// builds need this mark before a static method can be handed to the Lua C library.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Anim(IntPtr L)
    {
        // The whole body sits in try, so an exception from argument conversion or from
        // ExtendCSharp is caught here rather than travelling back through the native Lua call
        // frame.
        try
        {
            // Requires exactly two arguments, so Anim(go) or Anim(go, 1, 2) is rejected before
            // ExtendCSharp is touched.
            ToLua.CheckArgsCount(L, 2);
            // CheckUnityObject checks that slot 1 holds a GameObject before the cast is applied.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            // Lua numbers arrive as doubles, and the int cast truncates toward zero: 2.9 becomes 2
            // and -1.5 becomes -1.
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
            ExtendCSharp.Anim(arg0, arg1);
            // Returning 0 tells Lua that this call leaves no result values.
            return 0;
        }
        catch (Exception e)
        {
             // Turns the caught C# exception into a Lua error that is raised in the calling
             // script.
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UnloadAll(IntPtr L)
    {
        try
        {
            // Takes no arguments; passing even one makes the count check fail.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.UnloadAll();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTerm(IntPtr L)
    {
        try
        {
            // A Lua call such as GetTerm("a", "b") fails here, because two arguments are not one.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String o = ExtendCSharp.GetTerm(arg0);
            // The string result is pushed onto the stack, and returning 1 tells Lua that exactly
            // one value is there.
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTermByLang(IntPtr L)
    {
        try
        {
            // Both slots must convert to strings, and their order is fixed: slot 1 goes to the
            // first parameter and slot 2 to the second.
            ToLua.CheckArgsCount(L, 2);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            System.String o = ExtendCSharp.GetTermByLang(arg0, arg1);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetLang(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Needs no input and hands back whatever string ExtendCSharp.GetLang returns.
            System.String o = ExtendCSharp.GetLang();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int isFirstRun(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            bool o = ExtendCSharp.isFirstRun();
            // lua_pushboolean gives Lua a true or false value, not a number.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetLang(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Forwards the single string argument; the wrapper itself pushes nothing back.
            System.String arg0 = ToLua.CheckString(L, 1);
            ExtendCSharp.SetLang(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBackgroundColor(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            UnityEngine.Color o = ExtendCSharp.GetBackgroundColor();
            // The Color goes through ToLua.Push, so Lua receives tolua's representation of the
            // Unity value type.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CreateTexture(IntPtr L)
    {
        try
        {
            // Needs three numeric arguments.
            ToLua.CheckArgsCount(L, 3);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
            // Each of the three numbers is truncated separately: a call with 512.7, 256.2 and 24
            // passes 512, 256 and 24 on to CreateTexture.
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
            UnityEngine.RenderTexture o = ExtendCSharp.CreateTexture(arg0, arg1, arg2);
            // The RenderTexture returned by ExtendCSharp is pushed back as a Unity object
            // reference.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int MD5Hash(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // CheckByteBuffer reads slot 1 as a byte array, which is the only input MD5Hash
            // receives.
            System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
            System.String o = ExtendCSharp.MD5Hash(arg0);
            // The hash string comes back as the single result.
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int HashMatched(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // The byte data must come first and the comparison string second; swapping them makes
            // the slot checks fail.
            System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            bool o = ExtendCSharp.HashMatched(arg0, arg1);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int WorldToLocal(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // The Transform in slot 1 is type-checked.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Transform));
            // Slot 2 is read with ToVector3 rather than a Check call, so only the Transform slot
            // goes through a Check call.
            UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
            UnityEngine.Vector3 o = ExtendCSharp.WorldToLocal(arg0, arg1);
            // The converted Vector3 goes back through ToLua.Push as a single result.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }


    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int DumpGameObjectIdentityWithParent(IntPtr L)
    {
        try
        {
            // Two arguments in a fixed order: a GameObject, then a Transform.
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
            // Unlike the two Set variants below, this one returns a GameObject, which is pushed
            // back as one result.
            UnityEngine.GameObject o = ExtendCSharp.DumpGameObjectIdentityWithParent(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetGameObjectIdentityWithParent(IntPtr L)
    {
        try
        {
            // Same argument shape as DumpGameObjectIdentityWithParent, but nothing is returned to
            // Lua.
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
            ExtendCSharp.SetGameObjectIdentityWithParent(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetGameObjectNoScaleWithParent(IntPtr L)
    {
        try
        {
            // Same GameObject-then-Transform argument order; returns no values.
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
            ExtendCSharp.SetGameObjectNoScaleWithParent(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int FromBytes1(IntPtr L)
    {
        try
        {
            // Takes one byte buffer.
            ToLua.CheckArgsCount(L, 1);
            System.Byte[] buffer = ToLua.CheckByteBuffer(L, 1);
            System.Collections.Generic.Dictionary<System.String,System.Byte[]> o = ExtendCSharp.FromBytes1(buffer);
            // PushObject hands the Dictionary of string to byte array to Lua as a C# object, so
            // Lua scripts reach its entries through the object's methods.
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int LoadGameobject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // A single string argument.
            System.String arg0 = ToLua.CheckString(L, 1);
            UnityEngine.GameObject o = ExtendCSharp.LoadGameobject(arg0);
            // The GameObject result is pushed back to Lua.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetRawTexture(IntPtr L)
    {
        try
        {
            // Four arguments: a GameObject, a string, a boolean and a callback.
            ToLua.CheckArgsCount(L, 4);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            System.String arg1 = ToLua.CheckString(L, 2);
            // luaL_checkboolean requires slot 3 to be a boolean.
            bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
            // Starts as null and is filled by exactly one of the two branches below.
            GameObjectDelegate arg3 = null;
            LuaTypes funcType4 = LuaDLL.lua_type(L, 4);
            // Slot 4 may hold either a plain Lua function or a GameObjectDelegate object that was
            // already made on the C# side.
            if (funcType4 != LuaTypes.LUA_TFUNCTION)
            {
                // A value that is not a Lua function has to be a GameObjectDelegate, and
                // CheckObject enforces that type.
                arg3 = (GameObjectDelegate)ToLua.CheckObject(L, 4, typeof(GameObjectDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 4);
                // DelegateFactory builds a GameObjectDelegate that invokes the Lua function, so
                // ExtendCSharp can call back into Lua later.
                arg3 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
            }
            // The FixedPointRawPNGPicker returned by ExtendCSharp is pushed back as the single
            // result.
            FixedPointRawPNGPicker o = ExtendCSharp.SetRawTexture(arg0, arg1, arg2, arg3);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ClearRawTexture(IntPtr L)
    {
        try
        {
            // Takes only the GameObject; no callback or flag is involved.
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            ExtendCSharp.ClearRawTexture(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetSprite(IntPtr L)
    {
        try
        {
            // Same argument shape as SetRawTexture: a GameObject, a string, a boolean and a
            // callback.
            ToLua.CheckArgsCount(L, 4);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            System.String arg1 = ToLua.CheckString(L, 2);
            bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
            GameObjectDelegate arg3 = null;
            LuaTypes funcType4 = LuaDLL.lua_type(L, 4);
            // As in SetRawTexture, slot 4 accepts either a Lua function or a ready
            // GameObjectDelegate.
            if (funcType4 != LuaTypes.LUA_TFUNCTION)
            {
                arg3 = (GameObjectDelegate)ToLua.CheckObject(L, 4, typeof(GameObjectDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 4);
                // Wraps the Lua function so that ExtendCSharp.SetSprite can invoke it as a
                // GameObjectDelegate.
                arg3 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
            }
            // Returns a FixedPointSpritePicker here, where SetRawTexture returns a
            // FixedPointRawPNGPicker.
            FixedPointSpritePicker o = ExtendCSharp.SetSprite(arg0, arg1, arg2, arg3);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ClearSprite(IntPtr L)
    {
        try
        {
            // Takes the GameObject only, like ClearRawTexture.
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            ExtendCSharp.ClearSprite(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Scencefuzzy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Slot 1 must hold a Camera.
            UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Camera));
            // Slot 2 must be a boolean.
            bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
            ExtendCSharp.Scencefuzzy(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PlayAnim(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // A single string argument; nothing is returned.
            System.String arg0 = ToLua.CheckString(L, 1);
            ExtendCSharp.PlayAnim(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PrintPDF(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Takes one boolean argument only.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
            ExtendCSharp.PrintPDF(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ToLang(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // String in, string out, with one value pushed back.
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String o = ExtendCSharp.ToLang(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AmendbtnState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // A GameObject followed by a boolean.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
            bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
            ExtendCSharp.AmendbtnState(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GapLoading(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // The IEnumerator that GapLoading returns is pushed to Lua as an object. This wrapper
            // does not step through it.
            System.Collections.IEnumerator o = ExtendCSharp.GapLoading();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ColorsToBytes(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // CheckObjectArray converts the value in slot 1 into a Color32 array.
            UnityEngine.Color32[] arg0 = ToLua.CheckObjectArray<UnityEngine.Color32>(L, 1);
            byte[] o = ExtendCSharp.ColorsToBytes(arg0);
            // The resulting byte array goes back through ToLua.Push.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsOdd(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Truncation happens before IsOdd sees the value: 3.7 arrives as 3 and gives the
            // result for 3, and -2.5 arrives as -2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
            bool o = ExtendCSharp.IsOdd(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsMAGNEO(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Takes no arguments and returns a boolean.
            bool o = ExtendCSharp.IsMAGNEO();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsOversea(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // A single string argument; returns a boolean.
            System.String arg0 = ToLua.CheckString(L, 1);
            bool o = ExtendCSharp.IsOversea(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int EndWebCamera(IntPtr L)
    {
        try
        {
            // Takes no arguments; nothing is returned.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.EndWebCamera();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetWebCamera(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            UnityEngine.WebCamTexture o = ExtendCSharp.GetWebCamera();
            // The WebCamTexture returned by ExtendCSharp is pushed as a Unity object reference.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ReadOldActivation(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Takes no arguments and pushes nothing, so any effect stays on the C# side.
            ExtendCSharp.ReadOldActivation();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int VersionPreClear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The only argument is the callback, and it fills this variable from one of the two
            // branches.
            VoidDelegate arg0 = null;
            LuaTypes funcType1 = LuaDLL.lua_type(L, 1);
            // A value that is not a Lua function must already be a VoidDelegate.
            if (funcType1 != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 1);
                // A Lua function is wrapped as a VoidDelegate so that ExtendCSharp.VersionPreClear
                // can invoke it.
                arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
            }
            ExtendCSharp.VersionPreClear(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsSavedInLocal(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            bool o = ExtendCSharp.IsSavedInLocal();
            // Takes no arguments; returns one boolean.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CheckSavedInLocalFlag(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The single argument is a BoolDelegate, or a Lua function to be wrapped as one.
            BoolDelegate arg0 = null;
            LuaTypes funcType1 = LuaDLL.lua_type(L, 1);
            if (funcType1 != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (BoolDelegate)ToLua.CheckObject(L, 1, typeof(BoolDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 1);
                // Wraps the Lua function so that CheckSavedInLocalFlag can call it with a bool.
                arg0 = DelegateFactory.CreateDelegate(typeof(BoolDelegate), func) as BoolDelegate;
            }
            // Nothing is pushed back, so Lua sees no direct return value from this call.
            ExtendCSharp.CheckSavedInLocalFlag(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CaptureScreenRect(IntPtr L)
    {
        try
        {
            // Four arguments: a Texture2D, two numbers and a callback.
            ToLua.CheckArgsCount(L, 4);
            UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Texture2D));
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
            // Both numbers are truncated to int, so 100.9 and 50.1 reach CaptureScreenRect as 100
            // and 50.
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
            BoolDelegate arg3 = null;
            // Slot 4 accepts either a Lua function or a BoolDelegate.
            LuaTypes funcType4 = LuaDLL.lua_type(L, 4);
            if (funcType4 != LuaTypes.LUA_TFUNCTION)
            {
                arg3 = (BoolDelegate)ToLua.CheckObject(L, 4, typeof(BoolDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 4);
                // The wrapped Lua function becomes the BoolDelegate passed as the last argument.
                arg3 = DelegateFactory.CreateDelegate(typeof(BoolDelegate), func) as BoolDelegate;
            }
            ExtendCSharp.CaptureScreenRect(arg0, arg1, arg2, arg3);
            // Returns no values to Lua, so the only channel back that this call sets up is the
            // callback.
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ConvertUrl(IntPtr L)
    {
        try
        {
            // String in, string out.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String o = ExtendCSharp.ConvertUrl(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PurgeProject(IntPtr L)
    {
        try
        {
            // A string followed by a completion callback.
            ToLua.CheckArgsCount(L, 2);
            System.String arg0 = ToLua.CheckString(L, 1);
            VoidDelegate arg1 = null;
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);
            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                // A non-function value in slot 2 must be a VoidDelegate.
                arg1 = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 2);
                // A Lua function in slot 2 becomes the VoidDelegate that PurgeProject receives.
                arg1 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
            }
            ExtendCSharp.PurgeProject(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetPlatform(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Takes no arguments; pushes the platform string.
            System.String o = ExtendCSharp.GetPlatform();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetDeviceInfo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Takes no arguments; pushes the device information string.
            System.String o = ExtendCSharp.GetDeviceInfo();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int EnumProjectSize(IntPtr L)
    {
        try
        {
            // A string followed by an IntStringDelegate callback.
            ToLua.CheckArgsCount(L, 2);
            System.String arg0 = ToLua.CheckString(L, 1);
            IntStringDelegate arg1 = null;
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);
            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                arg1 = (IntStringDelegate)ToLua.CheckObject(L, 2, typeof(IntStringDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 2);
                // Wraps the Lua function as an IntStringDelegate, the callback type
                // EnumProjectSize takes.
                arg1 = DelegateFactory.CreateDelegate(typeof(IntStringDelegate), func) as IntStringDelegate;
            }
            // Nothing is pushed back, so any values reach Lua only through the callback.
            ExtendCSharp.EnumProjectSize(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsFileExists(IntPtr L)
    {
        try
        {
            // A single path string; returns a boolean.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            bool o = ExtendCSharp.IsFileExists(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsDirExists(IntPtr L)
    {
        try
        {
            // Same shape as IsFileExists: one string in, one boolean out.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            bool o = ExtendCSharp.IsDirExists(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int HardCodeOrientationForEasyAR(IntPtr L)
    {
        try
        {
            // Takes no arguments.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.HardCodeOrientationForEasyAR();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RevertHardCodeOrientation(IntPtr L)
    {
        try
        {
            // Takes no arguments, like HardCodeOrientationForEasyAR.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.RevertHardCodeOrientation();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsLocalResourceVersionTooLow(IntPtr L)
    {
        try
        {
            // Two strings in a fixed order; the first goes to the first parameter of
            // IsLocalResourceVersionTooLow.
            ToLua.CheckArgsCount(L, 2);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            bool o = ExtendCSharp.IsLocalResourceVersionTooLow(arg0, arg1);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int StartRecord(IntPtr L)
    {
        try
        {
            // Takes no arguments; nothing is returned.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.StartRecord();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int EndRecord(IntPtr L)
    {
        try
        {
            // Two arguments: a Lua function, then a string.
            ToLua.CheckArgsCount(L, 2);
            // Unlike the other callback parameters, this one stays a raw LuaFunction:
            // CheckLuaFunction requires a Lua function, and no DelegateFactory wrapping happens.
            LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            ExtendCSharp.EndRecord(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CheckCurrentActivation(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The callback must be a CurrentActivationDelegate, or a Lua function wrapped into
            // one.
            CurrentActivationDelegate arg0 = null;
            LuaTypes funcType1 = LuaDLL.lua_type(L, 1);
            if (funcType1 != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (CurrentActivationDelegate)ToLua.CheckObject(L, 1, typeof(CurrentActivationDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 1);
                // Wraps the Lua function as a CurrentActivationDelegate for
                // CheckCurrentActivation.
                arg0 = DelegateFactory.CreateDelegate(typeof(CurrentActivationDelegate), func) as CurrentActivationDelegate;
            }
            ExtendCSharp.CheckCurrentActivation(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int FloatToString(IntPtr L)
    {
        try
        {
            // A number followed by a string.
            ToLua.CheckArgsCount(L, 2);
            // The cast from double to float loses precision: 16777217 becomes 16777216 before
            // FloatToString sees it.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            System.String o = ExtendCSharp.FloatToString(arg0, arg1);
            // Pushes the formatted string as the single result.
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitLockPanel(IntPtr L)
    {
        try
        {
            // Takes no arguments.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.InitLockPanel();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UnZipFile(IntPtr L)
    {
        try
        {
            // Three string arguments, passed on in stack order.
            ToLua.CheckArgsCount(L, 3);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            System.String arg2 = ToLua.CheckString(L, 3);
            // The boolean that UnZipFile returns is pushed back as one result.
            bool o = ExtendCSharp.UnZipFile(arg0, arg1, arg2);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UnZipBytes(IntPtr L)
    {
        try
        {
            // Three arguments: a string, a Stream and a string.
            ToLua.CheckArgsCount(L, 3);
            System.String arg0 = ToLua.CheckString(L, 1);
            // Slot 2 must hold a C# Stream object that was already on the Lua side; CheckObject
            // enforces the Stream type.
            System.IO.Stream arg1 = (System.IO.Stream)ToLua.CheckObject(L, 2, typeof(System.IO.Stream));
            System.String arg2 = ToLua.CheckString(L, 3);
            // Returns one boolean to Lua.
            bool o = ExtendCSharp.UnZipBytes(arg0, arg1, arg2);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetSubResourceState(IntPtr L)
    {
        try
        {
            // Two string arguments.
            ToLua.CheckArgsCount(L, 2);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            // The LocalStateForSubProject value is pushed back through ToLua.Push.
            LocalStateForSubProject o = ExtendCSharp.GetSubResourceState(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int TryToSetSubResourceLangState(IntPtr L)
    {
        try
        {
            // Three strings in stack order.
            ToLua.CheckArgsCount(L, 3);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String arg1 = ToLua.CheckString(L, 2);
            System.String arg2 = ToLua.CheckString(L, 3);
            // The result is pushed back as one boolean.
            bool o = ExtendCSharp.TryToSetSubResourceLangState(arg0, arg1, arg2);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ShrinkABName(IntPtr L)
    {
        try
        {
            // One string in and one string out.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String o = ExtendCSharp.ShrinkABName(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsRawABName(IntPtr L)
    {
        try
        {
            // One string in and one boolean out.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            bool o = ExtendCSharp.IsRawABName(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int FromABNameToRaw(IntPtr L)
    {
        try
        {
            // One string in and one string out.
            ToLua.CheckArgsCount(L, 1);
            System.String arg0 = ToLua.CheckString(L, 1);
            System.String o = ExtendCSharp.FromABNameToRaw(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int StartBase(IntPtr L)
    {
        try
        {
            // The only argument is a VoidDelegate, or a Lua function wrapped into one.
            ToLua.CheckArgsCount(L, 1);
            VoidDelegate arg0 = null;
            LuaTypes funcType1 = LuaDLL.lua_type(L, 1);
            if (funcType1 != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 1);
                // Wraps the Lua function so that ExtendCSharp.StartBase receives a VoidDelegate.
                arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
            }
            ExtendCSharp.StartBase(arg0);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitLanguage(IntPtr L)
    {
        try
        {
            // Takes no arguments.
            ToLua.CheckArgsCount(L, 0);
            ExtendCSharp.InitLanguage();
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetApplicationQuitAction(IntPtr L)
    {
        try
        {
            // Needs exactly two arguments.
            ToLua.CheckArgsCount(L, 2);
            // Slot 1 must hold an ExtendCSharp.ApplicationQuitEnum value, which CheckObject
            // type-checks.
            ExtendCSharp.ApplicationQuitEnum arg0 = (ExtendCSharp.ApplicationQuitEnum)ToLua.CheckObject(L, 1, typeof(ExtendCSharp.ApplicationQuitEnum));
            // ToVarObject converts slot 2 without a type check, so any Lua value is accepted as
            // the parameter.
            object arg1 = ToLua.ToVarObject(L, 2);
            ExtendCSharp.SetApplicationQuitAction(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
             return LuaDLL.toluaL_exception(L, e);
        }
    }

    
    /// <summary>
    /// The property getters skip the count check and have no try block; each one just pushes the
    /// current value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_DefaultWebCameraWidth(IntPtr L)
    {
        // lua_pushinteger pushes the int as a Lua integer.
        LuaDLL.lua_pushinteger(L, ExtendCSharp.DefaultWebCameraWidth);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_DefaultWebCameraHeight(IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, ExtendCSharp.DefaultWebCameraHeight);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_ZhaozhaoLanguage(IntPtr L)
    {
        // Reads ZhaozhaoLanguage and pushes it as a Lua string.
        LuaDLL.lua_pushstring(L, ExtendCSharp.ZhaozhaoLanguage);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsGoogleVersion(IntPtr L)
    {
        // Pushes IsGoogleVersion as a Lua boolean.
        LuaDLL.lua_pushboolean(L, ExtendCSharp.IsGoogleVersion);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_GetHistoryList(IntPtr L)
    {
        // GetHistoryList is pushed with PushObject, so Lua receives it as a C# object.
        ToLua.PushObject(L, ExtendCSharp.GetHistoryList);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_CurrentApplicationQuitEnum(IntPtr L)
    {
        // The enum value is pushed through ToLua.Push.
        ToLua.Push(L, ExtendCSharp.CurrentApplicationQuitEnum);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_CurrentApplicationQuitParam(IntPtr L)
    {
        // Pushes whatever object CurrentApplicationQuitParam holds, including a value set from
        // Lua.
        ToLua.Push(L, ExtendCSharp.CurrentApplicationQuitParam);
        return 1;
    }

    /// <summary>
    /// The setters read the new value from slot 2 and ignore slot 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_DefaultWebCameraWidth(IntPtr L)
    {
        try
        {
            // The new width is truncated to int, so 1280.6 is stored as 1280.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            ExtendCSharp.DefaultWebCameraWidth = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_DefaultWebCameraHeight(IntPtr L)
    {
        try
        {
            // Truncated the same way as the width setter: 720.9 is stored as 720.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            ExtendCSharp.DefaultWebCameraHeight = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_ZhaozhaoLanguage(IntPtr L)
    {
        try
        {
            // Slot 2 must convert to a string.
            System.String arg0 = ToLua.CheckString(L, 2);
            ExtendCSharp.ZhaozhaoLanguage = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_SetHistory(IntPtr L)
    {
        try
        {
            // Slot 2 must convert to a string. It is the only way to set SetHistory, since that
            // name has no getter.
            System.String arg0 = ToLua.CheckString(L, 2);
            ExtendCSharp.SetHistory = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurrentApplicationQuitParam(IntPtr L)
    {
        try
        {
            // ToVarObject accepts any Lua value as the new parameter, matching the second argument
            // of SetApplicationQuitAction.
            object arg0 = ToLua.ToVarObject(L, 2);
            ExtendCSharp.CurrentApplicationQuitParam = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
