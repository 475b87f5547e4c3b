// Stand-in for UnityEngine.AssetBundle, Resources and their requests. Unity's asset formats can't be read here:
// a bundle file that exists loads and gives blank placeholder assets named after the asset: an untyped load gives
// a Texture2D when the bundle's bytes are a PNG/JPEG, else a prefab GameObject; a typed load a new object of that
// type. A missing file gives null. Resources.Load of any path gives a placeholder prefab. A placeholder GameObject
// is "lenient".
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();
        byte[] data;

        public static AssetBundle LoadFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("AssetBundle.LoadFromFile: no file at " + path);
                return null;
            }
            return new AssetBundle { data = File.ReadAllBytes(path), name = Path.GetFileName(path) };
        }
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null || binary.Length == 0) { Debug.LogError("AssetBundle.LoadFromMemory: no bytes"); return null; }
            return new AssetBundle { data = binary, name = "Memory" };
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            var r = new AssetBundleCreateRequest();
            r.work = () => r.assetBundle = LoadFromFile(path);
            return r;
        }

        Object Load(string assetName, Type type)
        {
            if (destroyed) return null;
            if (type == null) type = Texture2D.IsImage(data) ? typeof(Texture2D) : typeof(GameObject);
            Object o = Placeholders.Make(type, string.IsNullOrEmpty(assetName) ? name : assetName, data);
            assets.Add(o);
            return o;
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return Request(() => new[] { Load(name, null) }); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() { return Request(() => new[] { Load(null, typeof(T)) }); }

        AssetBundleRequest Request(Func<Object[]> load)
        {
            var r = new AssetBundleRequest();
            r.work = () => r.allAssets = load();
            return r;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in assets) if (o) DestroyImmediate(o, true);
            assets.Clear();
            destroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest() : base(null) { }
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest() : base(null) { }
        public Object asset { get { return allAssets != null && allAssets.Length > 0 ? allAssets[0] : null; } }
        public Object[] allAssets { get; internal set; }
    }

    public static class Resources
    {
        // The app's built-in resources exist in a real build: any path gives a placeholder prefab.
        public static Object Load(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            return Placeholders.Make(typeof(GameObject), Path.GetFileName(path), null);
        }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(null); }
    }

    static class Placeholders
    {
        // A blank asset of the type asked for, named `name`: a lenient prefab GameObject, a Texture2D decoded from the
        // image bytes, or a new object of the type (the app asks bundles for shaders and shader variant collections).
        internal static Object Make(Type type, string name, byte[] data)
        {
            if (type == typeof(GameObject)) return new GameObject(name, false) { asset = true, lenient = true };
            Object o;
            if (type == typeof(Texture2D))
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(data);
                o = t;
            }
            else o = (Object)Activator.CreateInstance(type);
            o.name = name;
            return o;
        }
    }
}
