// Stand-in for FMOD's old Unity integration (global namespace): the FMOD_StudioSystem component and the
// FMODAsset event asset that src's tolua wraps name. A plain stand-in: no audio. GetEvent hands back a new
// event instance handle, PlayOneShot does nothing.
using UnityEngine;

/// <summary>An FMOD Studio event asset.</summary>
public class FMODAsset : ScriptableObject
{
}

/// <summary>
/// The component that owns the Studio system. instance is the live component (set when one wakes, null
/// while there is none); nothing creates one by itself.
/// </summary>
public class FMOD_StudioSystem : MonoBehaviour
{
    public static FMOD_StudioSystem instance { get; private set; }

    readonly FMOD.Studio.System studioSystem = new FMOD.Studio.System(FMOD.HandleBase.NextRaw());
    readonly FMOD.System lowLevelSystem = new FMOD.System(FMOD.HandleBase.NextRaw());

    public FMOD.Studio.System System { get { return studioSystem; } }

    public FMOD.System LowLevelSystem { get { return lowLevelSystem; } }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this) instance = null;
    }

    public FMOD.Studio.EventInstance GetEvent(FMODAsset asset) { return new FMOD.Studio.EventInstance(FMOD.HandleBase.NextRaw()); }

    public FMOD.Studio.EventInstance GetEvent(string path) { return new FMOD.Studio.EventInstance(FMOD.HandleBase.NextRaw()); }

    public void PlayOneShot(FMODAsset asset, Vector3 position) { }

    public void PlayOneShot(string path, Vector3 position) { }

    public void PlayOneShot(string path, Vector3 position, float volume) { }

    public void OnApplicationPause(bool pauseStatus) { }
}
