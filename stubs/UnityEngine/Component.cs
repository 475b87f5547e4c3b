// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: components live on a GameObject; Behaviour.enabled
// toggles OnEnable/OnDisable; MonoBehaviour runs coroutines (driven by EngineLoop).
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;

        public GameObject gameObject { get { return go; } internal set { go = value; } }
        /// <summary>
        /// Null when the component has no GameObject, whereas in Unity every live component is
        /// attached to one.
        /// </summary>
        public Transform transform { get { return go?.transform; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }

        internal override void DestroyNow() { EngineLoop.DestroyComponent(this); }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (go != null && awoken && !destroyed && go.activeInHierarchy)
                    EngineLoop.Message(this, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return enabledField && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName)
        {
            var m = EngineLoop.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("StartCoroutine: " + GetType().Name + " has no method " + methodName + "()"); return null; }
            return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, null));
        }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.routine == routine); }
        public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, c => c == routine); }

        public static void print(object message) { Debug.Log(message); }
    }
}
