// Stand-in for the EasyAR SDK (AR camera and tracking; a device and native vision SDK), a plain stand-in:
// no camera, no tracking. ARBuilder finds the behaviours present in the scene (null / empty when there are
// none); the camera device takes its settings and its capture calls report success, but no frame is ever
// captured; every other call does nothing and returns false / 0 / null / empty, and no event fires on its own.
// The behaviours are real MonoBehaviours, so the app can add and find them. Also the types that tolua's
// DelegateFactory names in the delegates it builds from Lua functions (Target, Frame, the behaviours).
using System;
using UnityEngine;

namespace EasyAR
{
    public class CameraDevice
    {
        public enum Device
        {
            Default,
            Back,
            Front,
        }

        public enum FocusMode
        {
            Normal,
            Triggerauto,
            Continousauto,
            Infinity,
            Macro,
        }

        public bool SetFocusMode(FocusMode focusMode)
        {
            return true;
        }
    }

    public class DeviceAbstractBehaviour : MonoBehaviour
    {
        public event Action<DeviceAbstractBehaviour, bool> DeviceStart;
    }

    public class CameraDeviceBehaviour : DeviceAbstractBehaviour
    {
        public CameraDevice.Device CameraDeviceType = CameraDevice.Device.Default;

        public CameraDevice Device { get; } = new CameraDevice();

        public bool StartCapture()
        {
            return true;
        }

        public bool StopCapture()
        {
            return true;
        }
    }

    public class DeviceUserAbstractBehaviour : MonoBehaviour
    {
        public event Action<DeviceUserAbstractBehaviour, DeviceAbstractBehaviour> WorkStart;
        public event Action<DeviceUserAbstractBehaviour> WorkStop;

        public void Bind(DeviceAbstractBehaviour device)
        {
        }
    }

    public class ARBuilder
    {
        public CameraDeviceBehaviour CameraDeviceBehaviour
        {
            get { return UnityEngine.Object.FindObjectOfType<CameraDeviceBehaviour>(); }
        }

        public AugmenterBehaviour AugmenterBehaviour
        {
            get { return UnityEngine.Object.FindObjectOfType<AugmenterBehaviour>(); }
        }

        public ImageTrackerBehaviour[] TrackerBehaviours
        {
            get { return UnityEngine.Object.FindObjectsOfType<ImageTrackerBehaviour>(); }
        }

        public string DataPath
        {
            get { return null; }
        }

        /// <summary>The key is never accepted: the SDK is not initialized here.</summary>
        public bool InitializeEasyAR(string key)
        {
            return false;
        }

        public bool Init()
        {
            return false;
        }

        public bool Init(string key)
        {
            return false;
        }

        public bool EasyBuild()
        {
            return false;
        }

        public void Uninit()
        {
        }
    }

    public class Base
    {
        public bool IsValid
        {
            get { return false; }
        }

        public void Dispose()
        {
        }
    }

    public enum StorageType
    {
    }

    public class Image
    {
        public enum PixelFormat
        {
            Unknown,
            Gray,
            YUV_NV21,
            YUV_NV12,
            RGB888,
            BGR888,
            RGBA8888,
        }
    }

    public class Frame
    {
    }

    public class Augmenter
    {
    }

    public class AugmenterBaseBehaviour : MonoBehaviour
    {
        public enum CenterMode
        {
            FirstTarget,
            Augmenter,
            SpecificTarget,
        }

        public Augmenter Augmenter { get; set; }
        public CenterMode WorldCenter { get; set; }
        public ImageTargetBaseBehaviour CenterTarget { get; set; }
        public bool RenderReality { get; set; }

        public event Action<AugmenterBaseBehaviour, Frame> FrameUpdate;
        public event Action<AugmenterBaseBehaviour, Texture2D> PlaneTextureCreated;
        public event Action<AugmenterBaseBehaviour, ImageTargetBaseBehaviour, Target> TargetFound;
        public event Action<AugmenterBaseBehaviour, ImageTargetBaseBehaviour, Target> TargetLost;
        public event Action<AugmenterBaseBehaviour, string> TextMessage;

        public void Bind(DeviceAbstractBehaviour device)
        {
        }
    }

    public class AugmenterBehaviour : AugmenterBaseBehaviour
    {
    }
}
