/*
 * Holds shared settings for an AR camera: the active camera mode, gyro sub-options, smoothing and
 * filter factors, and two off-distances that a pending stretch percentage can enlarge. Init loads
 * the defaults, and setting CameraMode to Gyro also turns on the device gyroscope. Reading
 * StickScreenOffDistance or GyroOffDistance applies StretchingPercetage and uses it up. Setting
 * ResetGyroCamera to true puts both distances back to the values last given to their setters.
 * ARCommonPropertyCSWrap only exposes the singleton through a static class.
 */
using System;
using UnityEngine;

public static class ARCommonPropertyCSWrap
{
    public static ARCommonProperty Instance
    {
        get { return Singleton<ARCommonProperty>.Instance; }
    }

}

public class ARCommonProperty : Singleton<ARCommonProperty>
{
    
    public enum ARCameraMode
    {
        CameraCenter,
        UserDefinedCenter,
        StickScreen,
        Gyro,
    }

    #region 
    
    public enum GyroOption
    {
        TrackCard,
        StickScreen,
        StickScreenWithGyro, 
    }

    public enum StickScreenWithGyroState
    {
        None, 
        Enter,
        Leave,
    }

    private ARCommonProperty.GyroOption _innerGyroOptionState;

    public ARCommonProperty.StickScreenWithGyroState EnterStickScreenWithGyro;
    
    public ARCommonProperty.GyroOption GyroOptionState
    {
        get
        {
            return _innerGyroOptionState;
        }

        // Assigning a different option clears EnterStickScreenWithGyro back to None; assigning the
        // current option leaves both fields untouched.
        set
        {
            //如果设置的是相同的值，就不用处理了
            if (value == _innerGyroOptionState)
                return;

            EnterStickScreenWithGyro = StickScreenWithGyroState.None;

            _innerGyroOptionState = value;
        }
    }
    #endregion

    public float LowPassFilterFactor;
    public float NonTrackVerticalDistance;
    public bool OneTimeEnterStickScreenWithGyro;
    public bool OneTimeEnterStickScreen;
    public float RotationCameraDelta;
    public float SmoothFactor;

    public float CameraCenterSmoothFactor;
    public float UserDefinedCenterSmoothFactor;
    public float StickScreenSmoothFactor;

    public float StickScreenLookAngle;
    public float StretchingPercetage;
    public float ToGyroTimes;

    private float __stickScreenOffDistance;

    public string UserDefinedWorldCenterTargetName { get; set; }

    #region interface for common

    private float __defaultStickScreenOffDistance;
    public override bool Init()
    {
        // CameraMode's setter ignores a value equal to the current mode, and _innerCameraMode
        // starts as CameraCenter, so this line does not enable the gyroscope.
        CameraMode = ARCameraMode.CameraCenter;

        OneTimeEnterStickScreenWithGyro = false;
        OneTimeEnterStickScreen = false;

        // Any assignment to CalibrateGyroCamera, even false, raises the reset flag through the
        // field, so the distance defaults are not restored here.
        CalibrateGyroCamera = false;

        LowPassFilterFactor = 0.2f;
        SmoothFactor = 0.8f;

        CameraCenterSmoothFactor = 0.5f;
        UserDefinedCenterSmoothFactor = 0.5f;

        StickScreenSmoothFactor = 0.3f;

        StretchingPercetage = 0f;
        StickScreenLookAngle = 80f;
        NonTrackVerticalDistance = 2f;
        ToGyroTimes = 1f;

        RotationCameraDelta = 0f;

        // These setters also record the values as the defaults that ResetGyroCamera restores.
        GyroOffDistance = 10f;
        StickScreenOffDistance = 10f;
        EnterStickScreenWithGyro = StickScreenWithGyroState.None;

        UserDefinedWorldCenterTargetName = String.Empty;

        return true;
    }

    public override void Uninit()
    {
    }

    #endregion

    public float StickScreenOffDistance
    {
        get
        {
            // Grows the stored distance by the pending percentage and then zeroes it, so the
            // growth is applied once and kept: with 10 and a percentage of 0.5, this read returns
            // 15 and later reads also return 15. GyroOffDistance reads the same percentage, so
            // whichever distance is read first uses it up.
            __stickScreenOffDistance += __stickScreenOffDistance * Instance.StretchingPercetage;
            Instance.StretchingPercetage = 0;
            return __stickScreenOffDistance;
        }

        set
        {
            __defaultStickScreenOffDistance = value;
            __stickScreenOffDistance = value;
        }
    }

    float ___gyroOffDistance;
    float __defaultGyroOffDistance;
    public float GyroOffDistance
    {
        get
        {
            ___gyroOffDistance += ___gyroOffDistance * Instance.StretchingPercetage;
            Instance.StretchingPercetage = 0;
            return ___gyroOffDistance;
        }

        set
        {
            __defaultGyroOffDistance = value;
            ___gyroOffDistance = value;
        }
    }

    bool _calibrateGyroCamera = false;
    public bool CalibrateGyroCamera
    {
        get
        {
            return _calibrateGyroCamera;
        }

        set
        {
            _resetGyroCamera = true;
            _calibrateGyroCamera = value;
        }
    }

    bool _resetGyroCamera = false;

    /// <summary>
    /// Has the same effect as assigning false to ResetGyroCamera: only the flag changes.
    /// </summary>
    public void ClearResetGyroCameraFlag()
    {
        _resetGyroCamera = false;
    }

    public bool ResetGyroCamera
    {
        get
        {
            return _resetGyroCamera;
        }

        set
        {
            _resetGyroCamera = value;
            // Only a true assignment restores state: stretch and rotation delta go to zero and
            // both off-distances return to the values last passed to their setters.
            if (value)
            {
                StretchingPercetage = 0;
                __stickScreenOffDistance = __defaultStickScreenOffDistance;
                RotationCameraDelta = 0;
                ___gyroOffDistance = __defaultGyroOffDistance;
            }
        }
    }

    ARCameraMode _innerCameraMode = ARCameraMode.CameraCenter;
    public ARCameraMode CameraMode
    {
        get
        {
            return _innerCameraMode;
        }

        set
        {
            if (value == _innerCameraMode)
                return;

            // Entering Gyro resets the stick-screen-with-gyro state and turns on the device
            // gyroscope, sampling every 1/30 second; switching to another mode does not turn it
            // off.
            if (value == ARCameraMode.Gyro)
            {
                EnterStickScreenWithGyro = StickScreenWithGyroState.None;
                Input.gyro.enabled = true;
                Input.gyro.updateInterval = 1.0f / 30.0f;
            }

            _innerCameraMode = value;
        }
    }
}
