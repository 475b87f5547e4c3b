using UnityEngine;

/// <summary>
/// Scales the particle effect under this object by particleScale, and with alsoScaleGameobject the
/// object itself. No particles are drawn here, so only the object's scale follows.
/// </summary>
public class DynParticleScaler : MonoBehaviour
{
    public float particleScale = 1f;

    public bool alsoScaleGameobject = true;

    private float prevScale = 1f;

    private void Update()
    {
        if (particleScale == prevScale)
        {
            return;
        }
        if (alsoScaleGameobject)
        {
            transform.localScale = new Vector3(particleScale, particleScale, particleScale);
        }
        prevScale = particleScale;
    }
}
