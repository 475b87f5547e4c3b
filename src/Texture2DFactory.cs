/*
 * Texture factory that builds raw-named textures itself from cached bytes and leaves every other
 * name to RawFactory's MakeInstance. For a raw name it decodes the bytes, stores the texture with
 * a zero reference count, reports success through end, and then removes the name from CacheAssets.
 */
using System.Collections;
using UnityEngine;
using Assets.Scripts.Common.Manager.Asset;

public sealed class Texture2DFactory : RawFactory<Texture2D>
{
    protected override IEnumerator MakeInstance(string abName, int initNum, BoolStringDelegate end)
    {
        if (abName.IsRawABName() == true)
        {

            byte[] assetBytes = Singleton<CacheBytes>.Instance.Get(abName);
            // With no cached bytes, it reports failure under the same name and stops.
            if (assetBytes == null)
            {
                Debug.LogError("RawFactory->MakeRawImageInstance:nil " + abName);
                if (end != null)
                {
                    end(false, abName);
                }
                yield break;
            }
            Texture2D cachedInstance = null;
            if (Application.platform == RuntimePlatform.Android)
            {
                if (abName.Contains(".png"))
                {
                    // Names containing .png get a format with alpha and all others get RGB24; the
                    // 2x2 size is a placeholder that LoadImage replaces with the decoded size.
                    cachedInstance = new Texture2D(2, 2, TextureFormat.ARGB32, false);
                }
                else
                {
                    cachedInstance = new Texture2D(2, 2, TextureFormat.RGB24, false);
                }
            }
            else
            {
                if (abName.Contains(".png"))
                {
                    cachedInstance = new Texture2D(2, 2, TextureFormat.ARGB32, false);
                }
                else
                {
                    cachedInstance = new Texture2D(2, 2, TextureFormat.RGB24, false);
                }
            }
            cachedInstance.LoadImage(assetBytes);
            // The texture is registered with count 0 before end runs, so the callback can already
            // find it in CachedInstances.
            InstanceReferenceCounter[abName] = 0;
            CachedInstances[abName] = cachedInstance;
            if (end != null)
            {
                end(true, abName);
            }
            Singleton<CacheAssets>.Instance.Remove(abName, false);
            yield break;
        }
        yield return base.MakeInstance(abName, initNum, end);
    }
}
