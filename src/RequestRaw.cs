/*
 * Reads one file's bytes into CacheBytes under its name, first from RootDir and otherwise from the
 * same name under the platform folder in StreamingAssets. A jar:file: URL is read through WWW with
 * per-frame progress, any other path with File.ReadAllBytes. Every exit calls RunEndAction, which
 * disposes the request.
 */
using System.Collections;
using System.IO;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;


public sealed class RequestRaw : AsynRequest
{
    public RequestRaw(string rootDir, string abName, FloatStringDelegate progress, BoolStringDelegate end)
        : base(rootDir, abName, progress, end)
    {
    }

    public override IEnumerator GetEnumerator()
    {
        RunProgressAction(0);

        // Already cached bytes count as success without reading anything.
        if (Singleton<CacheBytes>.Instance.ContainsKey(ABName))
        {
            RunEndAction(true);
            yield break;
        }

        var filePath = RootDir + "/" + ABName;
        if (!File.Exists(filePath))
        {
            // Example: RootDir "/data/app/lua" gives subRoot "lua" and
            // StreamingAssetsPath/PlatformName/lua/ABName.
            var subRoot = Path.GetFileName(RootDir);
            filePath = StaticConst.StreamingAssetsPath + "/" + StaticConst.PlatformName + "/" + subRoot + "/" + ABName;
        }

        WWW cachedWww = null;
        byte[] cachedWwwBytes;
        if (filePath.Contains("jar:file:"))
        {
            cachedWww = new WWW(filePath);
            while (!cachedWww.isDone)
            {
                RunProgressAction(cachedWww.progress);
                yield return null;
            }

            if (!string.IsNullOrEmpty(cachedWww.error))
            {
                Debug.LogError(cachedWww.error + "\n\n->" + filePath);
                cachedWww.Dispose();
                RunEndAction(false);
                yield break;
            }

            cachedWwwBytes = cachedWww.bytes;
            if (cachedWwwBytes == null)
            {
                Debug.LogError(" Asset1:[Miss]:" + filePath);
                cachedWww.Dispose();
                RunEndAction(false);
                yield break;
            }
        }
        else
        {
            // Checks the fallback path, which may also be absent.
            if (!File.Exists(filePath))
            {
                Debug.LogError(" Asset1:[Miss]:" + filePath);
                RunEndAction(false);
                yield break;
            }
            cachedWwwBytes = File.ReadAllBytes(filePath);
        }

        Singleton<CacheBytes>.Instance.Add(ABName, cachedWwwBytes);

        // Progress is set to 1 and the end callback runs before the WWW is disposed.
        RunProgressAction(1);
        RunEndAction(true);
        if (cachedWww != null)
        {
            cachedWww.Dispose();
            cachedWww = null;
        }
        cachedWwwBytes = null;
    }


    protected override void RunEndAction(bool state)
    {
        base.RunEndAction(state);
        Dispose();
    }



}
