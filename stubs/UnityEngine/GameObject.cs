// Stand-in for UnityEngine.GameObject: a named node of the scene tree holding components; SetActive with
// OnEnable/OnDisable, GetComponent/AddComponent, Find. A "lenient" object (a placeholder prefab from a bundle or
// Resources, its copies and the children it creates) gives a new component for a missing GetComponent.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool lenient, asset;
        internal Scene sceneField;

        public GameObject() : this("GameObject") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            var t = rect ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            sceneField = SceneManager.activeSceneInternal;
            EngineLoop.Register(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public Scene scene { get { return transform.root.gameObject.sceneField; } }
        internal bool IsAsset { get { return transform.root.gameObject.asset; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentField)
                    if (!t.gameObject.activeSelfField) return false;
                return !destroyed;
            }
        }
        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            EngineLoop.ChangeActive(this, () => activeSelfField = value);
        }

        // Adds the component (and the ones its RequireComponent names); Awake and OnEnable at once if the object is active.
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            if (type == typeof(RectTransform)) return MakeRect();
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponentStrict(r.type) == null) AddComponent(r.type);
            Component c = EngineLoop.Create(type);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) EngineLoop.AwakeComponent(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal RectTransform MakeRect()
        {
            if (transform is RectTransform rt) return rt;
            Transform old = transform;
            rt = new RectTransform();
            rt.gameObject = this;
            rt.TakeOver(old);
            components[0] = rt;
            return rt;
        }

        internal Component GetComponentStrict(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public Component GetComponent(Type type)
        {
            Component c = GetComponentStrict(type);
            // Unity's GetComponent returns null when no component matches; here a lenient object
            // that is not destroyed instead gets a new component added, or its transform turned
            // into a RectTransform, and returns that.
            if (c == null && lenient && !destroyed)
            {
                if (type == typeof(RectTransform)) return MakeRect();
                if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            }
            return c;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component[] GetComponents(Type type) { return components.FindAll(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

        void Walk(Transform t, List<Component> into, Type type)
        {
            if (!t.gameObject.activeInHierarchy) return;
            into.AddRange(t.gameObject.GetComponents(type));
            foreach (Transform c in t.children) Walk(c, into, type);
        }
        // The first component of the type on this object or an active object below it, searched depth first.
        public Component GetComponentInChildren(Type type)
        {
            var list = new List<Component>();
            Walk(transform, list, type);
            return list.Count > 0 ? list[0] : null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }

        // "a/b/c" finds a root named a (or, without a leading '/', any object named a) and its descendants b/c.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in EngineLoop.AllObjects())
            {
                if (go.name != first || !go.activeInHierarchy || (rooted && go.transform.parentField != null)) continue;
                if (slash < 0) return go;
                Transform t = go.transform.Find(path.Substring(slash + 1), false);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        internal override void DestroyNow() { EngineLoop.DestroyGameObject(this); }
    }
}
