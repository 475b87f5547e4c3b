/*
 * Spins the object by RotateSpeed degrees per second about Axis, in edit mode as well as play
 * mode, either about an axis tied to its starting local orientation or about a world axis.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MmParticleRotation : MonoBehaviour
{
    public Vector3 Axis;
    public float RotateSpeed;

    public enum _eCoord
    {
        Local,
        World
    }

    public _eCoord Coord;

    private Quaternion mOriginLocalRotation;
    // Initialization
    void Start()
    {
        mOriginLocalRotation = transform.localRotation;
    }
    // Update is called once per frame
    void Update()
    {
        if (Coord == _eCoord.Local)
        {
            // Axis is turned by the rotation captured at Start, so the spin axis stays where it
            // was at startup; at 90 degrees per second and 0.02 s per frame each step is 1.8
            // degrees.
            transform.localRotation = Quaternion.AngleAxis(RotateSpeed * Time.deltaTime, mOriginLocalRotation * Axis) * transform.localRotation;
        }
        else if (Coord == _eCoord.World)
        {
            transform.rotation = Quaternion.AngleAxis(RotateSpeed * Time.deltaTime, Axis) * transform.rotation;
        }
    }

}
