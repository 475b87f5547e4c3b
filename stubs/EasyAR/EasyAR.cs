// Stand-in for the EasyAR SDK (AR camera and tracking; a device and native vision SDK): ARBuilder finds the
// CameraDeviceBehaviour in the scene (null when there is none); the camera device takes its settings and
// its capture calls report success, but no frame is ever captured. Also the types that tolua's
// DelegateFactory names in the delegates it builds from Lua functions (Target, Frame, the behaviours).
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

    public class CameraDeviceBehaviour : MonoBehaviour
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

    public class ARBuilder
    {
        public CameraDeviceBehaviour CameraDeviceBehaviour
        {
            get { return Object.FindObjectOfType<CameraDeviceBehaviour>(); }
        }
    }

    public class Target
    {
    }

    public class Frame
    {
    }

    public class DeviceAbstractBehaviour : MonoBehaviour
    {
    }

    public class DeviceUserAbstractBehaviour : MonoBehaviour
    {
    }

    public class ImageTrackerBaseBehaviour : DeviceUserAbstractBehaviour
    {
    }

    public class ImageTargetBaseBehaviour : MonoBehaviour
    {
    }

    public class AugmenterBaseBehaviour : MonoBehaviour
    {
    }
}
