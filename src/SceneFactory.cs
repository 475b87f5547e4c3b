/*
 * Loads scenes from bundles already in CacheAssets. MakeInstance derives the scene name from the
 * bundle name and loads it asynchronously, replacing the open scenes when initNum is 0 or less, in
 * which case the bundle entry is then removed from CacheAssets, and adding to them otherwise.
 * AsynLoad and Unload normalize the name with ShrinkABName first; UnloadAll does nothing.
 */
using System.Collections;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;
using UnityEngine.SceneManagement;


public class SceneFactory : AbsAssetFactory<Object>
{
    protected override IEnumerator MakeInstance(string abName, int initNum, BoolStringDelegate end)
    {
        var bundleData = Singleton<CacheAssets>.Instance.Get(abName);
        // A bundle missing from CacheAssets ends with failure and loads nothing.
        if (bundleData == null)
        {
            Debug.LogError("SceneFactory->MakeInstance:nil " + abName);
            if (end != null)
            {
                end(false, abName);
            }
            yield break;
        }

        var assetName = abName.FromABNameToRaw();
        AsyncOperation result;
        if (initNum <= 0)
        {
            result = SceneManager.LoadSceneAsync(assetName, LoadSceneMode.Single);
            while (!result.isDone)
            {
                yield return null;
            }

            Singleton<CacheAssets>.Instance.Remove(abName, false);
        }
        else
        {
            result = SceneManager.LoadSceneAsync(assetName, LoadSceneMode.Additive);
            while (!result.isDone)
            {
                yield return null;
            }
        }

        // Success is reported half a second after the load completes.
        yield return new WaitForSeconds(0.5f);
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
        base.AsynLoad(abName, initNum, progress, end);
    }

    public override void Unload(string abName)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }
        abName = abName.ShrinkABName();
        var assetName = abName.FromABNameToRaw();
        var result = Application.UnloadLevel(assetName);
        // A false result from UnloadLevel is only logged.
        if (!result)
        {
            Debug.LogError("[Error]SceneFactory :Unload " + abName);
        }
    }

    public override void UnloadAll()
    {
    }
}
