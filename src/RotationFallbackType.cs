/*
 * Rotation data sources; the default value, 0, is RotationQuaternion.
 */
using UnityEngine;

public enum RotationFallbackType
{
    RotationQuaternion,
    OrientationAndAcceleration,
    MagneticField,
}
