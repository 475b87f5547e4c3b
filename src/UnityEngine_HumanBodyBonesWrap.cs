/*
 * Exposes Unity's HumanBodyBones enum to Lua scripts through the ToLua binding layer. Register is
 * called with a LuaState and, between BeginEnum and EndEnum, binds each enum member name to a
 * static getter and adds an IntToEnum function. When a Lua script reads a member such as Hips, the
 * matching getter runs, pushes that enum constant onto the Lua stack and reports one result.
 * IntToEnum goes the other way, turning a Lua number taken from the first argument into a
 * HumanBodyBones value. The class holds no state of its own; all work goes through the LuaState
 * given to Register and the raw Lua state pointer each callback receives.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Static-only wrapper: nothing here is instantiated, and Register is the one public member other
/// code can call to install these bindings into a LuaState.
/// </summary>
public class UnityEngine_HumanBodyBonesWrap
{
    /// <summary>
    /// Must run against a live LuaState before any script uses the HumanBodyBones table, because
    /// the getters and IntToEnum are private and are handed to Lua only through the registrations
    /// made here.
    /// </summary>
    public static void Register(LuaState L)
    {
        // BeginEnum opens the table for HumanBodyBones, and the RegVar and RegFunction calls that
        // follow are registered into it until EndEnum at the end of this method.
        L.BeginEnum(typeof(HumanBodyBones));
        // Each entry pairs a Lua-visible name with a getter and passes null as the setter, so
        // scripts can read a member but have no setter to assign through. Scripts look members up
        // by the name string, so it must stay in step with the getter it points to; a mismatched
        // pair would hand back a different bone without any error.
        L.RegVar("Hips", new LuaCSFunction(get_Hips), null);
        L.RegVar("LeftUpperLeg", new LuaCSFunction(get_LeftUpperLeg), null);
        L.RegVar("RightUpperLeg", new LuaCSFunction(get_RightUpperLeg), null);
        L.RegVar("LeftLowerLeg", new LuaCSFunction(get_LeftLowerLeg), null);
        L.RegVar("RightLowerLeg", new LuaCSFunction(get_RightLowerLeg), null);
        L.RegVar("LeftFoot", new LuaCSFunction(get_LeftFoot), null);
        L.RegVar("RightFoot", new LuaCSFunction(get_RightFoot), null);
        L.RegVar("Spine", new LuaCSFunction(get_Spine), null);
        L.RegVar("Chest", new LuaCSFunction(get_Chest), null);
        L.RegVar("Neck", new LuaCSFunction(get_Neck), null);
        L.RegVar("Head", new LuaCSFunction(get_Head), null);
        L.RegVar("LeftShoulder", new LuaCSFunction(get_LeftShoulder), null);
        L.RegVar("RightShoulder", new LuaCSFunction(get_RightShoulder), null);
        L.RegVar("LeftUpperArm", new LuaCSFunction(get_LeftUpperArm), null);
        L.RegVar("RightUpperArm", new LuaCSFunction(get_RightUpperArm), null);
        L.RegVar("LeftLowerArm", new LuaCSFunction(get_LeftLowerArm), null);
        L.RegVar("RightLowerArm", new LuaCSFunction(get_RightLowerArm), null);
        L.RegVar("LeftHand", new LuaCSFunction(get_LeftHand), null);
        L.RegVar("RightHand", new LuaCSFunction(get_RightHand), null);
        L.RegVar("LeftToes", new LuaCSFunction(get_LeftToes), null);
        L.RegVar("RightToes", new LuaCSFunction(get_RightToes), null);
        L.RegVar("LeftEye", new LuaCSFunction(get_LeftEye), null);
        L.RegVar("RightEye", new LuaCSFunction(get_RightEye), null);
        L.RegVar("Jaw", new LuaCSFunction(get_Jaw), null);
        // Finger entries follow one pattern per hand: thumb, index, middle, ring and little, each
        // with proximal, intermediate and distal joints, giving fifteen entries for the left hand
        // in this block.
        L.RegVar("LeftThumbProximal", new LuaCSFunction(get_LeftThumbProximal), null);
        L.RegVar("LeftThumbIntermediate", new LuaCSFunction(get_LeftThumbIntermediate), null);
        L.RegVar("LeftThumbDistal", new LuaCSFunction(get_LeftThumbDistal), null);
        L.RegVar("LeftIndexProximal", new LuaCSFunction(get_LeftIndexProximal), null);
        L.RegVar("LeftIndexIntermediate", new LuaCSFunction(get_LeftIndexIntermediate), null);
        L.RegVar("LeftIndexDistal", new LuaCSFunction(get_LeftIndexDistal), null);
        L.RegVar("LeftMiddleProximal", new LuaCSFunction(get_LeftMiddleProximal), null);
        L.RegVar("LeftMiddleIntermediate", new LuaCSFunction(get_LeftMiddleIntermediate), null);
        L.RegVar("LeftMiddleDistal", new LuaCSFunction(get_LeftMiddleDistal), null);
        L.RegVar("LeftRingProximal", new LuaCSFunction(get_LeftRingProximal), null);
        L.RegVar("LeftRingIntermediate", new LuaCSFunction(get_LeftRingIntermediate), null);
        L.RegVar("LeftRingDistal", new LuaCSFunction(get_LeftRingDistal), null);
        L.RegVar("LeftLittleProximal", new LuaCSFunction(get_LeftLittleProximal), null);
        L.RegVar("LeftLittleIntermediate", new LuaCSFunction(get_LeftLittleIntermediate), null);
        L.RegVar("LeftLittleDistal", new LuaCSFunction(get_LeftLittleDistal), null);
        // The right-hand finger entries mirror the left-hand block above in the same order, so
        // adding a joint means adding it to both blocks and writing a getter for each side.
        L.RegVar("RightThumbProximal", new LuaCSFunction(get_RightThumbProximal), null);
        L.RegVar("RightThumbIntermediate", new LuaCSFunction(get_RightThumbIntermediate), null);
        L.RegVar("RightThumbDistal", new LuaCSFunction(get_RightThumbDistal), null);
        L.RegVar("RightIndexProximal", new LuaCSFunction(get_RightIndexProximal), null);
        L.RegVar("RightIndexIntermediate", new LuaCSFunction(get_RightIndexIntermediate), null);
        L.RegVar("RightIndexDistal", new LuaCSFunction(get_RightIndexDistal), null);
        L.RegVar("RightMiddleProximal", new LuaCSFunction(get_RightMiddleProximal), null);
        L.RegVar("RightMiddleIntermediate", new LuaCSFunction(get_RightMiddleIntermediate), null);
        L.RegVar("RightMiddleDistal", new LuaCSFunction(get_RightMiddleDistal), null);
        L.RegVar("RightRingProximal", new LuaCSFunction(get_RightRingProximal), null);
        L.RegVar("RightRingIntermediate", new LuaCSFunction(get_RightRingIntermediate), null);
        L.RegVar("RightRingDistal", new LuaCSFunction(get_RightRingDistal), null);
        L.RegVar("RightLittleProximal", new LuaCSFunction(get_RightLittleProximal), null);
        L.RegVar("RightLittleIntermediate", new LuaCSFunction(get_RightLittleIntermediate), null);
        L.RegVar("RightLittleDistal", new LuaCSFunction(get_RightLittleDistal), null);
        // LastBone is exposed like any other member; because scripts reach entries by name, its
        // place at the end of the list does not change the value a script receives.
        L.RegVar("LastBone", new LuaCSFunction(get_LastBone), null);
        // IntToEnum is registered as a callable function rather than a read-only variable, so
        // scripts invoke it with a number instead of reading it as a field.
        L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
        // Closes the table opened by BeginEnum; the enum's registration is complete only after
        // this call.
        L.EndEnum();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as a native callback of the LuaCSFunction delegate
    /// type, which ahead-of-time compiled Unity builds need before native Lua code can call a
    /// static C# method. Every getter below carries it for the same reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Hips(IntPtr L)
    {
        // The getter ignores any arguments on the Lua stack and pushes a fixed enum constant, so
        // its result never depends on how Lua called it.
        ToLua.Push(L, HumanBodyBones.Hips);
        // The return value tells Lua how many values were pushed; 1 matches the single Push above,
        // and returning any other count would make Lua take the wrong number of results from the
        // stack.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftUpperLeg(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftUpperLeg);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightUpperLeg(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightUpperLeg);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftLowerLeg(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftLowerLeg);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightLowerLeg(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightLowerLeg);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftFoot(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftFoot);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightFoot(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightFoot);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Spine(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.Spine);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Chest(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.Chest);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Neck(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.Neck);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Head(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.Head);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftShoulder(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftShoulder);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightShoulder(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightShoulder);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftUpperArm(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftUpperArm);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightUpperArm(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightUpperArm);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftLowerArm(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftLowerArm);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightLowerArm(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightLowerArm);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftHand(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftHand);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightHand(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightHand);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftToes(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftToes);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightToes(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightToes);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftEye(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftEye);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightEye(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightEye);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Jaw(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.Jaw);
        return 1;
    }

    /// <summary>
    /// Finger getters from here down to get_RightLittleDistal follow the same push-one-constant
    /// pattern as get_Hips; only the constant differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftThumbProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftThumbProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftThumbIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftThumbIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftThumbDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftThumbDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftIndexProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftIndexProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftIndexIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftIndexIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftIndexDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftIndexDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftMiddleProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftMiddleProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftMiddleIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftMiddleIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftMiddleDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftMiddleDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftRingProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftRingProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftRingIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftRingIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftRingDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftRingDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftLittleProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftLittleProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftLittleIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftLittleIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LeftLittleDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LeftLittleDistal);
        return 1;
    }

    /// <summary>
    /// Right-hand finger getters begin here and line up one-to-one with the right-hand RegVar
    /// entries in Register.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightThumbProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightThumbProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightThumbIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightThumbIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightThumbDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightThumbDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightIndexProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightIndexProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightIndexIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightIndexIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightIndexDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightIndexDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightMiddleProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightMiddleProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightMiddleIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightMiddleIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightMiddleDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightMiddleDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightRingProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightRingProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightRingIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightRingIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightRingDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightRingDistal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightLittleProximal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightLittleProximal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightLittleIntermediate(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightLittleIntermediate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RightLittleDistal(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.RightLittleDistal);
        return 1;
    }

    /// <summary>
    /// Pushes LastBone exactly as the other getters push their members; the number behind it is
    /// whatever the HumanBodyBones type defines.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LastBone(IntPtr L)
    {
        ToLua.Push(L, HumanBodyBones.LastBone);
        return 1;
    }

    /// <summary>
    /// Converts a number passed from Lua into a HumanBodyBones value, the reverse of reading a
    /// named member. Only stack index 1 is read, so any further arguments are ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // lua_tonumber reads argument 1 as a double, and the cast to int truncates toward zero:
        // 2.9 becomes 2 and -1.5 becomes -1, so fractional input never rounds up to the next
        // member.
        int value = (int)LuaDLL.lua_tonumber(L, 1);
        // A C# enum cast accepts any int without checking it against the declared members, so an
        // input such as 1000 still yields a HumanBodyBones value, just one that matches no name.
        HumanBodyBones bone = (HumanBodyBones)value;
        // Uses the same ToLua.Push overload as the getters, so a script gets the same kind of
        // value from IntToEnum(n) as from reading a named member whose underlying number is n.
        ToLua.Push(L, bone);
        // One result, matching the single push; Lua takes only the top value, so the number
        // argument still below it on the stack is not returned.
        return 1;
    }
}
