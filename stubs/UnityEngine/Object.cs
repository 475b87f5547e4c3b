// Stand-in for UnityEngine.Object: the base of every engine object, with Unity's "destroyed equals null"
// comparison, Destroy / DestroyImmediate / Instantiate / DontDestroyOnLoad / FindObjectOfType.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal bool destroyed;
        int id = System.Threading.Interlocked.Increment(ref nextId);
        string _name = "";

        public virtual string name { get { return _name; } set { _name = value ?? ""; } }
        public int GetInstanceID() { return id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return id; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        /// <summary>The object goes at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            EngineLoop.ScheduleDestroy(obj);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }
        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            // The whole root's tree moves to the kept scene even when target sits under a parent,
            // unlike Unity, which only accepts root objects and otherwise logs a warning and keeps
            // nothing.
            go.transform.root.gameObject.sceneField = SceneManagement.SceneManager.dontDestroyScene;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (GameObject go in EngineLoop.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled)) list.Add(c);
            }
            return list.ToArray();
        }

        // ---- Instantiate: a copy of a GameObject's tree with its components' saved fields (public or [SerializeField]);
        // references to objects inside the tree point at their copies.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var src = original as GameObject;
            // Only a GameObject can be cloned here, unlike Unity, which also clones a component by
            // copying its GameObject and returns the copied component.
            if (IsNull(src)) throw new ArgumentException("Instantiate takes a GameObject; got " + (IsNull(original) ? "null" : original.GetType().Name));
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(src, map);
            root.name = src.name + "(Clone)";
            foreach (var kv in map)
                if (kv.Key is Component c) CopyFields(c, (Component)kv.Value, map);
            root.transform.position = position;
            root.transform.rotation = rotation;
            EngineLoop.AwakeTree(root);
            return (T)(Object)root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform);
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyLocal(src.transform);
            go.activeSelfField = src.activeSelfField;
            go.lenient = src.lenient;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component copy = EngineLoop.Create(c.GetType());
                copy.gameObject = go;
                if (c is Behaviour b) ((Behaviour)copy).enabledField = b.enabledField;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.parentField = go.transform;
                go.transform.children.Add(cc.transform);
            }
            return go;
        }

        // Plain values and object references are copied (a reference into the tree is pointed at the copy); fields of
        // other reference types (events, lists, arrays) keep what the new component made itself.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(Transform) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false) || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    object v = f.GetValue(src);
                    // Unity also copies serialized arrays, lists and serializable class fields
                    // into the clone; this stub does not.
                    if (v is Object o) f.SetValue(dst, map.TryGetValue(o, out Object m) ? m : o);
                    else if (v == null || v is string || v.GetType().IsValueType) f.SetValue(dst, v);
                }
        }
    }
}
