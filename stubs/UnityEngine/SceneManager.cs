// Stand-in for UnityEngine.SceneManagement (Scene, SceneManager, LoadSceneMode). Scenes can't be read here: loading
// a scene (on a later frame) makes a new empty scene of that name; Single first destroys every root object not kept
// by DontDestroyOnLoad, Additive adds the scene beside the open ones.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal int handle;
        internal string nameField;
        public string name { get { return nameField; } }
        public bool Equals(Scene other) { return handle == other.handle; }
        public override bool Equals(object other) { return other is Scene s && Equals(s); }
        public override int GetHashCode() { return handle; }
        public static bool operator ==(Scene a, Scene b) { return a.handle == b.handle; }
        public static bool operator !=(Scene a, Scene b) { return a.handle != b.handle; }
    }

    public static class SceneManager
    {
        internal static readonly List<Scene> scenes = new List<Scene>();
        static int nextHandle;
        static Scene active;
        internal static Scene dontDestroyScene = new Scene { handle = -1, nameField = "DontDestroyOnLoad" };
        internal static Scene activeSceneInternal { get { return active; } }

        internal static void Reset()
        {
            scenes.Clear();
            active = New("main");
            scenes.Add(active);
        }
        static Scene New(string name) { return new Scene { handle = ++nextHandle, nameField = name }; }

        public static int sceneCount { get { return scenes.Count; } }
        public static Scene GetSceneAt(int index) { return scenes[index]; }

        static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                EngineLoop.DestroyRoots(s => s != dontDestroyScene);
                scenes.Clear();
            }
            Scene n = New(name);
            scenes.Add(n);
            if (mode == LoadSceneMode.Single) active = n;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            // Every name loads here, unlike Unity, which logs an error and returns null for a
            // scene that is not in the build settings.
            return new AsyncOperation(() => Load(sceneName, mode));
        }

        internal static void Unload(string sceneName)
        {
            int i = scenes.FindIndex(s => s.name == sceneName);
            if (i < 0 || scenes.Count < 2) return;
            Scene scene = scenes[i];
            new AsyncOperation(() =>
            {
                EngineLoop.DestroyRoots(s => s == scene);
                scenes.Remove(scene);
                if (active == scene) active = scenes[0];
            });
        }
    }
}
