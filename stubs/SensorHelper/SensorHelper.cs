// Stand-in for GyroDroid's SensorHelper (the device's rotation sensors): there are no sensors here, so no
// value ever arrives; rotation stays the identity and gotFirstValue false.
using System;
using UnityEngine;

public static class SensorHelper
{
    public static Quaternion rotation
    {
        get { return new Quaternion(0, 0, 0, 1); }
    }

    public static bool gotFirstValue
    {
        get { return false; }
    }

    public static void ActivateRotation()
    {
    }

    public static void DeactivateRotation()
    {
    }

    public static void FetchValue()
    {
    }

    /// <summary>
    /// Whether the sensors for the fallback (the app's RotationFallbackType) can stand in for the rotation
    /// sensor: none can here.
    /// </summary>
    public static bool TryForceRotationFallback(Enum fallbackType)
    {
        return false;
    }
}
