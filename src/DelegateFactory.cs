/*
 * Turns Lua functions into typed .NET delegates so that C# events and library callbacks can run
 * Lua code. A static table maps each supported delegate type to a factory method. CreateDelegate
 * looks up the requested type and runs the matching factory. With no function, the factory returns
 * a do-nothing stub; otherwise it wraps the function in a nested LuaDelegate subclass whose Call
 * method has the delegate's exact signature. Each Call pushes its arguments in parameter order,
 * runs the function, and for non-void signatures converts the first result to the return type.
 * RemoveDelegate undoes a subscription by finding the wrapper that holds a given function.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Static, so all state lives in the one shared table. Each public factory takes a LuaFunction,
/// tests it for null, and returns either a stub or a delegate bound to a fresh wrapper, typed as
/// the plain Delegate base. CreateDelegate's caller casts the result back to the requested type.
/// </summary>
public static class DelegateFactory
{
    /// <summary>
    /// Signature every table value must have. Each factory converts to it as a method group because
    /// it takes one LuaFunction and returns Delegate.
    /// </summary>
    delegate Delegate DelegateValue(LuaFunction func);
    /// <summary>
    /// Keyed by exact Type, so a lookup matches only the very type that was registered.
    /// Action&lt;object&gt; does not serve a request for Action&lt;string&gt;, and
    /// DOGetter&lt;float&gt; and DOGetter&lt;double&gt; need separate keys.
    /// </summary>
    static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();

    /// <summary>
    /// Runs once, before the first access to any static member, so CreateDelegate never sees an
    /// empty table on first use.
    /// </summary>
    static DelegateFactory()
    {
        Register();
    }

    [NoToLuaAttribute]
    public static void Register()
    {
        // Dictionary.Add throws ArgumentException on a duplicate key. Clearing first lets Register
        // run again, after the static constructor has already filled the table, without failing on
        // the first entry.
        dict.Clear();
        // Each key must name the same delegate type that its factory builds. CreateDelegate
        // returns the factory's result unchanged, and a caller that casts it to the key type would
        // fail on a mismatch.
        dict.Add(typeof(System.Action), new DelegateValue(System_Action));
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateValue(UnityEngine_Events_UnityAction));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateValue(UnityEngine_Application_LogCallback));
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateValue(UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateValue(UnityEngine_Camera_CameraCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateValue(UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateValue(UnityEngine_AudioClip_PCMSetPositionCallback));
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateValue(UnityEngine_RectTransform_ReapplyDrivenProperties));
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateValue(UnityEngine_UI_InputField_OnValidateInput));
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), new DelegateValue(UnityEngine_Canvas_WillRenderCanvases));
        dict.Add(typeof(System.Reflection.MemberFilter), new DelegateValue(System_Reflection_MemberFilter));
        dict.Add(typeof(System.Reflection.TypeFilter), new DelegateValue(System_Reflection_TypeFilter));
        // The name is used twice: typeof needs a type, so it finds the global delegate type, while
        // the constructor argument is an expression, so it finds this class's factory method of
        // the same name.
        dict.Add(typeof(TransformStringDelegate), new DelegateValue(TransformStringDelegate));
        dict.Add(typeof(OnStateDelegate), new DelegateValue(OnStateDelegate));
        dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), new DelegateValue(UnityEngine_Font_FontTextureRebuildCallback));
        dict.Add(typeof(System.Action<UnityEngine.Font>), new DelegateValue(System_Action_UnityEngine_Font));
        // Each DOTween generic instantiation is a distinct Type, so every value type used with
        // DOGetter or DOSetter has its own pair of entries and its own pair of factories below.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), new DelegateValue(DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), new DelegateValue(DG_Tweening_Core_DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), new DelegateValue(DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), new DelegateValue(DG_Tweening_Core_DOSetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), new DelegateValue(DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), new DelegateValue(DG_Tweening_Core_DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), new DelegateValue(DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), new DelegateValue(DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), new DelegateValue(DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), new DelegateValue(DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), new DelegateValue(DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), new DelegateValue(DG_Tweening_Core_DOSetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), new DelegateValue(DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), new DelegateValue(DG_Tweening_Core_DOSetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateValue(DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateValue(DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.TweenCallback<System.Single>), new DelegateValue(DG_Tweening_TweenCallback_float));
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateValue(DG_Tweening_TweenCallback));
        dict.Add(typeof(DG.Tweening.EaseFunction), new DelegateValue(DG_Tweening_EaseFunction));
        dict.Add(typeof(DG.Tweening.TweenCallback<System.Int32>), new DelegateValue(DG_Tweening_TweenCallback_int));
        dict.Add(typeof(VoidDelegate), new DelegateValue(VoidDelegate));
        dict.Add(typeof(System.Action<PluginsControl.ShareImageResultType>), new DelegateValue(System_Action_PluginsControl_ShareImageResultType));
        dict.Add(typeof(Texture2DDelegate), new DelegateValue(Texture2DDelegate));
        dict.Add(typeof(GameObjectDelegate), new DelegateValue(GameObjectDelegate));
        dict.Add(typeof(BoolDelegate), new DelegateValue(BoolDelegate));
        dict.Add(typeof(IntStringDelegate), new DelegateValue(IntStringDelegate));
        dict.Add(typeof(CurrentActivationDelegate), new DelegateValue(CurrentActivationDelegate));
        dict.Add(typeof(FloatStringDelegate), new DelegateValue(FloatStringDelegate));
        dict.Add(typeof(BoolStringDelegate), new DelegateValue(BoolStringDelegate));
        dict.Add(typeof(System.Predicate<System.String>), new DelegateValue(System_Predicate_string));
        dict.Add(typeof(System.Action<System.String>), new DelegateValue(System_Action_string));
        dict.Add(typeof(System.Comparison<System.String>), new DelegateValue(System_Comparison_string));
        dict.Add(typeof(System.Predicate<System.Int32>), new DelegateValue(System_Predicate_int));
        dict.Add(typeof(System.Action<System.Int32>), new DelegateValue(System_Action_int));
        dict.Add(typeof(System.Comparison<System.Int32>), new DelegateValue(System_Comparison_int));
        dict.Add(typeof(System.Predicate<System.Single>), new DelegateValue(System_Predicate_float));
        dict.Add(typeof(System.Action<System.Single>), new DelegateValue(System_Action_float));
        dict.Add(typeof(System.Comparison<System.Single>), new DelegateValue(System_Comparison_float));
        dict.Add(typeof(FloatGameObjectDelegate), new DelegateValue(FloatGameObjectDelegate));
        dict.Add(typeof(GameObjectVector2Delegate), new DelegateValue(GameObjectVector2Delegate));
        dict.Add(typeof(Vector2GameObjectDelegate), new DelegateValue(Vector2GameObjectDelegate));
        dict.Add(typeof(Vector2DirectionDelegate), new DelegateValue(Vector2DirectionDelegate));
        dict.Add(typeof(BoolGameObjectDelegate), new DelegateValue(BoolGameObjectDelegate));
        // FMOD callback types start here. Only those listed here can be built through
        // CreateDelegate; a type with no entry makes it throw.
        dict.Add(typeof(FMOD.Studio.SYSTEM_CALLBACK), new DelegateValue(FMOD_Studio_SYSTEM_CALLBACK));
        dict.Add(typeof(FMOD.FILE_CLOSECALLBACK), new DelegateValue(FMOD_FILE_CLOSECALLBACK));
        dict.Add(typeof(FMOD.FILE_SEEKCALLBACK), new DelegateValue(FMOD_FILE_SEEKCALLBACK));
        dict.Add(typeof(FMOD.FILE_ASYNCREADCALLBACK), new DelegateValue(FMOD_FILE_ASYNCREADCALLBACK));
        dict.Add(typeof(FMOD.FILE_ASYNCCANCELCALLBACK), new DelegateValue(FMOD_FILE_ASYNCCANCELCALLBACK));
        dict.Add(typeof(FMOD.SYSTEM_CALLBACK), new DelegateValue(FMOD_SYSTEM_CALLBACK));
        dict.Add(typeof(FMOD.CB_3D_ROLLOFFCALLBACK), new DelegateValue(FMOD_CB_3D_ROLLOFFCALLBACK));
        dict.Add(typeof(FMOD.ASYNCREADINFO_DONE_CALLBACK), new DelegateValue(FMOD_ASYNCREADINFO_DONE_CALLBACK));
        dict.Add(typeof(FMOD.SOUND_PCMREADCALLBACK), new DelegateValue(FMOD_SOUND_PCMREADCALLBACK));
        dict.Add(typeof(FMOD.SOUND_PCMSETPOSCALLBACK), new DelegateValue(FMOD_SOUND_PCMSETPOSCALLBACK));
        dict.Add(typeof(FMOD.SOUND_NONBLOCKCALLBACK), new DelegateValue(FMOD_SOUND_NONBLOCKCALLBACK));
        dict.Add(typeof(FMOD.MEMORY_FREE_CALLBACK), new DelegateValue(FMOD_MEMORY_FREE_CALLBACK));
        dict.Add(typeof(FMOD.DEBUG_CALLBACK), new DelegateValue(FMOD_DEBUG_CALLBACK));
        dict.Add(typeof(FMOD.CHANNEL_CALLBACK), new DelegateValue(FMOD_CHANNEL_CALLBACK));
        dict.Add(typeof(FMOD.Studio.EVENT_CALLBACK), new DelegateValue(FMOD_Studio_EVENT_CALLBACK));
        dict.Add(typeof(FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK), new DelegateValue(FMOD_Studio_COMMANDREPLAY_FRAME_CALLBACK));
        // The EasyAR generic delegates follow. Each distinct set of type arguments is its own key,
        // so Action<Target> and Action<ImageTargetBaseBehaviour> are separate entries.
        dict.Add(typeof(System.Predicate<EasyAR.Target>), new DelegateValue(System_Predicate_EasyAR_Target));
        dict.Add(typeof(System.Action<EasyAR.Target>), new DelegateValue(System_Action_EasyAR_Target));
        dict.Add(typeof(System.Comparison<EasyAR.Target>), new DelegateValue(System_Comparison_EasyAR_Target));
        dict.Add(typeof(System.Action<EasyAR.DeviceAbstractBehaviour, System.Boolean>), new DelegateValue(System_Action_EasyAR_DeviceAbstractBehaviour_bool));
        dict.Add(typeof(System.Action<EasyAR.DeviceUserAbstractBehaviour, EasyAR.DeviceAbstractBehaviour>), new DelegateValue(System_Action_EasyAR_DeviceUserAbstractBehaviour_EasyAR_DeviceAbstractBehaviour));
        dict.Add(typeof(System.Action<EasyAR.DeviceUserAbstractBehaviour>), new DelegateValue(System_Action_EasyAR_DeviceUserAbstractBehaviour));
        dict.Add(typeof(System.Action<EasyAR.ImageTrackerBaseBehaviour, EasyAR.ImageTargetBaseBehaviour, EasyAR.Target, System.Boolean>), new DelegateValue(System_Action_EasyAR_ImageTrackerBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_bool));
        dict.Add(typeof(System.Action<EasyAR.AugmenterBaseBehaviour, UnityEngine.Texture2D>), new DelegateValue(System_Action_EasyAR_AugmenterBaseBehaviour_UnityEngine_Texture2D));
        dict.Add(typeof(System.Action<EasyAR.AugmenterBaseBehaviour, EasyAR.Frame>), new DelegateValue(System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_Frame));
        dict.Add(typeof(System.Action<EasyAR.AugmenterBaseBehaviour, EasyAR.ImageTargetBaseBehaviour, EasyAR.Target>), new DelegateValue(System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target));
        dict.Add(typeof(System.Action<EasyAR.AugmenterBaseBehaviour, System.String>), new DelegateValue(System_Action_EasyAR_AugmenterBaseBehaviour_string));
        dict.Add(typeof(System.Action<EasyAR.ImageTargetBaseBehaviour>), new DelegateValue(System_Action_EasyAR_ImageTargetBaseBehaviour));
        dict.Add(typeof(System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, System.Boolean>), new DelegateValue(System_Action_EasyAR_ImageTargetBaseBehaviour_EasyAR_ImageTrackerBaseBehaviour_bool));
        dict.Add(typeof(System.EventHandler), new DelegateValue(System_EventHandler));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), new DelegateValue(Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), new DelegateValue(Spine_Unity_SkeletonRenderer_InstructionDelegate));
        dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), new DelegateValue(Spine_Unity_UpdateBonesDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate), new DelegateValue(Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate));
        dict.Add(typeof(Assets.Scripts.Common.Manager.Asset.PullDataProgressDelegate), new DelegateValue(Assets_Scripts_Common_Manager_Asset_PullDataProgressDelegate));
        dict.Add(typeof(Assets.Scripts.Common.Manager.Asset.PullDataEndDelegate), new DelegateValue(Assets_Scripts_Common_Manager_Asset_PullDataEndDelegate));
        dict.Add(typeof(StringIntIntDelegate), new DelegateValue(StringIntIntDelegate));
        dict.Add(typeof(StringBoolStringDelegate), new DelegateValue(StringBoolStringDelegate));
        dict.Add(typeof(FloatLongDelegate), new DelegateValue(FloatLongDelegate));
        dict.Add(typeof(StringDelegate), new DelegateValue(StringDelegate));
        dict.Add(typeof(PullDataResultDelegate), new DelegateValue(PullDataResultDelegate));
        dict.Add(typeof(StaticDatasResultDelegate), new DelegateValue(StaticDatasResultDelegate));
        dict.Add(typeof(CheckBookQRCodeDelegate), new DelegateValue(CheckBookQRCodeDelegate));
        // Last entry; a delegate type added to the program needs both a line here and a factory
        // method, or CreateDelegate throws for it.
        dict.Add(typeof(Gesture.EventHandler), new DelegateValue(Gesture_EventHandler));
    }

    [NoToLuaAttribute]
    public static Delegate CreateDelegate(Type t, LuaFunction func = null)
    {
        // Starts as null only because TryGetValue's out parameter overwrites it either way.
        DelegateValue value = null;

        // Lookup is by exact type equality. For example, asking for Action<int> when only
        // Action<float> is present lands here.
        if (!dict.TryGetValue(t, out value))
        {
            // The message uses LuaMisc.GetTypeName for a readable name of the type that has no
            // entry, so the Lua side can see which delegate type lacks a registration.
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        // func may still be null here (its default); in that case the factory returns its stub
        // rather than a wrapper.
        return value(func);
    }

    [NoToLuaAttribute]
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        // Read before any change to obj. func must not be null, because this dereferences it at
        // once.
        LuaState state = func.GetLuaState();
        // obj must not be null. The invocation list splits a multicast delegate into its
        // single-cast entries, so each handler can be tested on its own.
        Delegate[] ds = obj.GetInvocationList();

        // Scans from the first entry; the break below stops at the first match.
        for (int i = 0; i < ds.Length; i++)
        {
            // Factory-made delegates bind target.Call, so their Target is the *_Event wrapper and
            // the cast succeeds. Stubs from a null func and plain C# handlers have some other
            // Target, so the cast gives null and they are skipped.
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            // Matches the wrapper holding this function, compared with ==. The wrapper's own
            // identity does not matter, so the caller needs only the LuaFunction, not the delegate
            // it got back when subscribing.
            if (ld != null && ld.func == func)
            {
                // Delegates are immutable, so Remove returns a new combined delegate. If the
                // matched entry was the only one, Remove returns null; for example, removing f
                // from a delegate built only from f leaves null.
                obj = Delegate.Remove(obj, ds[i]);
                // Handed to the state's DelayDispose rather than disposed on the spot.
                state.DelayDispose(ld.func);
                // Only one entry is removed per call. With entries [A(f), B(g), C(f)], removing f
                // drops A and returns [B, C]; a second call is needed to drop C.
                break;
            }
        }

        // Returns obj unchanged when nothing matched. The caller must store the returned value,
        // because obj itself is not changed in place.
        return obj;
    }

    /// <summary>
    /// Factory for the zero-argument System.Action. The same null-or-wrap shape repeats for every
    /// factory below, with only the delegate type and the wrapper class changing.
    /// </summary>
    public static Delegate System_Action(LuaFunction func)
    {
        if (func == null)
        {
            // An anonymous method written without a parameter list converts to a void delegate of
            // any parameter list, so this form works for every void stub below. Invoking the stub
            // does nothing, so callers need no null check.
            System.Action ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            // The wrapper keeps func. Binding its instance method target.Call makes the wrapper
            // the delegate's Target, which is what RemoveDelegate later inspects.
            System_Action_Event target = new System_Action_Event(func);
            System.Action ret = target.Call;
            return ret;
        }
    }

    /// <summary>
    /// Nested wrapper classes like this one inherit the func field from LuaDelegate and add only a
    /// Call method whose signature matches one delegate type.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) { }

        public void Call()
        {
            // Uses LuaFunction's one-step Call because there are no arguments to push and no
            // result to read.
            func.Call();
        }
    }

    /// <summary>
    /// Same zero-argument shape as System_Action, but typed as UnityEngine.Events.UnityAction, so
    /// the result can be added to UnityEvent listeners.
    /// </summary>
    public static Delegate UnityEngine_Events_UnityAction(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction ret = target.Call;
            return ret;
        }
    }

    /// <summary>
    /// Bound to UnityAction; each invocation runs func once with no arguments.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }

        public void Call()
        {
            func.Call();
        }
    }

    /// <summary>
    /// Builds an Application.LogCallback. The stub accepts the condition, stack trace and log type
    /// and drops all three.
    /// </summary>
    public static Delegate UnityEngine_Application_LogCallback(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.Application.LogCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// BeginPCall opens the call, the pushes supply the arguments in signature order, and PCall
        /// runs func with them. The Lua function therefore receives (condition, stackTrace, type)
        /// as its three positional parameters. Nothing is read back, so any Lua return value is
        /// ignored.
        /// </summary>
        public void Call(System.String param0, System.String param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Application.AdvertisingIdentifierCallback; the stub drops its string, bool and
    /// string arguments.
    /// </summary>
    public static Delegate UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.Application.AdvertisingIdentifierCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The three values arrive in Lua in the same order as the C# parameters: string, bool,
        /// then string. No result is read between PCall and EndPCall.
        /// </summary>
        public void Call(System.String param0, System.Boolean param1, System.String param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Camera.CameraCallback factory; the stub ignores the camera it is handed.
    /// </summary>
    public static Delegate UnityEngine_Camera_CameraCallback(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.Camera.CameraCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One argument, the camera, is pushed through the general Push overload.
        /// </summary>
        public void Call(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for AudioClip.PCMReaderCallback. The stub leaves the sample buffer exactly as it
    /// received it.
    /// </summary>
    public static Delegate UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.AudioClip.PCMReaderCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The whole float[] buffer goes to Lua as a single argument. Nothing is read back or
        /// copied into the array by this method after the call.
        /// </summary>
        public void Call(System.Single[] param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for AudioClip.PCMSetPositionCallback; the stub ignores the new position.
    /// </summary>
    public static Delegate UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.AudioClip.PCMSetPositionCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            UnityEngine.AudioClip.PCMSetPositionCallback ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The int position is the only argument; the callback is void, so no result is read.
        /// </summary>
        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for RectTransform.ReapplyDrivenProperties; the stub ignores the RectTransform passed
    /// in.
    /// </summary>
    public static Delegate UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.RectTransform.ReapplyDrivenProperties ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
            UnityEngine.RectTransform.ReapplyDrivenProperties ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the single RectTransform and runs func; nothing is returned.
        /// </summary>
        public void Call(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for InputField.OnValidateInput, the first non-void delegate here. Its stub has to
    /// spell out the parameters because it returns a value.
    /// </summary>
    public static Delegate UnityEngine_UI_InputField_OnValidateInput(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.UI.InputField.OnValidateInput ret = delegate ( System.String param0, System.Int32 param1, Char param2 )
            {
                // default(Char) is '\0'. Unity's InputField drops a character validated to '\0',
                // so with this stub typed characters are not added.
                return default(Char);
            };
            return ret;
        }
        else
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The text, caret index and typed character are pushed in that order, and the first Lua
        /// result becomes the character to insert.
        /// </summary>
        public System.Char Call(System.String param0, System.Int32 param1, Char param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            // The result is read after PCall and before EndPCall, while the call opened by
            // BeginPCall is still in place. The double is cast to char: a Lua result of 65 yields
            // the char with code 65, and 65.9 truncates to the same char.
            System.Char ret = (char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Canvas.WillRenderCanvases; the stub is an empty handler.
    /// </summary>
    public static Delegate UnityEngine_Canvas_WillRenderCanvases(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.Canvas.WillRenderCanvases ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
            UnityEngine.Canvas.WillRenderCanvases ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// No arguments and no result, so the one-step Call is enough.
        /// </summary>
        public void Call()
        {
            func.Call();
        }
    }

    /// <summary>
    /// Factory for System.Reflection.MemberFilter. The stub returns false for every member, so
    /// Type.FindMembers given it matches nothing.
    /// </summary>
    public static Delegate System_Reflection_MemberFilter(LuaFunction func)
    {
        if (func == null)
        {
            System.Reflection.MemberFilter ret = delegate ( System.Reflection.MemberInfo param0, System.Object param1 )
            {
                return default(System.Boolean);
            };
            return ret;
        }
        else
        {
            System_Reflection_MemberFilter_Event target = new System_Reflection_MemberFilter_Event(func);
            System.Reflection.MemberFilter ret = target.Call;
            return ret;
        }
    }

    class System_Reflection_MemberFilter_Event : LuaDelegate
    {
        public System_Reflection_MemberFilter_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The MemberInfo goes through PushObject and the filter criteria object through Push. The
        /// first Lua result, read with CheckBoolean, decides whether the member is kept.
        /// </summary>
        public System.Boolean Call(System.Reflection.MemberInfo param0, System.Object param1)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.Push(param1);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for TypeFilter. The stub returns false, so Type.FindInterfaces given it returns no
    /// interfaces.
    /// </summary>
    public static Delegate System_Reflection_TypeFilter(LuaFunction func)
    {
        if (func == null)
        {
            System.Reflection.TypeFilter ret = delegate ( System.Type param0, System.Object param1 )
            {
                return default(System.Boolean);
            };
            return ret;
        }
        else
        {
            System_Reflection_TypeFilter_Event target = new System_Reflection_TypeFilter_Event(func);
            System.Reflection.TypeFilter ret = target.Call;
            return ret;
        }
    }

    class System_Reflection_TypeFilter_Event : LuaDelegate
    {
        public System_Reflection_TypeFilter_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the Type and then the criteria object. The boolean result is read before
        /// EndPCall.
        /// </summary>
        public System.Boolean Call(System.Type param0, System.Object param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// The method shares its name with the delegate type. Inside, the local declarations name the
    /// type, because type-name lookup ignores methods.
    /// </summary>
    public static Delegate TransformStringDelegate(LuaFunction func)
    {
        if (func == null)
        {
            TransformStringDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            TransformStringDelegate_Event target = new TransformStringDelegate_Event(func);
            TransformStringDelegate ret = target.Call;
            return ret;
        }
    }

    class TransformStringDelegate_Event : LuaDelegate
    {
        public TransformStringDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Two arguments, Transform then string, in that order; void, so nothing is read back.
        /// </summary>
        public void Call(UnityEngine.Transform param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for OnStateDelegate; the stub ignores all five of its arguments.
    /// </summary>
    public static Delegate OnStateDelegate(LuaFunction func)
    {
        if (func == null)
        {
            OnStateDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            OnStateDelegate_Event target = new OnStateDelegate_Event(func);
            OnStateDelegate ret = target.Call;
            return ret;
        }
    }

    class OnStateDelegate_Event : LuaDelegate
    {
        public OnStateDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The five arguments reach Lua in the order Transform, Animator, int, AnimatorStateInfo,
        /// int. The AnimatorStateInfo struct is the one pushed with PushValue rather than Push.
        /// </summary>
        public void Call(UnityEngine.Transform param0, UnityEngine.Animator param1, System.Int32 param2, UnityEngine.AnimatorStateInfo param3, System.Int32 param4)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PushValue(param3);
            func.Push(param4);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Font.FontTextureRebuildCallback; the stub is a no-op.
    /// </summary>
    public static Delegate UnityEngine_Font_FontTextureRebuildCallback(LuaFunction func)
    {
        if (func == null)
        {
            UnityEngine.Font.FontTextureRebuildCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            UnityEngine_Font_FontTextureRebuildCallback_Event target = new UnityEngine_Font_FontTextureRebuildCallback_Event(func);
            UnityEngine.Font.FontTextureRebuildCallback ret = target.Call;
            return ret;
        }
    }

    class UnityEngine_Font_FontTextureRebuildCallback_Event : LuaDelegate
    {
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The one-step Call is used because there are neither arguments nor a result.
        /// </summary>
        public void Call()
        {
            func.Call();
        }
    }

    /// <summary>
    /// Factory for Action&lt;Font&gt;; the stub ignores the font passed in.
    /// </summary>
    public static Delegate System_Action_UnityEngine_Font(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Font> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_UnityEngine_Font_Event target = new System_Action_UnityEngine_Font_Event(func);
            System.Action<UnityEngine.Font> ret = target.Call;
            return ret;
        }
    }

    class System_Action_UnityEngine_Font_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Font_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The single Font is pushed; nothing is read back.
        /// </summary>
        public void Call(UnityEngine.Font param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// First DOTween getter factory. A tween reads its start value through the getter, so with the
    /// stub it starts from 0f.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_float(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Single> ret = delegate
            {
                return default(System.Single);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<System.Single> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Runs func with no arguments through Call, then takes the result with CheckNumber. The
        /// double is narrowed to float, so a Lua 0.1 becomes the nearest float rather than the
        /// exact double.
        /// </summary>
        public System.Single Call()
        {
            func.Call();
            System.Single ret = (float)func.CheckNumber();
            return ret;
        }
    }

    /// <summary>
    /// DOTween float setter factory. The stub throws away each value the tween produces, so the
    /// tween runs but changes nothing.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_float(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Single> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<System.Single> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Each tween update pushes the current float to Lua; the setter returns nothing.
        /// </summary>
        public void Call(System.Single param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// double getter factory; the stub yields 0.0.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_double(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Double> ret = delegate
            {
                return default(System.Double);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<System.Double> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// CheckNumber already returns a double here, so no narrowing takes place and the Lua
        /// number is used as-is.
        /// </summary>
        public System.Double Call()
        {
            func.Call();
            System.Double ret = func.CheckNumber();
            return ret;
        }
    }

    /// <summary>
    /// double setter factory; the stub discards every value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_double(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Double> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<System.Double> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the double and runs func; void.
        /// </summary>
        public void Call(System.Double param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// int getter factory; the stub returns 0.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_int(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int32> ret = delegate
            {
                return default(System.Int32);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<System.Int32> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The double from CheckNumber is cast to int, which truncates toward zero: a Lua 2.9
        /// yields 2 and -2.9 yields -2.
        /// </summary>
        public System.Int32 Call()
        {
            func.Call();
            System.Int32 ret = (int)func.CheckNumber();
            return ret;
        }
    }

    /// <summary>
    /// int setter factory; the stub ignores each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_int(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int32> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<System.Int32> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The int is pushed as the only argument.
        /// </summary>
        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// uint getter factory; the stub returns 0u.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_uint(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt32> ret = delegate
            {
                return default(System.UInt32);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt32> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Lua number is converted to uint by an explicit cast from double, so a fractional
        /// part is dropped, e.g. 7.8 yields 7.
        /// </summary>
        public System.UInt32 Call()
        {
            func.Call();
            System.UInt32 ret = (uint)func.CheckNumber();
            return ret;
        }
    }

    /// <summary>
    /// uint setter factory; the stub discards each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_uint(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt32> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt32> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the uint and runs func.
        /// </summary>
        public void Call(System.UInt32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// long getter factory; the stub returns 0L.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_long(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int64> ret = delegate
            {
                return default(System.Int64);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            DG.Tweening.Core.DOGetter<System.Int64> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The value passes through a double before the cast. Integers above 2^53 cannot
        /// round-trip: 2^53 + 1 comes back as 2^53.
        /// </summary>
        public System.Int64 Call()
        {
            func.Call();
            System.Int64 ret = (long)func.CheckNumber();
            return ret;
        }
    }

    /// <summary>
    /// long setter factory; the stub discards each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_long(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int64> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            DG.Tweening.Core.DOSetter<System.Int64> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The long is handed to Push; the setter returns nothing.
        /// </summary>
        public void Call(System.Int64 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// ulong getter factory; the stub returns 0UL.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_ulong(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt64> ret = delegate
            {
                return default(System.UInt64);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt64> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Same double-to-integer path as the long getter, so precision ends at 2^53 and a
        /// fractional part is dropped.
        /// </summary>
        public System.UInt64 Call()
        {
            func.Call();
            System.UInt64 ret = (ulong)func.CheckNumber();
            return ret;
        }
    }

    /// <summary>
    /// ulong setter factory; the stub ignores each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_ulong(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt64> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt64> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the ulong and runs func.
        /// </summary>
        public void Call(System.UInt64 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// string getter factory. The stub returns null, the default of a reference type, not an empty
    /// string.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_string(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.String> ret = delegate
            {
                return default(System.String);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            DG.Tweening.Core.DOGetter<System.String> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The first result is read with CheckString rather than CheckNumber.
        /// </summary>
        public System.String Call()
        {
            func.Call();
            System.String ret = func.CheckString();
            return ret;
        }
    }

    /// <summary>
    /// string setter factory; the stub ignores each string.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_string(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.String> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DG.Tweening.Core.DOSetter<System.String> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the string as the one argument.
        /// </summary>
        public void Call(System.String param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Vector2 getter factory; the stub yields (0, 0).
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ret = delegate
            {
                return default(UnityEngine.Vector2);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// CheckVector2 turns the Lua result into a Vector2 struct returned by value.
        /// </summary>
        public UnityEngine.Vector2 Call()
        {
            func.Call();
            UnityEngine.Vector2 ret = func.CheckVector2();
            return ret;
        }
    }

    /// <summary>
    /// Vector2 setter factory; the stub discards each vector.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Vector2 is pushed through the Push overload for it.
        /// </summary>
        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Vector3 getter factory; the stub yields (0, 0, 0).
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ret = delegate
            {
                return default(UnityEngine.Vector3);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Reads the result with CheckVector3 after running func with no arguments.
        /// </summary>
        public UnityEngine.Vector3 Call()
        {
            func.Call();
            UnityEngine.Vector3 ret = func.CheckVector3();
            return ret;
        }
    }

    /// <summary>
    /// Vector3 setter factory; the stub ignores each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes one Vector3 per tween update.
        /// </summary>
        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Vector4 getter factory; the stub yields all four components zero.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> ret = delegate
            {
                return default(UnityEngine.Vector4);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Reads the result with CheckVector4.
        /// </summary>
        public UnityEngine.Vector4 Call()
        {
            func.Call();
            UnityEngine.Vector4 ret = func.CheckVector4();
            return ret;
        }
    }

    /// <summary>
    /// Vector4 setter factory; the stub discards each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One Vector4 argument; no result.
        /// </summary>
        public void Call(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Quaternion getter factory. default(Quaternion) is (0, 0, 0, 0), not the identity rotation
    /// (0, 0, 0, 1).
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> ret = delegate
            {
                return default(UnityEngine.Quaternion);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// CheckQuaternion reads the rotation returned by Lua.
        /// </summary>
        public UnityEngine.Quaternion Call()
        {
            func.Call();
            UnityEngine.Quaternion ret = func.CheckQuaternion();
            return ret;
        }
    }

    /// <summary>
    /// Quaternion setter factory; the stub ignores each rotation.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the Quaternion; void.
        /// </summary>
        public void Call(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Color getter factory. The stub yields (0, 0, 0, 0), black with zero alpha.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Color> ret = delegate
            {
                return default(UnityEngine.Color);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Reads the result with CheckColor.
        /// </summary>
        public UnityEngine.Color Call()
        {
            func.Call();
            UnityEngine.Color ret = func.CheckColor();
            return ret;
        }
    }

    /// <summary>
    /// Color setter factory; the stub discards each color.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Color> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the Color as the only argument.
        /// </summary>
        public void Call(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Rect getter factory; the stub yields a Rect with position and size all zero.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> ret = delegate
            {
                return default(UnityEngine.Rect);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Rect has no dedicated check here. CheckObject is asked for that type and the cast
        /// unboxes the result, so a value that is not a Rect makes the cast throw.
        /// </summary>
        public UnityEngine.Rect Call()
        {
            func.Call();
            UnityEngine.Rect ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
            return ret;
        }
    }

    /// <summary>
    /// Rect setter factory; the stub ignores each Rect.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Unlike the Vector and Color setters, the Rect struct is pushed with PushValue.
        /// </summary>
        public void Call(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.PushValue(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// RectOffset getter factory. RectOffset is a class, so the stub returns null, not an empty
    /// offset.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> ret = delegate
            {
                return default(UnityEngine.RectOffset);
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// CheckObject is asked for RectOffset and the reference cast follows; a Lua result of
        /// another type would fail the cast.
        /// </summary>
        public UnityEngine.RectOffset Call()
        {
            func.Call();
            UnityEngine.RectOffset ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
            return ret;
        }
    }

    /// <summary>
    /// RectOffset setter factory; the stub ignores each value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Being a reference type, the RectOffset is pushed with PushObject.
        /// </summary>
        public void Call(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for TweenCallback&lt;float&gt;; the stub drops the float.
    /// </summary>
    public static Delegate DG_Tweening_TweenCallback_float(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback<System.Single> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_TweenCallback_float_Event target = new DG_Tweening_TweenCallback_float_Event(func);
            DG.Tweening.TweenCallback<System.Single> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_TweenCallback_float_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_float_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the float and runs func.
        /// </summary>
        public void Call(System.Single param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for the plain TweenCallback; the stub is a no-op.
    /// </summary>
    public static Delegate DG_Tweening_TweenCallback(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// No arguments, so the one-step Call is used.
        /// </summary>
        public void Call()
        {
            func.Call();
        }
    }

    /// <summary>
    /// Factory for DG.Tweening.EaseFunction. The stub returns 0 for every input, so a tween eased
    /// with it stays at its start value: halfway through, with time 0.5 and duration 1, it still
    /// gives 0.
    /// </summary>
    public static Delegate DG_Tweening_EaseFunction(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.EaseFunction ret = delegate ( System.Single param0, System.Single param1, System.Single param2, System.Single param3 )
            {
                return default(System.Single);
            };
            return ret;
        }
        else
        {
            DG_Tweening_EaseFunction_Event target = new DG_Tweening_EaseFunction_Event(func);
            DG.Tweening.EaseFunction ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_EaseFunction_Event : LuaDelegate
    {
        public DG_Tweening_EaseFunction_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The four floats (time, duration, overshoot or amplitude, period) are pushed in order.
        /// The eased value is the first Lua result, narrowed from double to float.
        /// </summary>
        public System.Single Call(System.Single param0, System.Single param1, System.Single param2, System.Single param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            System.Single ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for TweenCallback&lt;int&gt;; the stub ignores the int.
    /// </summary>
    public static Delegate DG_Tweening_TweenCallback_int(LuaFunction func)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback<System.Int32> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
            DG.Tweening.TweenCallback<System.Int32> ret = target.Call;
            return ret;
        }
    }

    class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the int and runs func.
        /// </summary>
        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for VoidDelegate; the stub does nothing.
    /// </summary>
    public static Delegate VoidDelegate(LuaFunction func)
    {
        if (func == null)
        {
            VoidDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            VoidDelegate_Event target = new VoidDelegate_Event(func);
            VoidDelegate ret = target.Call;
            return ret;
        }
    }

    class VoidDelegate_Event : LuaDelegate
    {
        public VoidDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// No arguments and no result, handled by the one-step Call.
        /// </summary>
        public void Call()
        {
            func.Call();
        }
    }

    /// <summary>
    /// Factory for Action&lt;PluginsControl.ShareImageResultType&gt;; the stub ignores the value.
    /// </summary>
    public static Delegate System_Action_PluginsControl_ShareImageResultType(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<PluginsControl.ShareImageResultType> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_PluginsControl_ShareImageResultType_Event target = new System_Action_PluginsControl_ShareImageResultType_Event(func);
            System.Action<PluginsControl.ShareImageResultType> ret = target.Call;
            return ret;
        }
    }

    class System_Action_PluginsControl_ShareImageResultType_Event : LuaDelegate
    {
        public System_Action_PluginsControl_ShareImageResultType_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The enum value is pushed with Push as the single argument.
        /// </summary>
        public void Call(PluginsControl.ShareImageResultType param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Texture2DDelegate; the stub ignores the texture.
    /// </summary>
    public static Delegate Texture2DDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Texture2DDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Texture2DDelegate_Event target = new Texture2DDelegate_Event(func);
            Texture2DDelegate ret = target.Call;
            return ret;
        }
    }

    class Texture2DDelegate_Event : LuaDelegate
    {
        public Texture2DDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the Texture2D; void.
        /// </summary>
        public void Call(UnityEngine.Texture2D param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for GameObjectDelegate; the stub ignores the GameObject.
    /// </summary>
    public static Delegate GameObjectDelegate(LuaFunction func)
    {
        if (func == null)
        {
            GameObjectDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            GameObjectDelegate_Event target = new GameObjectDelegate_Event(func);
            GameObjectDelegate ret = target.Call;
            return ret;
        }
    }

    class GameObjectDelegate_Event : LuaDelegate
    {
        public GameObjectDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One GameObject argument.
        /// </summary>
        public void Call(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for BoolDelegate; the stub ignores the flag.
    /// </summary>
    public static Delegate BoolDelegate(LuaFunction func)
    {
        if (func == null)
        {
            BoolDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            BoolDelegate_Event target = new BoolDelegate_Event(func);
            BoolDelegate ret = target.Call;
            return ret;
        }
    }

    class BoolDelegate_Event : LuaDelegate
    {
        public BoolDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the bool as the only argument.
        /// </summary>
        public void Call(System.Boolean param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for IntStringDelegate; the stub drops both values.
    /// </summary>
    public static Delegate IntStringDelegate(LuaFunction func)
    {
        if (func == null)
        {
            IntStringDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            IntStringDelegate_Event target = new IntStringDelegate_Event(func);
            IntStringDelegate ret = target.Call;
            return ret;
        }
    }

    class IntStringDelegate_Event : LuaDelegate
    {
        public IntStringDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Arguments reach Lua as (int, string), in declaration order.
        /// </summary>
        public void Call(System.Int32 param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for CurrentActivationDelegate; the stub ignores the state.
    /// </summary>
    public static Delegate CurrentActivationDelegate(LuaFunction func)
    {
        if (func == null)
        {
            CurrentActivationDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            CurrentActivationDelegate_Event target = new CurrentActivationDelegate_Event(func);
            CurrentActivationDelegate ret = target.Call;
            return ret;
        }
    }

    class CurrentActivationDelegate_Event : LuaDelegate
    {
        public CurrentActivationDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The CurrentActivationState value is pushed with Push.
        /// </summary>
        public void Call(CurrentActivationState param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for FloatStringDelegate; the stub drops both arguments.
    /// </summary>
    public static Delegate FloatStringDelegate(LuaFunction func)
    {
        if (func == null)
        {
            FloatStringDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            FloatStringDelegate_Event target = new FloatStringDelegate_Event(func);
            FloatStringDelegate ret = target.Call;
            return ret;
        }
    }

    class FloatStringDelegate_Event : LuaDelegate
    {
        public FloatStringDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The float is pushed first, then the string.
        /// </summary>
        public void Call(System.Single param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for BoolStringDelegate; the stub drops both arguments.
    /// </summary>
    public static Delegate BoolStringDelegate(LuaFunction func)
    {
        if (func == null)
        {
            BoolStringDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            BoolStringDelegate_Event target = new BoolStringDelegate_Event(func);
            BoolStringDelegate ret = target.Call;
            return ret;
        }
    }

    class BoolStringDelegate_Event : LuaDelegate
    {
        public BoolStringDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the bool, then the string.
        /// </summary>
        public void Call(System.Boolean param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Predicate&lt;string&gt;. The stub answers false for every item, so List.Find
    /// returns null, FindAll returns an empty list and Exists returns false.
    /// </summary>
    public static Delegate System_Predicate_string(LuaFunction func)
    {
        if (func == null)
        {
            System.Predicate<System.String> ret = delegate ( System.String param0 )
            {
                return default(System.Boolean);
            };
            return ret;
        }
        else
        {
            System_Predicate_string_Event target = new System_Predicate_string_Event(func);
            System.Predicate<System.String> ret = target.Call;
            return ret;
        }
    }

    class System_Predicate_string_Event : LuaDelegate
    {
        public System_Predicate_string_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The candidate string is pushed, and the first Lua result, read with CheckBoolean, is the
        /// predicate's answer.
        /// </summary>
        public System.Boolean Call(System.String param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Action&lt;string&gt;; the stub ignores each string.
    /// </summary>
    public static Delegate System_Action_string(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<System.String> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_string_Event target = new System_Action_string_Event(func);
            System.Action<System.String> ret = target.Call;
            return ret;
        }
    }

    class System_Action_string_Event : LuaDelegate
    {
        public System_Action_string_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the string and runs func; void.
        /// </summary>
        public void Call(System.String param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Comparison&lt;string&gt;. The stub reports every pair as equal, and since
    /// List.Sort is not stable, sorting with it promises no particular order.
    /// </summary>
    public static Delegate System_Comparison_string(LuaFunction func)
    {
        if (func == null)
        {
            System.Comparison<System.String> ret = delegate ( System.String param0, System.String param1 )
            {
                return default(System.Int32);
            };
            return ret;
        }
        else
        {
            System_Comparison_string_Event target = new System_Comparison_string_Event(func);
            System.Comparison<System.String> ret = target.Call;
            return ret;
        }
    }

    class System_Comparison_string_Event : LuaDelegate
    {
        public System_Comparison_string_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Both strings are pushed, and the first Lua result is truncated to int. A Lua -0.5
        /// becomes 0 and is read as equal, so Lua comparers should return whole numbers such as -1,
        /// 0 or 1.
        /// </summary>
        public System.Int32 Call(System.String param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Predicate&lt;int&gt;; the stub answers false for every value.
    /// </summary>
    public static Delegate System_Predicate_int(LuaFunction func)
    {
        if (func == null)
        {
            System.Predicate<System.Int32> ret = delegate ( System.Int32 param0 )
            {
                return default(System.Boolean);
            };
            return ret;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            System.Predicate<System.Int32> ret = target.Call;
            return ret;
        }
    }

    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the int and reads the boolean answer before EndPCall.
        /// </summary>
        public System.Boolean Call(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Action&lt;int&gt;; the stub ignores each value.
    /// </summary>
    public static Delegate System_Action_int(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<System.Int32> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_int_Event target = new System_Action_int_Event(func);
            System.Action<System.Int32> ret = target.Call;
            return ret;
        }
    }

    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Single int argument; void.
        /// </summary>
        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Comparison&lt;int&gt;; the stub returns 0 for every pair.
    /// </summary>
    public static Delegate System_Comparison_int(LuaFunction func)
    {
        if (func == null)
        {
            System.Comparison<System.Int32> ret = delegate ( System.Int32 param0, System.Int32 param1 )
            {
                return default(System.Int32);
            };
            return ret;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<System.Int32> ret = target.Call;
            return ret;
        }
    }

    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes both ints, then truncates the Lua result to int, so 0.9 counts as equal.
        /// </summary>
        public System.Int32 Call(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Predicate&lt;float&gt;; the stub answers false.
    /// </summary>
    public static Delegate System_Predicate_float(LuaFunction func)
    {
        if (func == null)
        {
            System.Predicate<System.Single> ret = delegate ( System.Single param0 )
            {
                return default(System.Boolean);
            };
            return ret;
        }
        else
        {
            System_Predicate_float_Event target = new System_Predicate_float_Event(func);
            System.Predicate<System.Single> ret = target.Call;
            return ret;
        }
    }

    class System_Predicate_float_Event : LuaDelegate
    {
        public System_Predicate_float_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the float and takes the boolean answer from the first result.
        /// </summary>
        public System.Boolean Call(System.Single param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Action&lt;float&gt;; the stub ignores each value.
    /// </summary>
    public static Delegate System_Action_float(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<System.Single> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_float_Event target = new System_Action_float_Event(func);
            System.Action<System.Single> ret = target.Call;
            return ret;
        }
    }

    class System_Action_float_Event : LuaDelegate
    {
        public System_Action_float_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One float argument; nothing read back.
        /// </summary>
        public void Call(System.Single param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Comparison&lt;float&gt;; the stub ranks every pair equal.
    /// </summary>
    public static Delegate System_Comparison_float(LuaFunction func)
    {
        if (func == null)
        {
            System.Comparison<System.Single> ret = delegate ( System.Single param0, System.Single param1 )
            {
                return default(System.Int32);
            };
            return ret;
        }
        else
        {
            System_Comparison_float_Event target = new System_Comparison_float_Event(func);
            System.Comparison<System.Single> ret = target.Call;
            return ret;
        }
    }

    class System_Comparison_float_Event : LuaDelegate
    {
        public System_Comparison_float_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes both floats; the result passes through (int), so a fractional difference such as
        /// 0.3 returned from Lua becomes 0.
        /// </summary>
        public System.Int32 Call(System.Single param0, System.Single param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FloatGameObjectDelegate; the stub ignores both arguments.
    /// </summary>
    public static Delegate FloatGameObjectDelegate(LuaFunction func)
    {
        if (func == null)
        {
            FloatGameObjectDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            FloatGameObjectDelegate_Event target = new FloatGameObjectDelegate_Event(func);
            FloatGameObjectDelegate ret = target.Call;
            return ret;
        }
    }

    class FloatGameObjectDelegate_Event : LuaDelegate
    {
        public FloatGameObjectDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Arguments reach Lua as (float, GameObject).
        /// </summary>
        public void Call(System.Single param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for GameObjectVector2Delegate; the stub ignores both arguments.
    /// </summary>
    public static Delegate GameObjectVector2Delegate(LuaFunction func)
    {
        if (func == null)
        {
            GameObjectVector2Delegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            GameObjectVector2Delegate_Event target = new GameObjectVector2Delegate_Event(func);
            GameObjectVector2Delegate ret = target.Call;
            return ret;
        }
    }

    class GameObjectVector2Delegate_Event : LuaDelegate
    {
        public GameObjectVector2Delegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the GameObject first, then the Vector2.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Vector2GameObjectDelegate; the argument order is the reverse of
    /// GameObjectVector2Delegate.
    /// </summary>
    public static Delegate Vector2GameObjectDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Vector2GameObjectDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Vector2GameObjectDelegate_Event target = new Vector2GameObjectDelegate_Event(func);
            Vector2GameObjectDelegate ret = target.Call;
            return ret;
        }
    }

    class Vector2GameObjectDelegate_Event : LuaDelegate
    {
        public Vector2GameObjectDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Vector2 first, then GameObject, matching this delegate's own parameter order.
        /// </summary>
        public void Call(UnityEngine.Vector2 param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Vector2DirectionDelegate; the stub ignores both values.
    /// </summary>
    public static Delegate Vector2DirectionDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Vector2DirectionDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Vector2DirectionDelegate_Event target = new Vector2DirectionDelegate_Event(func);
            Vector2DirectionDelegate ret = target.Call;
            return ret;
        }
    }

    class Vector2DirectionDelegate_Event : LuaDelegate
    {
        public Vector2DirectionDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Vector2 is pushed, then the MoveDirection enum value.
        /// </summary>
        public void Call(UnityEngine.Vector2 param0, UnityEngine.EventSystems.MoveDirection param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for BoolGameObjectDelegate; the stub ignores both values.
    /// </summary>
    public static Delegate BoolGameObjectDelegate(LuaFunction func)
    {
        if (func == null)
        {
            BoolGameObjectDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            BoolGameObjectDelegate_Event target = new BoolGameObjectDelegate_Event(func);
            BoolGameObjectDelegate ret = target.Call;
            return ret;
        }
    }

    class BoolGameObjectDelegate_Event : LuaDelegate
    {
        public BoolGameObjectDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the bool, then the GameObject.
        /// </summary>
        public void Call(System.Boolean param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for FMOD.Studio.SYSTEM_CALLBACK. The stub returns default(FMOD.RESULT), that enum's
    /// zero value.
    /// </summary>
    public static Delegate FMOD_Studio_SYSTEM_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.Studio.SYSTEM_CALLBACK ret = delegate ( System.IntPtr param0, FMOD.Studio.SYSTEM_CALLBACK_TYPE param1, System.IntPtr param2, System.IntPtr param3 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_Studio_SYSTEM_CALLBACK_Event target = new FMOD_Studio_SYSTEM_CALLBACK_Event(func);
            FMOD.Studio.SYSTEM_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_Studio_SYSTEM_CALLBACK_Event : LuaDelegate
    {
        public FMOD_Studio_SYSTEM_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The handle, callback type and two pointers are pushed in order. The IntPtr values reach
        /// Lua as plain pushed values and are not dereferenced here.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, FMOD.Studio.SYSTEM_CALLBACK_TYPE param1, System.IntPtr param2, System.IntPtr param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            // The first Lua result is fetched with CheckObject for FMOD.RESULT and then unboxed. A
            // result of another type makes the cast throw.
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Wrapper with an FMOD file-open signature. The StringWrapper goes through PushValue, the uint
    /// and first pointer through PushObject, and the last pointer through Push.
    /// </summary>
    class FMOD_FILE_OPENCALLBACK_Event : LuaDelegate
    {
        public FMOD_FILE_OPENCALLBACK_Event(LuaFunction func) : base(func) { }

        public FMOD.RESULT Call(FMOD.StringWrapper param0, System.UInt32 param1, System.IntPtr param2, System.IntPtr param3)
        {
            func.BeginPCall();
            func.PushValue(param0);
            func.PushObject(param1);
            func.PushObject(param2);
            func.Push(param3);
            func.PCall();
            // Same result path as the other FMOD wrappers: the first result is unboxed to
            // FMOD.RESULT before EndPCall.
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.FILE_CLOSECALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_FILE_CLOSECALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.FILE_CLOSECALLBACK ret = delegate ( System.IntPtr param0, System.IntPtr param1 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_FILE_CLOSECALLBACK_Event target = new FMOD_FILE_CLOSECALLBACK_Event(func);
            FMOD.FILE_CLOSECALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_FILE_CLOSECALLBACK_Event : LuaDelegate
    {
        public FMOD_FILE_CLOSECALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Both pointers are pushed, and the RESULT is read back as in the other FMOD wrappers.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.IntPtr param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Wrapper with an FMOD file-read signature taking five arguments. The second uint is pushed
    /// with PushObject while the others use Push.
    /// </summary>
    class FMOD_FILE_READCALLBACK_Event : LuaDelegate
    {
        public FMOD_FILE_READCALLBACK_Event(LuaFunction func) : base(func) { }

        public FMOD.RESULT Call(System.IntPtr param0, System.IntPtr param1, System.UInt32 param2, System.UInt32 param3, System.IntPtr param4)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PushObject(param3);
            func.Push(param4);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.FILE_SEEKCALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_FILE_SEEKCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.FILE_SEEKCALLBACK ret = delegate ( System.IntPtr param0, System.UInt32 param1, System.IntPtr param2 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_FILE_SEEKCALLBACK_Event target = new FMOD_FILE_SEEKCALLBACK_Event(func);
            FMOD.FILE_SEEKCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_FILE_SEEKCALLBACK_Event : LuaDelegate
    {
        public FMOD_FILE_SEEKCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the handle, the uint position and the user pointer, then unboxes the RESULT.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.UInt32 param1, System.IntPtr param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.FILE_ASYNCREADCALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_FILE_ASYNCREADCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.FILE_ASYNCREADCALLBACK ret = delegate ( System.IntPtr param0, System.IntPtr param1, System.IntPtr param2 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_FILE_ASYNCREADCALLBACK_Event target = new FMOD_FILE_ASYNCREADCALLBACK_Event(func);
            FMOD.FILE_ASYNCREADCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_FILE_ASYNCREADCALLBACK_Event : LuaDelegate
    {
        public FMOD_FILE_ASYNCREADCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Three pointers go to Lua; the answer must unbox as FMOD.RESULT.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.IntPtr param1, System.IntPtr param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.FILE_ASYNCCANCELCALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_FILE_ASYNCCANCELCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.FILE_ASYNCCANCELCALLBACK ret = delegate ( System.IntPtr param0, System.IntPtr param1 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_FILE_ASYNCCANCELCALLBACK_Event target = new FMOD_FILE_ASYNCCANCELCALLBACK_Event(func);
            FMOD.FILE_ASYNCCANCELCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_FILE_ASYNCCANCELCALLBACK_Event : LuaDelegate
    {
        public FMOD_FILE_ASYNCCANCELCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Two pointer arguments, then the RESULT read before EndPCall.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.IntPtr param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for the core FMOD.SYSTEM_CALLBACK, which takes five parameters, one more than the
    /// Studio variant above.
    /// </summary>
    public static Delegate FMOD_SYSTEM_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.SYSTEM_CALLBACK ret = delegate ( System.IntPtr param0, FMOD.SYSTEM_CALLBACK_TYPE param1, System.IntPtr param2, System.IntPtr param3, System.IntPtr param4 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_SYSTEM_CALLBACK_Event target = new FMOD_SYSTEM_CALLBACK_Event(func);
            FMOD.SYSTEM_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_SYSTEM_CALLBACK_Event : LuaDelegate
    {
        public FMOD_SYSTEM_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the handle, the SYSTEM_CALLBACK_TYPE and three pointers, in that order.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, FMOD.SYSTEM_CALLBACK_TYPE param1, System.IntPtr param2, System.IntPtr param3, System.IntPtr param4)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.CB_3D_ROLLOFFCALLBACK, the one FMOD delegate here returning a float. The
    /// stub returns 0 for every distance.
    /// </summary>
    public static Delegate FMOD_CB_3D_ROLLOFFCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.CB_3D_ROLLOFFCALLBACK ret = delegate ( System.IntPtr param0, System.Single param1 )
            {
                return default(System.Single);
            };
            return ret;
        }
        else
        {
            FMOD_CB_3D_ROLLOFFCALLBACK_Event target = new FMOD_CB_3D_ROLLOFFCALLBACK_Event(func);
            FMOD.CB_3D_ROLLOFFCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_CB_3D_ROLLOFFCALLBACK_Event : LuaDelegate
    {
        public FMOD_CB_3D_ROLLOFFCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The handle and distance are pushed, and the first Lua result is narrowed from double to
        /// float.
        /// </summary>
        public System.Single Call(System.IntPtr param0, System.Single param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            System.Single ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.ASYNCREADINFO_DONE_CALLBACK, which takes a RESULT and returns one; the stub
    /// returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_ASYNCREADINFO_DONE_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.ASYNCREADINFO_DONE_CALLBACK ret = delegate ( System.IntPtr param0, FMOD.RESULT param1 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_ASYNCREADINFO_DONE_CALLBACK_Event target = new FMOD_ASYNCREADINFO_DONE_CALLBACK_Event(func);
            FMOD.ASYNCREADINFO_DONE_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_ASYNCREADINFO_DONE_CALLBACK_Event : LuaDelegate
    {
        public FMOD_ASYNCREADINFO_DONE_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The incoming RESULT is pushed after the pointer, and the returned one is unboxed from
        /// the first Lua result.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, FMOD.RESULT param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.SOUND_PCMREADCALLBACK; the stub returns RESULT's zero value and leaves the
    /// data pointer as received.
    /// </summary>
    public static Delegate FMOD_SOUND_PCMREADCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.SOUND_PCMREADCALLBACK ret = delegate ( System.IntPtr param0, System.IntPtr param1, System.UInt32 param2 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_SOUND_PCMREADCALLBACK_Event target = new FMOD_SOUND_PCMREADCALLBACK_Event(func);
            FMOD.SOUND_PCMREADCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_SOUND_PCMREADCALLBACK_Event : LuaDelegate
    {
        public FMOD_SOUND_PCMREADCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the sound handle, data pointer and uint length; nothing is written through the
        /// pointer here.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.IntPtr param1, System.UInt32 param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.SOUND_PCMSETPOSCALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_SOUND_PCMSETPOSCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.SOUND_PCMSETPOSCALLBACK ret = delegate ( System.IntPtr param0, System.Int32 param1, System.UInt32 param2, FMOD.TIMEUNIT param3 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_SOUND_PCMSETPOSCALLBACK_Event target = new FMOD_SOUND_PCMSETPOSCALLBACK_Event(func);
            FMOD.SOUND_PCMSETPOSCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_SOUND_PCMSETPOSCALLBACK_Event : LuaDelegate
    {
        public FMOD_SOUND_PCMSETPOSCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Four arguments: handle, int, uint position and TIMEUNIT, in that order.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.Int32 param1, System.UInt32 param2, FMOD.TIMEUNIT param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.SOUND_NONBLOCKCALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_SOUND_NONBLOCKCALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.SOUND_NONBLOCKCALLBACK ret = delegate ( System.IntPtr param0, FMOD.RESULT param1 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_SOUND_NONBLOCKCALLBACK_Event target = new FMOD_SOUND_NONBLOCKCALLBACK_Event(func);
            FMOD.SOUND_NONBLOCKCALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_SOUND_NONBLOCKCALLBACK_Event : LuaDelegate
    {
        public FMOD_SOUND_NONBLOCKCALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the sound handle and the incoming RESULT, then unboxes the returned RESULT.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, FMOD.RESULT param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Wrapper with an FMOD memory-allocation signature; the StringWrapper argument goes through
    /// PushValue.
    /// </summary>
    class FMOD_MEMORY_ALLOC_CALLBACK_Event : LuaDelegate
    {
        public FMOD_MEMORY_ALLOC_CALLBACK_Event(LuaFunction func) : base(func) { }

        public System.IntPtr Call(System.UInt32 param0, FMOD.MEMORY_TYPE param1, FMOD.StringWrapper param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PushValue(param2);
            func.PCall();
            // The returned pointer comes from the first Lua result read as a number and cast to
            // IntPtr.
            System.IntPtr ret = (IntPtr)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Wrapper with an FMOD reallocation signature: the old pointer, size, memory type and a
    /// StringWrapper.
    /// </summary>
    class FMOD_MEMORY_REALLOC_CALLBACK_Event : LuaDelegate
    {
        public FMOD_MEMORY_REALLOC_CALLBACK_Event(LuaFunction func) : base(func) { }

        public System.IntPtr Call(System.IntPtr param0, System.UInt32 param1, FMOD.MEMORY_TYPE param2, FMOD.StringWrapper param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PushValue(param3);
            func.PCall();
            // The new pointer is taken from the first Lua result read as a number.
            System.IntPtr ret = (IntPtr)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.MEMORY_FREE_CALLBACK, a void FMOD delegate, so its stub uses the
    /// parameterless form.
    /// </summary>
    public static Delegate FMOD_MEMORY_FREE_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.MEMORY_FREE_CALLBACK ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            FMOD_MEMORY_FREE_CALLBACK_Event target = new FMOD_MEMORY_FREE_CALLBACK_Event(func);
            FMOD.MEMORY_FREE_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_MEMORY_FREE_CALLBACK_Event : LuaDelegate
    {
        public FMOD_MEMORY_FREE_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the pointer, memory type and StringWrapper; nothing is read back.
        /// </summary>
        public void Call(System.IntPtr param0, FMOD.MEMORY_TYPE param1, FMOD.StringWrapper param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PushValue(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for FMOD.DEBUG_CALLBACK; the stub returns RESULT's zero value for any message.
    /// </summary>
    public static Delegate FMOD_DEBUG_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.DEBUG_CALLBACK ret = delegate ( FMOD.DEBUG_FLAGS param0, System.String param1, System.Int32 param2, System.String param3, System.String param4 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_DEBUG_CALLBACK_Event target = new FMOD_DEBUG_CALLBACK_Event(func);
            FMOD.DEBUG_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_DEBUG_CALLBACK_Event : LuaDelegate
    {
        public FMOD_DEBUG_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Five arguments reach Lua: flags, string, int line and two more strings, then the RESULT
        /// is unboxed.
        /// </summary>
        public FMOD.RESULT Call(FMOD.DEBUG_FLAGS param0, System.String param1, System.Int32 param2, System.String param3, System.String param4)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.CHANNEL_CALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_CHANNEL_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.CHANNEL_CALLBACK ret = delegate ( System.IntPtr param0, FMOD.CHANNELCONTROL_TYPE param1, FMOD.CHANNELCONTROL_CALLBACK_TYPE param2, System.IntPtr param3, System.IntPtr param4 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_CHANNEL_CALLBACK_Event target = new FMOD_CHANNEL_CALLBACK_Event(func);
            FMOD.CHANNEL_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_CHANNEL_CALLBACK_Event : LuaDelegate
    {
        public FMOD_CHANNEL_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the channel handle, both enum types and two pointers in declaration order.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, FMOD.CHANNELCONTROL_TYPE param1, FMOD.CHANNELCONTROL_CALLBACK_TYPE param2, System.IntPtr param3, System.IntPtr param4)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.Studio.EVENT_CALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_Studio_EVENT_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.Studio.EVENT_CALLBACK ret = delegate ( FMOD.Studio.EVENT_CALLBACK_TYPE param0, System.IntPtr param1, System.IntPtr param2 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_Studio_EVENT_CALLBACK_Event target = new FMOD_Studio_EVENT_CALLBACK_Event(func);
            FMOD.Studio.EVENT_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_Studio_EVENT_CALLBACK_Event : LuaDelegate
    {
        public FMOD_Studio_EVENT_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The callback type is pushed first, then the two pointers, and the RESULT is read before
        /// EndPCall.
        /// </summary>
        public FMOD.RESULT Call(FMOD.Studio.EVENT_CALLBACK_TYPE param0, System.IntPtr param1, System.IntPtr param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK; the stub returns RESULT's zero value.
    /// </summary>
    public static Delegate FMOD_Studio_COMMANDREPLAY_FRAME_CALLBACK(LuaFunction func)
    {
        if (func == null)
        {
            FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK ret = delegate ( System.IntPtr param0, System.Int32 param1, System.Single param2, System.IntPtr param3 )
            {
                return default(FMOD.RESULT);
            };
            return ret;
        }
        else
        {
            FMOD_Studio_COMMANDREPLAY_FRAME_CALLBACK_Event target = new FMOD_Studio_COMMANDREPLAY_FRAME_CALLBACK_Event(func);
            FMOD.Studio.COMMANDREPLAY_FRAME_CALLBACK ret = target.Call;
            return ret;
        }
    }

    class FMOD_Studio_COMMANDREPLAY_FRAME_CALLBACK_Event : LuaDelegate
    {
        public FMOD_Studio_COMMANDREPLAY_FRAME_CALLBACK_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the replay handle, int, float and user pointer, then unboxes the RESULT.
        /// </summary>
        public FMOD.RESULT Call(System.IntPtr param0, System.Int32 param1, System.Single param2, System.IntPtr param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Wrapper with a six-argument command-replay bank-load signature. The Guid and one pointer use
    /// PushObject, and the StringWrapper uses PushValue.
    /// </summary>
    class FMOD_Studio_COMMANDREPLAY_LOAD_BANK_CALLBACK_Event : LuaDelegate
    {
        public FMOD_Studio_COMMANDREPLAY_LOAD_BANK_CALLBACK_Event(LuaFunction func) : base(func) { }

        public FMOD.RESULT Call(System.IntPtr param0, System.Guid param1, FMOD.StringWrapper param2, FMOD.Studio.LOAD_BANK_FLAGS param3, System.IntPtr param4, System.IntPtr param5)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PushObject(param1);
            func.PushValue(param2);
            func.Push(param3);
            func.PushObject(param4);
            func.Push(param5);
            func.PCall();
            // The first Lua result is unboxed as the FMOD.RESULT to return.
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            param4 = (System.IntPtr)func.CheckObject(typeof(System.IntPtr));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Wrapper with a five-pointer command-replay instance signature; the fourth pointer is pushed
    /// with PushObject.
    /// </summary>
    class FMOD_Studio_COMMANDREPLAY_CREATE_INSTANCE_CALLBACK_Event : LuaDelegate
    {
        public FMOD_Studio_COMMANDREPLAY_CREATE_INSTANCE_CALLBACK_Event(LuaFunction func) : base(func) { }

        public FMOD.RESULT Call(System.IntPtr param0, System.IntPtr param1, System.IntPtr param2, System.IntPtr param3, System.IntPtr param4)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PushObject(param3);
            func.Push(param4);
            func.PCall();
            // The RESULT returned to the caller comes from the first Lua result.
            FMOD.RESULT ret = (FMOD.RESULT)func.CheckObject(typeof(FMOD.RESULT));
            param3 = (System.IntPtr)func.CheckObject(typeof(System.IntPtr));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Predicate&lt;EasyAR.Target&gt;; the stub rejects every target.
    /// </summary>
    public static Delegate System_Predicate_EasyAR_Target(LuaFunction func)
    {
        if (func == null)
        {
            System.Predicate<EasyAR.Target> ret = delegate ( EasyAR.Target param0 )
            {
                return default(System.Boolean);
            };
            return ret;
        }
        else
        {
            System_Predicate_EasyAR_Target_Event target = new System_Predicate_EasyAR_Target_Event(func);
            System.Predicate<EasyAR.Target> ret = target.Call;
            return ret;
        }
    }

    class System_Predicate_EasyAR_Target_Event : LuaDelegate
    {
        public System_Predicate_EasyAR_Target_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Target is pushed with PushObject; the boolean answer is read before EndPCall.
        /// </summary>
        public System.Boolean Call(EasyAR.Target param0)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Action&lt;EasyAR.Target&gt;; the stub ignores each target.
    /// </summary>
    public static Delegate System_Action_EasyAR_Target(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.Target> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_Target_Event target = new System_Action_EasyAR_Target_Event(func);
            System.Action<EasyAR.Target> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_Target_Event : LuaDelegate
    {
        public System_Action_EasyAR_Target_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One Target argument through PushObject; void.
        /// </summary>
        public void Call(EasyAR.Target param0)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Comparison&lt;EasyAR.Target&gt;; the stub reports every pair as equal.
    /// </summary>
    public static Delegate System_Comparison_EasyAR_Target(LuaFunction func)
    {
        if (func == null)
        {
            System.Comparison<EasyAR.Target> ret = delegate ( EasyAR.Target param0, EasyAR.Target param1 )
            {
                return default(System.Int32);
            };
            return ret;
        }
        else
        {
            System_Comparison_EasyAR_Target_Event target = new System_Comparison_EasyAR_Target_Event(func);
            System.Comparison<EasyAR.Target> ret = target.Call;
            return ret;
        }
    }

    class System_Comparison_EasyAR_Target_Event : LuaDelegate
    {
        public System_Comparison_EasyAR_Target_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Both targets go through PushObject, and the Lua result is truncated to int.
        /// </summary>
        public System.Int32 Call(EasyAR.Target param0, EasyAR.Target param1)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PushObject(param1);
            func.PCall();
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Factory for Action&lt;DeviceAbstractBehaviour, bool&gt;; the stub ignores both arguments.
    /// </summary>
    public static Delegate System_Action_EasyAR_DeviceAbstractBehaviour_bool(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.DeviceAbstractBehaviour, System.Boolean> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_DeviceAbstractBehaviour_bool_Event target = new System_Action_EasyAR_DeviceAbstractBehaviour_bool_Event(func);
            System.Action<EasyAR.DeviceAbstractBehaviour, System.Boolean> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_DeviceAbstractBehaviour_bool_Event : LuaDelegate
    {
        public System_Action_EasyAR_DeviceAbstractBehaviour_bool_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the behaviour, then the bool.
        /// </summary>
        public void Call(EasyAR.DeviceAbstractBehaviour param0, System.Boolean param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;DeviceUserAbstractBehaviour, DeviceAbstractBehaviour&gt;; the stub
    /// ignores both arguments.
    /// </summary>
    public static Delegate System_Action_EasyAR_DeviceUserAbstractBehaviour_EasyAR_DeviceAbstractBehaviour(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.DeviceUserAbstractBehaviour, EasyAR.DeviceAbstractBehaviour> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_DeviceUserAbstractBehaviour_EasyAR_DeviceAbstractBehaviour_Event target = new System_Action_EasyAR_DeviceUserAbstractBehaviour_EasyAR_DeviceAbstractBehaviour_Event(func);
            System.Action<EasyAR.DeviceUserAbstractBehaviour, EasyAR.DeviceAbstractBehaviour> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_DeviceUserAbstractBehaviour_EasyAR_DeviceAbstractBehaviour_Event : LuaDelegate
    {
        public System_Action_EasyAR_DeviceUserAbstractBehaviour_EasyAR_DeviceAbstractBehaviour_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The two behaviours reach Lua in declaration order.
        /// </summary>
        public void Call(EasyAR.DeviceUserAbstractBehaviour param0, EasyAR.DeviceAbstractBehaviour param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;DeviceUserAbstractBehaviour&gt;; the stub ignores the behaviour.
    /// </summary>
    public static Delegate System_Action_EasyAR_DeviceUserAbstractBehaviour(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.DeviceUserAbstractBehaviour> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_DeviceUserAbstractBehaviour_Event target = new System_Action_EasyAR_DeviceUserAbstractBehaviour_Event(func);
            System.Action<EasyAR.DeviceUserAbstractBehaviour> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_DeviceUserAbstractBehaviour_Event : LuaDelegate
    {
        public System_Action_EasyAR_DeviceUserAbstractBehaviour_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One behaviour argument; void.
        /// </summary>
        public void Call(EasyAR.DeviceUserAbstractBehaviour param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for the four-argument Action over tracker, target behaviour, Target and bool; the
    /// stub ignores all four.
    /// </summary>
    public static Delegate System_Action_EasyAR_ImageTrackerBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_bool(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.ImageTrackerBaseBehaviour, EasyAR.ImageTargetBaseBehaviour, EasyAR.Target, System.Boolean> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_ImageTrackerBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_bool_Event target = new System_Action_EasyAR_ImageTrackerBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_bool_Event(func);
            System.Action<EasyAR.ImageTrackerBaseBehaviour, EasyAR.ImageTargetBaseBehaviour, EasyAR.Target, System.Boolean> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_ImageTrackerBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_bool_Event : LuaDelegate
    {
        public System_Action_EasyAR_ImageTrackerBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_bool_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Target, the third argument, is the one pushed with PushObject; the other three use
        /// Push.
        /// </summary>
        public void Call(EasyAR.ImageTrackerBaseBehaviour param0, EasyAR.ImageTargetBaseBehaviour param1, EasyAR.Target param2, System.Boolean param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.Push(param3);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;AugmenterBaseBehaviour, Texture2D&gt;; the stub ignores both
    /// arguments.
    /// </summary>
    public static Delegate System_Action_EasyAR_AugmenterBaseBehaviour_UnityEngine_Texture2D(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.AugmenterBaseBehaviour, UnityEngine.Texture2D> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_AugmenterBaseBehaviour_UnityEngine_Texture2D_Event target = new System_Action_EasyAR_AugmenterBaseBehaviour_UnityEngine_Texture2D_Event(func);
            System.Action<EasyAR.AugmenterBaseBehaviour, UnityEngine.Texture2D> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_AugmenterBaseBehaviour_UnityEngine_Texture2D_Event : LuaDelegate
    {
        public System_Action_EasyAR_AugmenterBaseBehaviour_UnityEngine_Texture2D_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the augmenter, then the texture.
        /// </summary>
        public void Call(EasyAR.AugmenterBaseBehaviour param0, UnityEngine.Texture2D param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;AugmenterBaseBehaviour, Frame&gt;; the stub ignores both arguments.
    /// </summary>
    public static Delegate System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_Frame(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.AugmenterBaseBehaviour, EasyAR.Frame> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_Frame_Event target = new System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_Frame_Event(func);
            System.Action<EasyAR.AugmenterBaseBehaviour, EasyAR.Frame> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_Frame_Event : LuaDelegate
    {
        public System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_Frame_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Frame goes through PushObject, the augmenter through Push.
        /// </summary>
        public void Call(EasyAR.AugmenterBaseBehaviour param0, EasyAR.Frame param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for the three-argument augmenter, target behaviour and Target Action; the stub
    /// ignores all three.
    /// </summary>
    public static Delegate System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.AugmenterBaseBehaviour, EasyAR.ImageTargetBaseBehaviour, EasyAR.Target> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_Event target = new System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_Event(func);
            System.Action<EasyAR.AugmenterBaseBehaviour, EasyAR.ImageTargetBaseBehaviour, EasyAR.Target> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_Event : LuaDelegate
    {
        public System_Action_EasyAR_AugmenterBaseBehaviour_EasyAR_ImageTargetBaseBehaviour_EasyAR_Target_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// As in the other EasyAR wrappers, the Target is pushed with PushObject.
        /// </summary>
        public void Call(EasyAR.AugmenterBaseBehaviour param0, EasyAR.ImageTargetBaseBehaviour param1, EasyAR.Target param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;AugmenterBaseBehaviour, string&gt;; the stub ignores both arguments.
    /// </summary>
    public static Delegate System_Action_EasyAR_AugmenterBaseBehaviour_string(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.AugmenterBaseBehaviour, System.String> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_AugmenterBaseBehaviour_string_Event target = new System_Action_EasyAR_AugmenterBaseBehaviour_string_Event(func);
            System.Action<EasyAR.AugmenterBaseBehaviour, System.String> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_AugmenterBaseBehaviour_string_Event : LuaDelegate
    {
        public System_Action_EasyAR_AugmenterBaseBehaviour_string_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the augmenter, then the string.
        /// </summary>
        public void Call(EasyAR.AugmenterBaseBehaviour param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;ImageTargetBaseBehaviour&gt;; the stub ignores the behaviour.
    /// </summary>
    public static Delegate System_Action_EasyAR_ImageTargetBaseBehaviour(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.ImageTargetBaseBehaviour> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_ImageTargetBaseBehaviour_Event target = new System_Action_EasyAR_ImageTargetBaseBehaviour_Event(func);
            System.Action<EasyAR.ImageTargetBaseBehaviour> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_ImageTargetBaseBehaviour_Event : LuaDelegate
    {
        public System_Action_EasyAR_ImageTargetBaseBehaviour_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One behaviour argument; void.
        /// </summary>
        public void Call(EasyAR.ImageTargetBaseBehaviour param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Action&lt;ImageTargetBaseBehaviour, ImageTrackerBaseBehaviour, bool&gt;; the
    /// stub ignores all three.
    /// </summary>
    public static Delegate System_Action_EasyAR_ImageTargetBaseBehaviour_EasyAR_ImageTrackerBaseBehaviour_bool(LuaFunction func)
    {
        if (func == null)
        {
            System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, System.Boolean> ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_Action_EasyAR_ImageTargetBaseBehaviour_EasyAR_ImageTrackerBaseBehaviour_bool_Event target = new System_Action_EasyAR_ImageTargetBaseBehaviour_EasyAR_ImageTrackerBaseBehaviour_bool_Event(func);
            System.Action<EasyAR.ImageTargetBaseBehaviour, EasyAR.ImageTrackerBaseBehaviour, System.Boolean> ret = target.Call;
            return ret;
        }
    }

    class System_Action_EasyAR_ImageTargetBaseBehaviour_EasyAR_ImageTrackerBaseBehaviour_bool_Event : LuaDelegate
    {
        public System_Action_EasyAR_ImageTargetBaseBehaviour_EasyAR_ImageTrackerBaseBehaviour_bool_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Arguments reach Lua as target behaviour, tracker, bool.
        /// </summary>
        public void Call(EasyAR.ImageTargetBaseBehaviour param0, EasyAR.ImageTrackerBaseBehaviour param1, System.Boolean param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for System.EventHandler; the stub ignores the sender and the event args.
    /// </summary>
    public static Delegate System_EventHandler(LuaFunction func)
    {
        if (func == null)
        {
            System.EventHandler ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            System_EventHandler_Event target = new System_EventHandler_Event(func);
            System.EventHandler ret = target.Call;
            return ret;
        }
    }

    class System_EventHandler_Event : LuaDelegate
    {
        public System_EventHandler_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The sender goes through Push and the EventArgs through PushObject, so Lua sees (sender,
        /// args).
        /// </summary>
        public void Call(System.Object param0, System.EventArgs param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Spine's SkeletonRendererDelegate; the stub ignores the renderer.
    /// </summary>
    public static Delegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate ret = target.Call;
            return ret;
        }
    }

    class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the SkeletonRenderer; void.
        /// </summary>
        public void Call(Spine.Unity.SkeletonRenderer param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for SkeletonRenderer.InstructionDelegate; the stub ignores the instruction.
    /// </summary>
    public static Delegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Spine.Unity.SkeletonRenderer.InstructionDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.InstructionDelegate ret = target.Call;
            return ret;
        }
    }

    class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The instruction object is pushed with PushObject.
        /// </summary>
        public void Call(Spine.Unity.SkeletonRenderer.SmartMesh.Instruction param0)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Spine.Unity.UpdateBonesDelegate; the stub ignores its argument.
    /// </summary>
    public static Delegate Spine_Unity_UpdateBonesDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Spine.Unity.UpdateBonesDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func);
            Spine.Unity.UpdateBonesDelegate ret = target.Call;
            return ret;
        }
    }

    class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
    {
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The ISkeletonAnimation argument is an interface and is pushed with PushObject.
        /// </summary>
        public void Call(Spine.Unity.ISkeletonAnimation param0)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for SkeletonUtility.SkeletonUtilityDelegate, a zero-argument delegate.
    /// </summary>
    public static Delegate Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event target = new Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event(func);
            Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate ret = target.Call;
            return ret;
        }
    }

    class Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// No arguments, so the one-step Call is used.
        /// </summary>
        public void Call()
        {
            func.Call();
        }
    }

    /// <summary>
    /// Factory for PullDataProgressDelegate; the stub ignores the float and string.
    /// </summary>
    public static Delegate Assets_Scripts_Common_Manager_Asset_PullDataProgressDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Assets.Scripts.Common.Manager.Asset.PullDataProgressDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Assets_Scripts_Common_Manager_Asset_PullDataProgressDelegate_Event target = new Assets_Scripts_Common_Manager_Asset_PullDataProgressDelegate_Event(func);
            Assets.Scripts.Common.Manager.Asset.PullDataProgressDelegate ret = target.Call;
            return ret;
        }
    }

    class Assets_Scripts_Common_Manager_Asset_PullDataProgressDelegate_Event : LuaDelegate
    {
        public Assets_Scripts_Common_Manager_Asset_PullDataProgressDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the float, then the string.
        /// </summary>
        public void Call(System.Single param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for PullDataEndDelegate; the stub ignores both arguments.
    /// </summary>
    public static Delegate Assets_Scripts_Common_Manager_Asset_PullDataEndDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Assets.Scripts.Common.Manager.Asset.PullDataEndDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Assets_Scripts_Common_Manager_Asset_PullDataEndDelegate_Event target = new Assets_Scripts_Common_Manager_Asset_PullDataEndDelegate_Event(func);
            Assets.Scripts.Common.Manager.Asset.PullDataEndDelegate ret = target.Call;
            return ret;
        }
    }

    class Assets_Scripts_Common_Manager_Asset_PullDataEndDelegate_Event : LuaDelegate
    {
        public Assets_Scripts_Common_Manager_Asset_PullDataEndDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The bool is pushed first, then the string.
        /// </summary>
        public void Call(System.Boolean param0, System.String param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for StringIntIntDelegate; the stub ignores all three arguments.
    /// </summary>
    public static Delegate StringIntIntDelegate(LuaFunction func)
    {
        if (func == null)
        {
            StringIntIntDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            StringIntIntDelegate_Event target = new StringIntIntDelegate_Event(func);
            StringIntIntDelegate ret = target.Call;
            return ret;
        }
    }

    class StringIntIntDelegate_Event : LuaDelegate
    {
        public StringIntIntDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Arguments reach Lua as (string, int, int).
        /// </summary>
        public void Call(System.String param0, System.Int32 param1, System.Int32 param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for StringBoolStringDelegate; the stub ignores all three arguments.
    /// </summary>
    public static Delegate StringBoolStringDelegate(LuaFunction func)
    {
        if (func == null)
        {
            StringBoolStringDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            StringBoolStringDelegate_Event target = new StringBoolStringDelegate_Event(func);
            StringBoolStringDelegate ret = target.Call;
            return ret;
        }
    }

    class StringBoolStringDelegate_Event : LuaDelegate
    {
        public StringBoolStringDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes string, bool and string, in declaration order.
        /// </summary>
        public void Call(System.String param0, System.Boolean param1, System.String param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for FloatLongDelegate; the stub ignores both values.
    /// </summary>
    public static Delegate FloatLongDelegate(LuaFunction func)
    {
        if (func == null)
        {
            FloatLongDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            FloatLongDelegate_Event target = new FloatLongDelegate_Event(func);
            FloatLongDelegate ret = target.Call;
            return ret;
        }
    }

    class FloatLongDelegate_Event : LuaDelegate
    {
        public FloatLongDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The float is pushed first, then the long.
        /// </summary>
        public void Call(System.Single param0, System.Int64 param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for StringDelegate; the stub ignores the string.
    /// </summary>
    public static Delegate StringDelegate(LuaFunction func)
    {
        if (func == null)
        {
            StringDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            StringDelegate_Event target = new StringDelegate_Event(func);
            StringDelegate ret = target.Call;
            return ret;
        }
    }

    class StringDelegate_Event : LuaDelegate
    {
        public StringDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// One string argument; void.
        /// </summary>
        public void Call(System.String param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for PullDataResultDelegate; the stub ignores the state value.
    /// </summary>
    public static Delegate PullDataResultDelegate(LuaFunction func)
    {
        if (func == null)
        {
            PullDataResultDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            PullDataResultDelegate_Event target = new PullDataResultDelegate_Event(func);
            PullDataResultDelegate ret = target.Call;
            return ret;
        }
    }

    class PullDataResultDelegate_Event : LuaDelegate
    {
        public PullDataResultDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The PullData.State value is pushed with Push.
        /// </summary>
        public void Call(PullData.State param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for StaticDatasResultDelegate; the stub ignores the state.
    /// </summary>
    public static Delegate StaticDatasResultDelegate(LuaFunction func)
    {
        if (func == null)
        {
            StaticDatasResultDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            StaticDatasResultDelegate_Event target = new StaticDatasResultDelegate_Event(func);
            StaticDatasResultDelegate ret = target.Call;
            return ret;
        }
    }

    class StaticDatasResultDelegate_Event : LuaDelegate
    {
        public StaticDatasResultDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// Pushes the StaticDatas.State value as the only argument.
        /// </summary>
        public void Call(StaticDatas.State param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for CheckBookQRCodeDelegate; the stub ignores the state.
    /// </summary>
    public static Delegate CheckBookQRCodeDelegate(LuaFunction func)
    {
        if (func == null)
        {
            CheckBookQRCodeDelegate ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            CheckBookQRCodeDelegate_Event target = new CheckBookQRCodeDelegate_Event(func);
            CheckBookQRCodeDelegate ret = target.Call;
            return ret;
        }
    }

    class CheckBookQRCodeDelegate_Event : LuaDelegate
    {
        public CheckBookQRCodeDelegate_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The CheckBookQRCode.CheckState value is the single argument.
        /// </summary>
        public void Call(CheckBookQRCode.CheckState param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Factory for Gesture.EventHandler, the last type in the table; the stub ignores the gesture.
    /// </summary>
    public static Delegate Gesture_EventHandler(LuaFunction func)
    {
        if (func == null)
        {
            Gesture.EventHandler ret = delegate
            {
                return;
            };

            return ret;
        }
        else
        {
            Gesture_EventHandler_Event target = new Gesture_EventHandler_Event(func);
            Gesture.EventHandler ret = target.Call;
            return ret;
        }
    }

    class Gesture_EventHandler_Event : LuaDelegate
    {
        public Gesture_EventHandler_Event(LuaFunction func) : base(func) { }

        /// <summary>
        /// The Gesture is pushed with PushObject; nothing is read back.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
}
