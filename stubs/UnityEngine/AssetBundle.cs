// Stand-in for UnityEngine.AssetBundle, Resources and their requests. Unity's asset formats can't be read here:
// a bundle file that exists loads and gives blank placeholder assets of the asked type, named after the asset
// (an untyped load gives a Texture2D when the bundle's bytes are a PNG/JPEG, else a prefab GameObject); a missing
// file gives null. Resources.Load of any path gives a placeholder. A placeholder GameObject is "lenient".
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();
        byte[] data;
        string path;

        byte[] Data
        {
            get
            {
                if (data == null && path != null) try { data = File.ReadAllBytes(path); } catch { data = new byte[0]; }
                return data ?? new byte[0];
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle { path = path, name = Path.GetFileName(path) };
        }
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null || binary.Length == 0) { Debug.LogError("Failed to decompress data for the AssetBundle 'Memory'."); return null; }
            return new AssetBundle { data = binary, name = "Memory" };
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            var r = new AssetBundleCreateRequest();
            r.work = () => r.assetBundle = LoadFromFile(path);
            return r;
        }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            var r = new AssetBundleCreateRequest();
            r.work = () => r.assetBundle = LoadFromMemory(binary);
            return r;
        }

        Object Load(string assetName, Type type)
        {
            if (destroyed) return null;
            if (type == null)
            {
                byte[] d = Data;
                type = Texture2D.IsImage(d) ? typeof(Texture2D) : typeof(GameObject);
            }
            Object o = Placeholders.Make(type, string.IsNullOrEmpty(assetName) ? name : AssetName(assetName), Data);
            if (o != null) assets.Add(o);
            return o;
        }
        // "Assets/ui/panel.prefab" names the asset "panel".
        static string AssetName(string path)
        {
            string n = Path.GetFileName(path), ext = Path.GetExtension(n).ToLowerInvariant();
            return Array.IndexOf(new[] { ".prefab", ".png", ".jpg", ".jpeg", ".mat", ".asset", ".unity", ".txt", ".bytes", ".json", ".controller", ".anim", ".shader", ".mp3", ".wav", ".ogg" }, ext) >= 0
                ? Path.GetFileNameWithoutExtension(n) : n;
        }
        public Object LoadAsset(string name) { return Load(name, null); }
        public Object LoadAsset(string name, Type type) { return Load(name, type); }
        public T LoadAsset<T>(string name) where T : Object { return (T)Load(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name) { return Request(() => new[] { Load(name, null) }); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return Request(() => new[] { Load(name, typeof(T)) }); }
        public Object[] LoadAllAssets() { return new[] { Load(null, null) }; }
        public AssetBundleRequest LoadAllAssetsAsync() { return Request(LoadAllAssets); }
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

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest() : base(null) { }
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        // The app's built-in resources exist in a real build: any path gives a placeholder (a prefab for an untyped load).
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            return Placeholders.Make(systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance, Path.GetFileName(path), null);
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest();
            r.work = () => r.asset = Load(path, type);
            return r;
        }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(null); }
    }

    static class Placeholders
    {
        // A blank asset of the type asked for, named `name`; a GameObject (or a component of one) is a lenient prefab.
        internal static Object Make(Type type, string name, byte[] data)
        {
            Object o;
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name, false) { asset = true, lenient = true };
                if (type == typeof(GameObject)) return go;
                return go.GetComponent(type);
            }
            if (type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(Sprite))
            {
                var t = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                if (Texture2D.IsImage(data)) t.LoadImage(data);
                t.name = name;
                o = type == typeof(Sprite) ? Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f)) : (Object)t;
            }
            else if (type == typeof(Material)) o = new Material(Shader.Find("Standard"));
            else if (type == typeof(TextAsset)) o = new TextAsset("");
            else if (type == typeof(AudioClip)) o = AudioClip.Create(name, 0, 1, 44100, false);
            else if (type == typeof(RenderTexture)) o = new RenderTexture(2, 2, 0);
            else if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract) o = ScriptableObject.CreateInstance(type);
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null) o = (Object)Activator.CreateInstance(type);
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract) o = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            else return null;
            o.name = name;
            return o;
        }
    }
}
