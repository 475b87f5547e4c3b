/*
 * Turns cached bundles into single typed assets and shares them by name with a reference count.
 * MakeInstance loads the asset named by FromABNameToRaw from the bundle in CacheAssets, stores it
 * in CachedInstances with a count of zero, and then removes the bundle from CacheAssets. Retrive
 * hands out the asset and raises its count, and Takeback lowers the count and releases the asset
 * on the last return. CachedInstances and InstanceReferenceCounter always gain and lose a name
 * together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RawFactory<T> : AbsAssetFactory<T> where T : Object
{
    protected readonly Dictionary<string, T> CachedInstances = new Dictionary<string, T>();

    protected readonly Dictionary<string, int> InstanceReferenceCounter = new Dictionary<string, int>();

    #region API

    public virtual int TotalCount
    {
        get { return CachedInstances.Count; }
    }

    public override bool Has(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return false;

        abName = abName.ShrinkABName();

        return CachedInstances.ContainsKey(abName);
    }

    /// <summary>
    /// Because both dictionaries share keys, checking CachedInstances is enough before the counter
    /// is indexed.
    /// </summary>
    public virtual int GetRefCount(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return 0;

        abName = abName.ShrinkABName();
        if (CachedInstances.ContainsKey(abName))
        {
            return InstanceReferenceCounter[abName];
        }
        return 0;
    }

    public override void AsynLoad(string abName, int initNum, FloatStringDelegate progress, BoolStringDelegate end)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        if (CachedInstances.ContainsKey(abName))
        {
            if (end != null)
            {
                end(true, abName);
            }
            return;
        }

        base.AsynLoad(abName, initNum, progress, end);
    }

    /// <summary>
    /// Releases the asset whatever its count. Names for which IsRawABName is true are destroyed
    /// with DestroyImmediate; the others go through Resources.UnloadAsset.
    /// </summary>
    public override void Unload(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        if (CachedInstances.ContainsKey(abName))
        {
            var target = CachedInstances[abName];
            CachedInstances[abName] = null;
            if (abName.IsRawABName())
            {
                Object.DestroyImmediate(target);
            }
            else
            {
                Resources.UnloadAsset(target);
            }
            InstanceReferenceCounter.Remove(abName);
            CachedInstances[abName] = null;
            CachedInstances.Remove(abName);
        }
    }

    public override void UnloadAll()
    {
        // Keys are copied first because writing through the indexer while enumerating the
        // dictionary would invalidate the enumerator.
        foreach (var key in new List<string>(CachedInstances.Keys))
        {
            var target = CachedInstances[key];
            CachedInstances[key] = null;
            if (key.IsRawABName())
            {
                Object.DestroyImmediate(target);
            }
            else
            {
                Resources.UnloadAsset(target);
            }
        }
        InstanceReferenceCounter.Clear();
        CachedInstances.Clear();
        // After each cached asset is released, Resources.UnloadUnusedAssets is started to free
        // anything left unreferenced.
        Resources.UnloadUnusedAssets();
    }

    public override T Retrive(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return null;

        abName = abName.ShrinkABName();
        if (CachedInstances.ContainsKey(abName))
        {
            InstanceReferenceCounter[abName] ++;
            return CachedInstances[abName];
        }
        return null;
    }

    /// <summary>
    /// Only the name is used to find the entry. Example: after a load the count is 0, two Retrive
    /// calls make it 2, the first Takeback lowers it to 1, and the second releases the asset
    /// because the count is no longer above 1. A Takeback with no matching Retrive releases the
    /// asset at once.
    /// </summary>
    public override void Takeback(string abName, T instance)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        if (!InstanceReferenceCounter.ContainsKey(abName)) return;

        if (InstanceReferenceCounter[abName] > 1)
        {
            InstanceReferenceCounter[abName]--;
            return;
        }
        var target = CachedInstances[abName];
        CachedInstances[abName] = null;
        if (abName.IsRawABName())
        {
            Object.DestroyImmediate(target);
        }
        else
        {
            Resources.UnloadAsset(target);
        }
        InstanceReferenceCounter.Remove(abName);
        CachedInstances.Remove(abName);
    }

    protected override IEnumerator MakeInstance(string abName, int initNum, BoolStringDelegate end)
    {
        var bundle = Singleton<CacheAssets>.Instance.Get(abName);
        if (bundle == null)
        {
            Debug.LogError("RawFactory->MakeInstance:nil " + abName);
            if (end != null)
            {
                end(false, abName);
            }
            yield break;
        }
        var rawName = abName.FromABNameToRaw();
        var loadAssetAsync = bundle.LoadAssetAsync(rawName);
        while (!loadAssetAsync.isDone)
        {
            yield return null;
        }
        var instance = loadAssetAsync.asset;
        // Another load may have cached this name while this one waited. In that case the earlier
        // asset is kept and the newly loaded one is not stored, end still reports success, and the
        // bundle is removed.
        if (CachedInstances.ContainsKey(abName))
        {
            if (end != null)
            {
                end(true, abName);
            }
            Singleton<CacheAssets>.Instance.Remove(abName);
            yield break;
        }
        // If the cast to T fails, end is told false, and the log includes the current count when
        // the name is already known.
        var cast = instance as T;
        if (cast != null)
        {
            InstanceReferenceCounter[abName] = 0;
            CachedInstances[abName] = cast;
            if (end != null)
            {
                end(true, abName);
            }
        }
        else
        {
            if (InstanceReferenceCounter.ContainsKey(abName))
            {
                Debug.LogError("[ERROR] Raw Type Cast Error!->" + InstanceReferenceCounter[abName] + "->" + abName);
            }
            else
            {
                Debug.LogError("[ERROR] Raw Type Cast Error!0->" + abName);
            }
            if (end != null)
            {
                end(false, abName);
            }
        }
        // The bundle is removed with Unload(false) after both success and cast failure, so the
        // loaded asset outlives its bundle.
        Singleton<CacheAssets>.Instance.Remove(abName);
    }

    #endregion
}
