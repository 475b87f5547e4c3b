/*
 * Exposes the bundle cache as an asset factory whose only state is the CacheAssets singleton. Each
 * lookup, load, unload, hold and except call here first passes the name through ShrinkABName, so
 * every method uses the same key form. AsynLoad answers at once when the bundle is already cached
 * and otherwise hands off to the base factory. MakeInstance creates nothing and only reports
 * whether the bundle is present. Hold and except names shield bundles from UnloadAll, which clears
 * CacheAssets, but not from a direct Unload.
 */
using System.Collections;
using UnityEngine;

public class AssetFactory : AbsAssetFactory<Object>
{
    /// <summary>
    /// Looks the bundle up in CacheAssets and tells end true or false with the name; nothing is
    /// instantiated and initNum is not read.
    /// </summary>
    protected override IEnumerator MakeInstance(string abName, int initNum, BoolStringDelegate end)
    {
        var bundle = Singleton<CacheAssets>.Instance.Get(abName);
        if (bundle == null)
        {
            Debug.LogError("AssetFactory->MakeInstance:nil " + abName);
            if (end != null)
            {
                end(false, abName);
            }
            yield break;
        }
        if (end != null)
        {
            end(true, abName);
        }
        yield break;
    }

    #region API

    public override bool Has(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return false;

        abName = abName.ShrinkABName();

        return Singleton<CacheAssets>.Instance.ContainsKey(abName);
    }

    public override void AsynLoad(string abName, int initNum, FloatStringDelegate progress, BoolStringDelegate end)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();

        // A cached bundle short-circuits the load: end fires synchronously with true and progress
        // is never called.
        if (Singleton<CacheAssets>.Instance.ContainsKey(abName))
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
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        // Remove returns false when the name isn't cached, and that is logged as a warning rather
        // than as an error.
        var state = Singleton<CacheAssets>.Instance.Remove(abName);
        if (!state)
        {
            Debug.LogWarning("AssetFactory :Unload nil " + abName);
        }
    }

    /// <summary>
    /// Same as Unload, but it forwards unloadTrue to AssetBundle.Unload, so true also unloads
    /// objects already loaded from the bundle.
    /// </summary>
    public void Unload(string abName, bool unloadTrue)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        var state = Singleton<CacheAssets>.Instance.Remove(abName,unloadTrue);
        if (!state)
        {
            Debug.LogWarning("AssetFactory :Unload nil " + abName);
        }
    }

    /// <summary>
    /// For every name in info.I2 that CacheAssets does not hold, unloads it with unloadTrue set,
    /// through the AssetFactory owned by AssetCreater. Except-listed names are not checked here.
    /// </summary>
    public void UnloadAsPossible(string abName)
    {
        var info = Singleton<Assets.Scripts.Common.Manager.Asset.StaticBundles>.Instance.GetInfo(abName.ShrinkABName());
        var logs = string.Empty;
        if (info != null && info.I2 != null)
        {
            for (var i = 0; i < info.I2.Count; i++)
            {
                if (!Singleton<CacheAssets>.Instance.HoldHave(info.I2[i]))
                {
                    logs += "\n->" + info.I2[i];
                    Singleton<Assets.Scripts.Common.Manager.Asset.AssetCreater>.Instance.AssetFactory.Unload(info.I2[i], true);
                }
            }
        }
        // The warning is written even when nothing was unloaded, and it lists each unloaded name
        // on its own line.
        Debug.LogWarning(" UnloadAsPossible: " + abName + "\n" + logs);
    }

    public override void UnloadAll()
    {
        Singleton<CacheAssets>.Instance.Clear();
    }

    public void AddHold(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        Singleton<CacheAssets>.Instance.AddHold(abName);
    }

    public void RemoveHold(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        Singleton<CacheAssets>.Instance.RemoveHold(abName);
    }

    public void RemoveUnloadHoldAll()
    {
        Singleton<CacheAssets>.Instance.RemoveHoldAll();
    }

    public void AddUnloadExcept(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        Singleton<CacheAssets>.Instance.AddExcept(abName);
    }

    public void RemoveUnloadExcept(string abName)
    {
        if (string.IsNullOrEmpty(abName)) return;

        abName = abName.ShrinkABName();
        Singleton<CacheAssets>.Instance.RemoveExcept(abName);
    }

    public void RemoveUnloadExceptAll()
    {
        Singleton<CacheAssets>.Instance.RemoveExceptAll();
    }

    #endregion
}
