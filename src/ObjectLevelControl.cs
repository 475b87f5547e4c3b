/*
 * Switches between two pooled models on a scene object according to its distance from a camera
 * transform. Create attaches the component to a root, fetches both models hidden from the
 * solid-object factory, and records the instance in a static list. Update then shows at most one
 * model each frame. Destroy and DestroyAll give the models back to the factory and remove the
 * component, and the static list lets DestroyAll reach every live instance.
 */
using System.Collections.Generic;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;

public class ObjectLevelControl : MonoBehaviour
{
    public string LOD0ObjectName { get; private set; }

    public GameObject LOD0Object { get; private set; }

    public float LOD1Distance { get; private set; }

    public string LOD1ObjectName { get; private set; }

    public GameObject LOD1Object { get; private set; }

    public float LOD2Distance { get; private set; }

    public Transform CameraTarget { get; private set; }

    /// <summary>
    /// 0 shows LOD0Object, 1 shows LOD1Object and 2 shows neither.
    /// </summary>
    public int CurrentLOD { get; private set; }

    /// <summary>
    /// Set at the end of Init and cleared first in Uninit; Update does nothing while it is false.
    /// </summary>
    public bool InitOKFlag { get; private set; }

    /// <summary>
    /// cached all instance of me in Scene
    /// </summary>
    private static readonly List<ObjectLevelControl> _cachedObjectList = new List<ObjectLevelControl>();
 
    /// <summary>
    /// The lod1 name and distance become LOD0ObjectName and LOD1Distance, and the lod2 pair becomes
    /// LOD1ObjectName and LOD2Distance. A null root is logged and returns null without adding
    /// anything to the cache.
    /// </summary>
    public static ObjectLevelControl Create(Transform cameraInstance, Transform dumyRoot, string lod1, float lod1Distance, string lod2, float lod2Distance)
    {
        if (dumyRoot == null)
        {
            Debug.LogError("[no dumy] for ObjectLevelControl");
            return null;
        }

        ObjectLevelControl ocl = dumyRoot.gameObject.AddComponent<ObjectLevelControl>();
        ocl.Init(cameraInstance, lod1, lod1Distance, lod2, lod2Distance);

        _cachedObjectList.Add(ocl);
        return ocl;
    }

    public static void DestroyAll()
    {
        // The count is read once before the loop. Uninit destroys each component but leaves the
        // list alone, so the list is cleared in one step afterwards.
        for (int i = 0, imax = _cachedObjectList.Count; i < imax; i++)
        {
            _cachedObjectList[i].Uninit();
        }

        _cachedObjectList.Clear();
    }

    public static void Destroy(ObjectLevelControl instance)
    {
        if (instance != null)
        {
            instance.Uninit();
            _cachedObjectList.Remove(instance);
        }
        else
        {
            Debug.LogWarning("[null] !ObjectLevelControl Destroy");
        }
    }

    public float GetCurrentLOD()
    {
        return 0.0f;
    }

    private void Init(Transform cameraInstance, string lod1Name, float lod1Distance, string lod2Name, float lod2Distance)
    {
        CameraTarget = cameraInstance;

        LOD0ObjectName = lod1Name;
        LOD1Distance = lod1Distance;
        LOD1ObjectName = lod2Name;
        LOD2Distance = lod2Distance;

        LOD0Object = Singleton<AssetCreater>.Instance.SolidObjectFactory.Retrive(LOD0ObjectName);
        LOD1Object = Singleton<AssetCreater>.Instance.SolidObjectFactory.Retrive(LOD1ObjectName);
        // Both models start hidden; Update enables the right one on its next run.
        LOD0Object.SetActive(false);
        LOD1Object.SetActive(false);
        InitOKFlag = true;
    }

    private void Uninit()
    {
        InitOKFlag = false;
        // Each object goes back under the same name it was retrieved with. Destroying this
        // component leaves its GameObject in place.
        if (LOD0Object != null)
            Singleton<AssetCreater>.Instance.SolidObjectFactory.Takeback(LOD0ObjectName, LOD0Object);
        if (LOD1Object != null)
            Singleton<AssetCreater>.Instance.SolidObjectFactory.Takeback(LOD1ObjectName, LOD1Object);
        UnityEngine.Object.Destroy(this);
    }

    private void Update()
    {
        if (!InitOKFlag)
            return;

        if ((CameraTarget != null))
        {
            // Both distances are strict upper bounds. With LOD1Distance 10 and LOD2Distance 30, a
            // distance of 5 gives level 0, 15 gives 1, and exactly 30 gives 2.
            if ((Vector3.Distance(transform.position, CameraTarget.position)) < LOD1Distance)
            {
                CurrentLOD = 0;
            }
            else if ((Vector3.Distance(transform.position, CameraTarget.position)) < LOD2Distance)
            {
                CurrentLOD = 1;
            }
            else
            {
                CurrentLOD = 2;
            }
        }
        else
        {
            // Without a camera, both models are hidden.
            CurrentLOD = 2;
        }

        switch (CurrentLOD)
        {
            case 0:
                LOD0Object.SetActive(true);
                LOD1Object.SetActive(false);
                // Called on every frame the level holds, not only when the level changes.
                ExtendCSharp.SetGameObjectIdentityWithParent(LOD0Object, transform);
                break;
            case 1:
                LOD0Object.SetActive(false);
                LOD1Object.SetActive(true);
                ExtendCSharp.SetGameObjectIdentityWithParent(LOD1Object, transform);
                break;
            case 2:
                LOD0Object.SetActive(false);
                LOD1Object.SetActive(false);
                break;
        }
    }
}
