/*
 * Pools GameObject instances per bundle name. After the base class has loaded a bundle into
 * CacheAssets, MakeInstance loads the asset named by FromABNameToRaw, turns it into one inactive
 * object and gives it to a SpawnObjectBabysit in CacheSpawnObjects, which builds the pool under
 * this factory's root; the bundle entry is then removed from CacheAssets. Each method that takes a
 * name returns early on null or empty names and normalizes the name with ShrinkABName; those that
 * look up a pool return null or 0, or do nothing, when the name has none.
 */
using System.Collections;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;


public class SolidObjectFactory : AbsAssetFactory<GameObject>
{
    /// <summary>
    /// Parent for every pooled instance of this factory.
    /// </summary>
    protected Transform ObjectRoot;

    public SolidObjectFactory()
    {
        // Uses Unity's Object-to-bool conversion, which is false for null or destroyed objects; a
        // fresh instance has no root, so the object named after the lowercased type, e.g.
        // "solidobjectfactory", is found or created, placed at local x = -1000 and kept across
        // scene loads.
        if (ObjectRoot == false)
        {
            var path = GetType().ToString().ToLower();
            var ft = GameObject.Find(path);
            ObjectRoot = ft == null ? new GameObject(GetType().ToString().ToLower()).transform : ft.transform;
            ObjectRoot.transform.localPosition = Vector3.left * 1000;
            Object.DontDestroyOnLoad(ObjectRoot.gameObject);
        }
    }

    /// <summary>
    /// Counts pools, one per name, not instances.
    /// </summary>
    public int TotalCount
    {
        get
        {
            return Singleton<CacheSpawnObjects>.Instance.Count;
        }
    }

    protected override IEnumerator MakeInstance(string abName, int initNum, BoolStringDelegate end)
    {
        var bundleData = Singleton<CacheAssets>.Instance.Get(abName);
        if (bundleData == null)
        {
            Debug.LogError("SolidObjectFactory->MakeInstance:nil " + abName);
            if (end != null)
            {
                end(false, abName);
            }
            yield break;
        }

        var assetName = abName.FromABNameToRaw();
        var result = bundleData.LoadAssetAsync(assetName);
        while (!result.isDone)
        {
            yield return null;
        }

        // Another load may have built the pool while this one waited; the existing pool is kept
        // and the call still reports success.
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            Singleton<CacheAssets>.Instance.Remove(abName, false);
            if (end != null)
            {
                end(true, abName);
            }
            yield break;
        }

        var newObj = ((GameObject)result.asset).DumpGameObjectIdentityWithParent(null);
        // Names look like "hero#12345": the bundle name plus the instance id.
        newObj.name = abName + "#" + newObj.GetInstanceID();
        newObj.SetActive(false);
        // initNum becomes the pool's default size, raised to 1 when 0 or less.
        Singleton<CacheSpawnObjects>.Instance[abName] = new SpawnObjectBabysit(abName, newObj, ObjectRoot, initNum);
        Singleton<CacheAssets>.Instance.Remove(abName, false);
        if (end != null)
        {
            end(true, abName);
        }
    }


    public override void AsynLoad(string abName, int initNum, FloatStringDelegate progress, BoolStringDelegate end)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();

        // An existing pool means success without loading again.
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            if (end != null)
            {
                end(true, abName);
            }
            return;
        }

        base.AsynLoad(abName, initNum, progress, end);
    }

    public override void Unload(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            Singleton<CacheSpawnObjects>.Instance.Remove(abName);
        }

        // Unused assets are released after the pool is dropped.
        Resources.UnloadUnusedAssets();
    }

    public override void UnloadAll()
    {
        Singleton<CacheSpawnObjects>.Instance.Clear();

        Resources.UnloadUnusedAssets();
    }

    public override bool Has(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return false;
        }
        abName = abName.ShrinkABName();
        return Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName);
    }

    /// <summary>
    /// GetCount counts all created instances, GetLeftCount only those not handed out.
    /// </summary>
    public int GetCount(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return 0;
        }

        abName = abName.ShrinkABName();
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            var cache = Singleton<CacheSpawnObjects>.Instance[abName];
            return cache.Count;
        }
        return 0;
    }

    public int GetLeftCount(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return 0;
        }

        abName = abName.ShrinkABName();
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            var cache = Singleton<CacheSpawnObjects>.Instance[abName];
            return cache.LeftCount;
        }
        return 0;
    }


    /// <summary>
    /// Returns null once every pooled instance is out; RetriveForce grows the pool instead.
    /// </summary>
    public override GameObject Retrive(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return null;
        }

        abName = abName.ShrinkABName();
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            var instance = Singleton<CacheSpawnObjects>.Instance[abName].Retrive();
            return instance;
        }
        return null;
    }

    public GameObject RetriveForce(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return null;
        }

        abName = abName.ShrinkABName();
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            var instance = Singleton<CacheSpawnObjects>.Instance[abName].RetriveForce();
            return instance;
        }
        return null;
    }

    /// <summary>
    /// Objects handed back under a name with no pool are ignored.
    /// </summary>
    public override void Takeback(string abName, GameObject instance)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }

        abName = abName.ShrinkABName();
        if (Singleton<CacheSpawnObjects>.Instance.ContainsKey(abName))
        {
            Singleton<CacheSpawnObjects>.Instance[abName].Takeback(instance);
        }
    }

    /// <summary>
    /// The except and hold lists live in CacheSpawnObjects; these methods only normalize the name
    /// and forward it.
    /// </summary>
    public void AddUnloadExcept(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();
        Singleton<CacheSpawnObjects>.Instance.AddExcept(abName);
    }

    public void RemoveUnloadExcept(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();
        Singleton<CacheSpawnObjects>.Instance.RemoveExcept(abName);
    }

    public void RemoveUnloadExceptAll()
    {
        Singleton<CacheSpawnObjects>.Instance.RemoveExceptAll();
    }

    public void AddHold(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();
        Singleton<CacheSpawnObjects>.Instance.AddHold(abName);
    }

    public void RemoveHold(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();
        Singleton<CacheSpawnObjects>.Instance.RemoveHold(abName);
    }

    public void RemoveHoldAll()
    {
        Singleton<CacheSpawnObjects>.Instance.RemoveHoldAll();
    }
}
