/*
 * Exposes FMOD.Studio.System to Lua scripts: Register builds a Lua class table whose entries are
 * the static functions below, and each of them runs when a script calls that entry. Every wrapper
 * reads its receiver from stack slot 1 and its arguments from the following slots by position,
 * calls the matching System method, pushes the FMOD.RESULT code first and then any out value, and
 * returns how many values it pushed. An out parameter still uses up one argument slot, so callers
 * pass a placeholder value there. Exceptions are turned into Lua errors. No state is shared
 * between the wrappers; Register must run before any script uses the class.
 */
using System;
using LuaInterface;

public class FMOD_Studio_SystemWrap
{
    /// <summary>
    /// Builds the Lua class for FMOD.Studio.System. Every RegFunction call between BeginClass and
    /// EndClass adds an entry to that one class table, so any new binding has to be registered
    /// before EndClass closes the table.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers System.Object as the base type and passes null as the third argument. Names
        // that are not found here are resolved through that base class.
        L.BeginClass(typeof(FMOD.Studio.System), typeof(System.Object), null);
        // The Lua-side names match the C# method names, so a script writes sys:getEvent(path, nil)
        // for instance methods and FMOD.Studio.System.create(nil) for the static factory.
        L.RegFunction("create", create);
        L.RegFunction("setAdvancedSettings", setAdvancedSettings);
        L.RegFunction("getAdvancedSettings", getAdvancedSettings);
        L.RegFunction("initialize", initialize);
        L.RegFunction("release", release);
        L.RegFunction("update", update);
        L.RegFunction("getLowLevelSystem", getLowLevelSystem);
        L.RegFunction("getEvent", getEvent);
        L.RegFunction("getBus", getBus);
        L.RegFunction("getVCA", getVCA);
        L.RegFunction("getBank", getBank);
        L.RegFunction("getEventByID", getEventByID);
        L.RegFunction("getBusByID", getBusByID);
        L.RegFunction("getVCAByID", getVCAByID);
        L.RegFunction("getBankByID", getBankByID);
        L.RegFunction("getSoundInfo", getSoundInfo);
        L.RegFunction("lookupID", lookupID);
        L.RegFunction("lookupPath", lookupPath);
        L.RegFunction("getNumListeners", getNumListeners);
        L.RegFunction("setNumListeners", setNumListeners);
        L.RegFunction("getListenerAttributes", getListenerAttributes);
        L.RegFunction("setListenerAttributes", setListenerAttributes);
        L.RegFunction("loadBankFile", loadBankFile);
        L.RegFunction("loadBankMemory", loadBankMemory);
        L.RegFunction("loadBankCustom", loadBankCustom);
        L.RegFunction("unloadAll", unloadAll);
        L.RegFunction("flushCommands", flushCommands);
        L.RegFunction("startCommandCapture", startCommandCapture);
        L.RegFunction("stopCommandCapture", stopCommandCapture);
        L.RegFunction("loadCommandReplay", loadCommandReplay);
        L.RegFunction("getBankCount", getBankCount);
        L.RegFunction("getBankList", getBankList);
        L.RegFunction("getCPUUsage", getCPUUsage);
        L.RegFunction("getBufferUsage", getBufferUsage);
        L.RegFunction("resetBufferUsage", resetBufferUsage);
        L.RegFunction("setCallback", setCallback);
        L.RegFunction("getUserData", getUserData);
        L.RegFunction("setUserData", setUserData);
        // "New" is the constructor name that scripts call. It maps to the pointer-taking
        // constructor wrapper, not to create.
        L.RegFunction("New", _CreateFMOD_Studio_System);
        // Lua calls __eq when it compares two of these userdata with ==. This makes equality
        // depend on HandleBase comparison rather than on whether the two userdata are the same Lua
        // object.
        L.RegFunction("__eq", op_Equality);
        // print and tostring call __tostring, which shows the C# ToString() text.
        L.RegFunction("__tostring", Lua_ToString);
        L.EndClass();
    }

    /// <summary>
    /// Wraps an existing native handle. The attribute lets this static method be handed to native
    /// Lua as a callback under ahead-of-time compilation, and every wrapper in the class carries
    /// it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateFMOD_Studio_System(IntPtr L)
    {
        try
        {
            // lua_gettop is the number of arguments the script passed, because the stack holds
            // only this call's arguments on entry.
            int count = LuaDLL.lua_gettop(L);

            // Only the one-argument form is accepted. FMOD.Studio.System.New(ptr) has a count of 1
            // and builds a wrapper, while New() or New(a, b) falls through to the error branch.
            if (count == 1)
            {
                // lua_touserdata yields the raw address held by a full or light userdata. No type
                // check is made, so whatever pointer comes back goes straight into the
                // constructor.
                IntPtr arg0 = LuaDLL.lua_touserdata(L, 1);
                FMOD.Studio.System obj = new FMOD.Studio.System(arg0);
                // PushObject hands the new object to Lua as userdata tied to this class's
                // metatable. The return value of 1 tells Lua that one result was pushed.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // luaL_throw raises a Lua error. Its return value is only passed back to satisfy
                // the int signature.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Studio.System.New");
            }
        }
        catch (Exception e)
        {
            // Turns any managed exception into a Lua error, so the exception does not unwind
            // through the native Lua frames. Every wrapper except Lua_ToString ends this way.
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Static factory. The argument count must be exactly 1, yet nothing is read from the stack:
    /// that single slot stands for the out parameter. A call of FMOD.Studio.System.create(nil)
    /// returns the code and then the new System.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int create(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System arg0 = null;
            FMOD.RESULT o = FMOD.Studio.System.create(out arg0);
            // The code and the out object are pushed in this order whatever the result is. A
            // script therefore reads `local r, sys = ...` and must check r before it uses sys.
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes two real arguments, self and an ADVANCEDSETTINGS object. CheckObject raises a Lua
    /// error when slot 2 holds a value of another type, so setAdvancedSettings is never called with
    /// a wrong type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setAdvancedSettings(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.ADVANCEDSETTINGS arg0 = (FMOD.Studio.ADVANCEDSETTINGS)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.ADVANCEDSETTINGS));
            FMOD.RESULT o = obj.setAdvancedSettings(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Requires two arguments but reads only self; slot 2 is the placeholder for the out settings.
    /// The settings are pushed with PushValue after the code, giving two results.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getAdvancedSettings(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.ADVANCEDSETTINGS arg0;
            FMOD.RESULT o = obj.getAdvancedSettings(out arg0);
            ToLua.Push(L, o);
            ToLua.PushValue(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Requires five arguments in this order: self, a number, the Studio init flags, the core init
    /// flags, and a userdata pointer. Each flags argument is checked against its own enum type by
    /// CheckObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int initialize(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            // luaL_checknumber raises on a non-number and returns a double. The int cast truncates
            // toward zero, so 64.9 becomes 64.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.Studio.INITFLAGS arg1 = (FMOD.Studio.INITFLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.INITFLAGS));
            FMOD.INITFLAGS arg2 = (FMOD.INITFLAGS)ToLua.CheckObject(L, 4, typeof(FMOD.INITFLAGS));
            // The extra-data pointer is read without a type check, in the same way as the
            // constructor's argument.
            IntPtr arg3 = LuaDLL.lua_touserdata(L, 5);
            FMOD.RESULT o = obj.initialize(arg0, arg1, arg2, arg3);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only self and returns one value, the result code. The Lua userdata for this System
    /// stays on the script side after the call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int release(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.RESULT o = obj.release();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same single-argument shape as release. The script calls it itself, and it passes back the
    /// code of each call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int update(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.RESULT o = obj.update();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the out placeholder. The low-level FMOD.System is pushed as a second object after
    /// the code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getLowLevelSystem(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.System arg0 = null;
            FMOD.RESULT o = obj.getLowLevelSystem(out arg0);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Three slots: self, a path string read by CheckString, and a placeholder for the out
    /// EventDescription. CheckString raises when slot 2 cannot be read as a string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.EventDescription arg1 = null;
            FMOD.RESULT o = obj.getEvent(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The same path-lookup shape as getEvent, but it returns a Bus.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBus(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.Bus arg1 = null;
            FMOD.RESULT o = obj.getBus(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The same path-lookup shape as getEvent, but it returns a VCA.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getVCA(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.VCA arg1 = null;
            FMOD.RESULT o = obj.getVCA(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The same path-lookup shape as getEvent, but it returns a Bank.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBank(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.Bank arg1 = null;
            FMOD.RESULT o = obj.getBank(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Looks up an event by GUID instead of by path. Slot 2 must hold a boxed Guid, for example the
    /// second value returned by lookupID; CheckObject rejects other types before the unboxing cast
    /// runs.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getEventByID(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            Guid arg0 = (Guid)ToLua.CheckObject(L, 2, typeof(Guid));
            FMOD.Studio.EventDescription arg1 = null;
            FMOD.RESULT o = obj.getEventByID(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The GUID counterpart of getBus, with the same three-slot layout.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBusByID(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            Guid arg0 = (Guid)ToLua.CheckObject(L, 2, typeof(Guid));
            FMOD.Studio.Bus arg1 = null;
            FMOD.RESULT o = obj.getBusByID(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The GUID counterpart of getVCA, with the same three-slot layout.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getVCAByID(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            Guid arg0 = (Guid)ToLua.CheckObject(L, 2, typeof(Guid));
            FMOD.Studio.VCA arg1 = null;
            FMOD.RESULT o = obj.getVCAByID(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The GUID counterpart of getBank, with the same three-slot layout.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBankByID(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            Guid arg0 = (Guid)ToLua.CheckObject(L, 2, typeof(Guid));
            FMOD.Studio.Bank arg1 = null;
            FMOD.RESULT o = obj.getBankByID(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes a string key in slot 2 and a placeholder in slot 3. The SOUND_INFO result is pushed
    /// with PushObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getSoundInfo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.SOUND_INFO arg1 = null;
            FMOD.RESULT o = obj.getSoundInfo(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Turns a path into a Guid. The Guid is pushed with PushValue, so a script can pass it
    /// straight to the ByID lookups or to lookupPath.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int lookupID(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            Guid arg1;
            FMOD.RESULT o = obj.lookupID(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushValue(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The reverse of lookupID: it takes the Guid in slot 2 and pushes the found path as a plain
    /// Lua string after the code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int lookupPath(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            Guid arg0 = (Guid)ToLua.CheckObject(L, 2, typeof(Guid));
            string arg1 = null;
            FMOD.RESULT o = obj.lookupPath(arg0, out arg1);
            ToLua.Push(L, o);
            LuaDLL.lua_pushstring(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the placeholder. The count goes back as a Lua integer instead of a wrapped object.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getNumListeners(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            int arg0;
            FMOD.RESULT o = obj.getNumListeners(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The listener count is read as a number and truncated to int, the same as in initialize.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setNumListeners(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.RESULT o = obj.setNumListeners(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the listener index, truncated to int, and slot 3 is the placeholder for the out
    /// attributes. The attributes are pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getListenerAttributes(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.Studio.ATTRIBUTES_3D arg1;
            FMOD.RESULT o = obj.getListenerAttributes(arg0, out arg1);
            ToLua.Push(L, o);
            ToLua.PushValue(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Has no out parameter, so all three slots are real arguments: self, the index and an
    /// ATTRIBUTES_3D object.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setListenerAttributes(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            FMOD.Studio.ATTRIBUTES_3D arg1 = (FMOD.Studio.ATTRIBUTES_3D)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.ATTRIBUTES_3D));
            FMOD.RESULT o = obj.setListenerAttributes(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Four slots: self, a file name, the load flags, and a placeholder for the out Bank. It
    /// returns the code and the Bank.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int loadBankFile(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.LOAD_BANK_FLAGS arg1 = (FMOD.Studio.LOAD_BANK_FLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.LOAD_BANK_FLAGS));
            FMOD.Studio.Bank arg2 = null;
            FMOD.RESULT o = obj.loadBankFile(arg0, arg1, out arg2);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg2);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same layout as loadBankFile, but slot 2 is read by CheckByteBuffer as a byte array that
    /// holds the bank data.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int loadBankMemory(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
            FMOD.Studio.LOAD_BANK_FLAGS arg1 = (FMOD.Studio.LOAD_BANK_FLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.LOAD_BANK_FLAGS));
            FMOD.Studio.Bank arg2 = null;
            FMOD.RESULT o = obj.loadBankMemory(arg0, arg1, out arg2);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg2);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same layout again, with slot 2 holding a BANK_INFO object that CheckObject checks for type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int loadBankCustom(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.BANK_INFO arg0 = (FMOD.Studio.BANK_INFO)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.BANK_INFO));
            FMOD.Studio.LOAD_BANK_FLAGS arg1 = (FMOD.Studio.LOAD_BANK_FLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.LOAD_BANK_FLAGS));
            FMOD.Studio.Bank arg2 = null;
            FMOD.RESULT o = obj.loadBankCustom(arg0, arg1, out arg2);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg2);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only self and returns only the result code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int unloadAll(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.RESULT o = obj.unloadAll();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only self and returns only the result code, like unloadAll.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int flushCommands(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.RESULT o = obj.flushCommands();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Three real arguments: self, a string, and the capture flags. There is no out slot, so a
    /// single result is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int startCommandCapture(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.COMMANDCAPTURE_FLAGS arg1 = (FMOD.Studio.COMMANDCAPTURE_FLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.COMMANDCAPTURE_FLAGS));
            FMOD.RESULT o = obj.startCommandCapture(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only self and returns the result code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int stopCommandCapture(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.RESULT o = obj.stopCommandCapture();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Four slots: self, a string, the replay flags, and a placeholder for the out CommandReplay.
    /// It pushes the code and the replay object.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int loadCommandReplay(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            string arg0 = ToLua.CheckString(L, 2);
            FMOD.Studio.COMMANDREPLAY_FLAGS arg1 = (FMOD.Studio.COMMANDREPLAY_FLAGS)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.COMMANDREPLAY_FLAGS));
            FMOD.Studio.CommandReplay arg2 = null;
            FMOD.RESULT o = obj.loadCommandReplay(arg0, arg1, out arg2);
            ToLua.Push(L, o);
            ToLua.PushObject(L, arg2);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the placeholder, and the count is pushed as a Lua integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBankCount(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            int arg0;
            FMOD.RESULT o = obj.getBankCount(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushinteger(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the placeholder. The Bank array goes back through the array overload of
    /// ToLua.Push, so a script does not need getBankCount first.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBankList(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.Bank[] arg0 = null;
            FMOD.RESULT o = obj.getBankList(out arg0);
            ToLua.Push(L, o);
            ToLua.Push(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the placeholder, and the usage result is pushed with PushValue after the code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getCPUUsage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.CPU_USAGE arg0;
            FMOD.RESULT o = obj.getCPUUsage(out arg0);
            ToLua.Push(L, o);
            ToLua.PushValue(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same shape as getCPUUsage.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getBufferUsage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.BUFFER_USAGE arg0;
            FMOD.RESULT o = obj.getBufferUsage(out arg0);
            ToLua.Push(L, o);
            ToLua.PushValue(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only self and returns the result code.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int resetBufferUsage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.RESULT o = obj.resetBufferUsage();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Three slots: self, the callback, and the callback-type flags. Slot 2 may hold either a plain
    /// Lua function or an existing SYSTEM_CALLBACK delegate object.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            FMOD.Studio.SYSTEM_CALLBACK arg0 = null;
            LuaTypes luaType = LuaDLL.lua_type(L, 2);

            // Any value that is not a Lua function must already be a SYSTEM_CALLBACK delegate, or
            // CheckObject raises a Lua error.
            if (luaType != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (FMOD.Studio.SYSTEM_CALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.Studio.SYSTEM_CALLBACK));
            }
            else
            {
                // A Lua function is wrapped in a LuaFunction reference, and DelegateFactory builds
                // a SYSTEM_CALLBACK that calls it. The `as` cast gives null when the factory
                // returns another type, and that null would then be passed to setCallback.
                LuaFunction func = ToLua.ToLuaFunction(L, 2);
                arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.Studio.SYSTEM_CALLBACK), func) as FMOD.Studio.SYSTEM_CALLBACK;
            }

            FMOD.Studio.SYSTEM_CALLBACK_TYPE arg1 = (FMOD.Studio.SYSTEM_CALLBACK_TYPE)ToLua.CheckObject(L, 3, typeof(FMOD.Studio.SYSTEM_CALLBACK_TYPE));
            FMOD.RESULT o = obj.setCallback(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 is the placeholder. The stored pointer goes back as light userdata, which is the form
    /// setUserData reads again with lua_touserdata.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getUserData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            IntPtr arg0;
            FMOD.RESULT o = obj.getUserData(out arg0);
            ToLua.Push(L, o);
            LuaDLL.lua_pushlightuserdata(L, arg0);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Whatever pointer slot 2 holds is read without a type check and stored.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setUserData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.System obj = (FMOD.Studio.System)ToLua.CheckObject(L, 1, typeof(FMOD.Studio.System));
            IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
            FMOD.RESULT o = obj.setUserData(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Reads both operands with ToObject instead of CheckObject, so the only type check is the
    /// HandleBase cast. A non-HandleBase operand throws InvalidCastException, which becomes a Lua
    /// error, while a null operand casts without error. The comparison uses the == that applies to
    /// two HandleBase operands.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            FMOD.Studio.HandleBase arg0 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 1);
            FMOD.Studio.HandleBase arg1 = (FMOD.Studio.HandleBase)ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Has no try/catch, unlike the other functions. It pushes the object's ToString() text, or nil
    /// when ToObject gives null, and always returns one value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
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
