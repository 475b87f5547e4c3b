/*
 * Loads one AssetBundle from disk into CacheAssets as a stepwise enumerator, reporting progress
 * and finishing through RunEndAction, which here also disposes the request. It skips the load when
 * CacheAssets already holds the name, and it falls back to the streaming assets folder when the
 * file is missing. Shader and shader variant bundles are warmed up at once, and their loaded
 * objects are kept in the cache so they are destroyed with the bundle.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public sealed class RequestAsset : AsynRequest
{
    public RequestAsset(string rootDir, string abName, FloatStringDelegate progress, BoolStringDelegate end) :
        base(rootDir, abName, progress, end)
    {
    }

    public override IEnumerator GetEnumerator()
    {
        #region>--Version410----------------

        RunProgressAction(0f);
        if (Singleton<CacheAssets>.Instance.ContainsKey(ABName))
        {
            RunEndAction(true);
            yield break;
        }

        #endregion

        var filePath = RootDir + "/" + ABName;

        if (!File.Exists(filePath))
        {
            // Only the last folder of RootDir is kept: with RootDir "/data/Bundles", the path
            // becomes StreamingAssetsPath/PlatformName/Bundles/ABName.
            var subRoot = Path.GetFileName(RootDir);
            filePath = StaticConst.StreamingAssetsPath + "/" + StaticConst.PlatformName + "/" + subRoot + "/" + ABName;
        }

        WWW request = null;
        AssetBundleCreateRequest cachedCreateRequest = null;
        AssetBundle finalBundle;

        // Paths containing jar:file: are read with WWW, and all other paths go through
        // AssetBundle.LoadFromFileAsync. Both branches report progress each frame until done, and
        // they end with false when no bundle results.
        if (filePath.Contains("jar:file:"))
        {
            request = new WWW(filePath);
            while (!request.isDone)
            {
                RunProgressAction(request.progress);
                yield return null;
            }
            if (!string.IsNullOrEmpty(request.error))
            {
                Debug.LogError(request.error + "\n\n->" + filePath);
                request.Dispose();
                RunEndAction(false);
                yield break;
            }
            finalBundle = request.assetBundle;
            if (finalBundle == null)
            {
                Debug.LogError(" Asset1:[Miss]:" + filePath);
                request.Dispose();
                RunEndAction(false);
                yield break;
            }
        }
        else
        {
            cachedCreateRequest = AssetBundle.LoadFromFileAsync(filePath);
            while (!cachedCreateRequest.isDone)
            {
                RunProgressAction(cachedCreateRequest.progress);
                yield return null;
            }
            finalBundle = cachedCreateRequest.assetBundle;
            if (finalBundle == null)
            {
                Debug.LogError(" Asset2:[Miss]:" + filePath);
                RunEndAction(false);
                yield break;
            }
        }

        // Names are matched by substring, so a name containing "shaders" takes this branch before
        // the variants check is reached.
        if (ABName.Contains("shaders"))
        {
            var loadAllAssetsAsync = finalBundle.LoadAllAssetsAsync<Shader>();
            while (!loadAllAssetsAsync.isDone)
            {
                yield return null;
            }
            Shader.WarmupAllShaders();
            Singleton<CacheAssets>.Instance.Add(ABName, finalBundle, loadAllAssetsAsync.allAssets);
        }
        else if (ABName.Contains("shadervariants"))
        {
            var loadAllAssetsAsync = finalBundle.LoadAllAssetsAsync<ShaderVariantCollection>();
            while (!loadAllAssetsAsync.isDone)
            {
                yield return null;
            }
            for (var i = 0; i < loadAllAssetsAsync.allAssets.Length; i++)
            {
                var tempVc = loadAllAssetsAsync.allAssets[i] as ShaderVariantCollection;
                if (tempVc != null)
                {
                    tempVc.WarmUp();
                }
            }
            Singleton<CacheAssets>.Instance.Add(ABName, finalBundle, loadAllAssetsAsync.allAssets);
        }
        else
        {
            Singleton<CacheAssets>.Instance.Add(ABName, finalBundle);
        }

        // Progress reaches 1 only on success. After RunEndAction the request is already disposed,
        // so the remaining lines only release locals.
        RunProgressAction(1f);
        RunEndAction(true);

        if (cachedCreateRequest != null)
        {
            cachedCreateRequest = null;
        }
        if (request != null)
        {
            request.Dispose();
            request = null;
        }
        finalBundle = null;
    }

    /// <summary>
    /// Dispose runs after the callbacks, clearing EndAction and setting IsDone back to false, so
    /// IsDone reads true only while the end listeners run.
    /// </summary>
    protected override void RunEndAction(bool state)
    {
        base.RunEndAction(state);

        Dispose();
    }
}
