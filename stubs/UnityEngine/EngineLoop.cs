// Stand-in only (not Unity API): the engine's main loop. Holds the world (every GameObject in a scene), runs the
// frames (posted actions, Start, FixedUpdate, Update, coroutines, LateUpdate, end-of-frame coroutines,
// destroyed objects removed), sends the messages found by name with reflection, and keeps the time.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static float fixedStep;
        static double lastFrameReal = -1;
        static double time;

        public static bool IsQuit { get; private set; }

        /// <summary>Resets the world and sets the data folder, the network state, the fixed step (0 = real time) and the
        /// camera's image (null = no camera).</summary>
        public static void Configure(string dataPath, NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork, float fixedStep = 0f,
            string cameraImage = null)
        {
            DestroyRoots(s => true);
            objects.Clear(); coroutines.Clear(); pendingDestroy.Clear(); pendingOps.Clear();
            while (posted.TryDequeue(out _)) { }
            EngineLoop.fixedStep = fixedStep;
            IsQuit = false;
            time = 0; lastFrameReal = -1;
            Time.Reset();
            dataPath = Path.GetFullPath(dataPath);
            Directory.CreateDirectory(dataPath);
            Application.Configure(dataPath, reachability);
            PlayerPrefs.Load(Path.Combine(dataPath, "playerprefs.txt"));
            SceneManager.Reset();
            WebCamTexture.UseImage(cameraImage);
        }

        /// <summary>Runs one frame; waits for its real-time slot unless a fixed step is set.</summary>
        public static void Frame()
        {
            double dt;
            if (fixedStep > 0) dt = fixedStep;
            else
            {
                // Unity's default targetFrameRate of -1 leaves the rate to the platform; here any
                // value not above zero paces frames at 30 per second.
                int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
                double now = clock.Elapsed.TotalSeconds;
                if (lastFrameReal >= 0)
                {
                    double wait = lastFrameReal + 1.0 / fps - now;
                    if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
                    now = clock.Elapsed.TotalSeconds;
                    dt = Math.Min(now - lastFrameReal, 1.0 / 3);
                }
                else dt = 1.0 / fps;
                lastFrameReal = now;
            }
            Time.frameCount++;
            Time.deltaTime = (float)dt;
            time += dt;
            Time.time = (float)time;

            while (posted.TryDequeue(out Action a)) Guard(a);
            AsyncOperation[] ops = pendingOps.ToArray();
            pendingOps.Clear();
            foreach (AsyncOperation op in ops) Guard(op.Finish);
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awoken && b.enabledField && !b.destroyed && b.go.activeInHierarchy)
                {
                    b.started = true;
                    object r = Message(b, "Start");
                    if (r is IEnumerator e) StartCoroutine(b, e);
                }
            // Unity runs FixedUpdate zero or more times a frame on its own fixed timestep, reading
            // Time.fixedDeltaTime there; here it runs exactly once per frame, just before Update,
            // while Time.deltaTime still holds this frame's step.
            Phase("FixedUpdate");
            Phase("Update");
            RunCoroutines(Wait.Normal);
            Phase("LateUpdate");
            RunCoroutines(Wait.EndOfFrame);
            // Destroy calls made while these are destroyed wait for the next frame.
            Object[] doomed = pendingDestroy.ToArray();
            pendingDestroy.Clear();
            foreach (Object o in doomed)
                if (!o.destroyed) Guard(o.DestroyNow);
            objects.RemoveAll(g => g.destroyed);
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Runs frames until Application.Quit, the seconds of game time have passed, or until() is true (then returns true).</summary>
        public static bool Run(float seconds = -1, Func<bool> until = null)
        {
            double start = time;
            while (true)
            {
                if (IsQuit) return false;
                if (until != null && until()) return true;
                if (seconds >= 0 && time - start >= seconds - 1e-6) return false;
                Frame();
            }
        }

        /// <summary>Thread-safe: the action runs on the main thread at the start of the next frame.</summary>
        public static void Post(Action action) { posted.Enqueue(action); }

        /// <summary>Sends the message `name` with its one bool (OnApplicationPause, OnApplicationFocus) to each active and enabled behaviour that has it.</summary>
        public static void Send(string name, bool value)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.awoken && b.enabledField && !b.destroyed && b.go.activeInHierarchy) Message(b, name, value);
        }

        internal static void Quit()
        {
            if (IsQuit) return;
            foreach (MonoBehaviour b in Behaviours()) if (b.awoken) Message(b, "OnApplicationQuit");
            PlayerPrefs.Save();
            IsQuit = true;
        }

        // ---- the world
        internal static void Register(GameObject go) { objects.Add(go); }
        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && !go.IsAsset) yield return go;
        }
        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in AllObjects())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b && !b.destroyed) list.Add(b);
            return list;
        }
        static bool IsRoot(GameObject g) { return !g.destroyed && !g.IsAsset && g.transform.parentField == null; }
        static List<GameObject> Roots(Scene s) { return objects.FindAll(g => IsRoot(g) && g.sceneField == s); }
        internal static int RootIndex(GameObject go) { return Roots(go.sceneField).IndexOf(go); }
        internal static void SetRootIndex(GameObject go, int index)
        {
            List<GameObject> roots = Roots(go.sceneField);
            roots.Remove(go);
            objects.Remove(go);
            if (index >= roots.Count) objects.Add(go);
            else objects.Insert(objects.IndexOf(roots[Math.Max(0, index)]), go);
        }
        // An object taken out of its parent becomes the last root.
        internal static void MoveToEnd(GameObject go) { objects.Remove(go); objects.Add(go); }
        internal static void DestroyRoots(Predicate<Scene> which)
        {
            foreach (GameObject go in objects.ToArray())
                if (IsRoot(go) && which(go.sceneField)) Guard(() => DestroyGameObject(go));
        }

        internal static Component Create(Type type)
        {
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) throw new ArgumentException("AddComponent: " + type + " is not a concrete component type");
            return (Component)Activator.CreateInstance(type, true);
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (!pendingDestroy.Exists(o => ReferenceEquals(o, obj))) pendingDestroy.Add(obj);
        }

        // The transform and all below it, parents before children.
        static List<Transform> Subtree(Transform t)
        {
            var list = new List<Transform> { t };
            foreach (Transform c in t.children) list.AddRange(Subtree(c));
            return list;
        }

        // Awake and OnEnable for each component of an active object not yet awoken.
        internal static void AwakeComponent(Component c)
        {
            if (c.awoken || c.destroyed || c.go.IsAsset) return;
            c.awoken = true;
            if (!(c is MonoBehaviour b)) return;
            Message(b, "Awake");
            if (b.enabledField && !b.destroyed && b.go.activeInHierarchy) Message(b, "OnEnable");
        }
        internal static void AwakeTree(GameObject root)
        {
            if (root.IsAsset) return;
            foreach (Transform t in Subtree(root.transform))
                if (t.gameObject.activeInHierarchy)
                    foreach (Component c in t.gameObject.components.ToArray()) AwakeComponent(c);
        }

        // Applies a change (SetActive, SetParent) and sends OnEnable/OnDisable (Awake the first time) where activeInHierarchy changed.
        internal static void ChangeActive(GameObject go, Action change)
        {
            List<Transform> all = Subtree(go.transform);
            var before = all.ConvertAll(t => t.gameObject.activeInHierarchy);
            change();
            if (go.IsAsset) return;
            for (int i = 0; i < all.Count; i++)
            {
                GameObject g = all[i].gameObject;
                bool now = g.activeInHierarchy;
                if (now == before[i] || g.destroyed) continue;
                foreach (Component c in g.components.ToArray())
                {
                    if (now)
                    {
                        if (!c.awoken) AwakeComponent(c);
                        else if (c is MonoBehaviour b && b.enabledField) Message(b, "OnEnable");
                    }
                    else if (c is MonoBehaviour b)
                    {
                        if (b.awoken && b.enabledField) Message(b, "OnDisable");
                        StopCoroutines(b, x => true);
                    }
                }
            }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.destroyed) return;
            List<Transform> all = Subtree(go.transform);
            var active = all.ConvertAll(t => t.gameObject.activeInHierarchy);
            for (int i = 0; i < all.Count; i++)
                if (active[i])
                    foreach (Component c in all[i].gameObject.components.ToArray())
                        if (c is MonoBehaviour b && b.awoken && b.enabledField && !b.destroyed) Message(b, "OnDisable");
            foreach (Transform t in all)
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is MonoBehaviour b && b.awoken && !b.destroyed) Message(b, "OnDestroy");
            if (go.transform.parentField != null) go.transform.parentField.children.Remove(go.transform);
            foreach (Transform t in all)
            {
                t.gameObject.destroyed = true;
                foreach (Component c in t.gameObject.components)
                {
                    c.destroyed = true;
                    if (c is MonoBehaviour b) StopCoroutines(b, x => true);
                }
            }
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.destroyed || c is Transform) return;
            if (c is MonoBehaviour b)
            {
                if (b.awoken && b.enabledField && b.go.activeInHierarchy) Message(b, "OnDisable");
                if (b.awoken) Message(b, "OnDestroy");
                StopCoroutines(b, x => true);
            }
            c.destroyed = true;
            c.go?.components.Remove(c);
        }

        // ---- messages
        // The method `name` taking no arguments (or one of type arg), whatever its access, through the type's base chain.
        internal static MethodInfo FindMethod(Type type, string name, Type arg = null)
        {
            var key = (type, name, arg);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == (arg == null ? 0 : 1) && (arg == null || m.GetParameters()[0].ParameterType == arg)
                        && !m.IsGenericMethodDefinition) { found = m; break; }
                if (found != null) break;
            }
            methods[key] = found;
            return found;
        }

        // Calls the message `name` on a behaviour, with its one argument if given; returns what it returned.
        internal static object Message(Component c, string name, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), name, args.Length > 0 ? args[0].GetType() : null);
            if (m == null) return null;
            try { return m.Invoke(c, args.Length > 0 ? args : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        static void Phase(string name)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabledField && !b.destroyed && b.go.activeInHierarchy) Message(b, name);
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // ---- coroutines
        internal enum Wait { Normal, EndOfFrame }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("StartCoroutine: no routine given");
            if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy)
            {
                Debug.LogError("StartCoroutine on '" + owner.name + "': the object is inactive or destroyed, the routine does not run");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.lastFrame = Time.frameCount;
            c.wait = null;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || c.done)
            {
                c.done = true;
                // a coroutine waiting for this one goes on at once
                foreach (Coroutine w in coroutines.ToArray())
                    if (w.wait == (object)c && !w.done) Step(w);
                return;
            }
            object y = c.routine.Current;
            if (y is WaitForSeconds ws) c.until = time + ws.seconds;
            else if (y is IEnumerator inner) y = StartCoroutine(c.owner, inner);
            c.wait = y;
        }

        static bool Ready(Coroutine c, Wait phase)
        {
            object w = c.wait;
            if (phase == Wait.EndOfFrame) return w is WaitForEndOfFrame;
            if (c.lastFrame >= Time.frameCount || w is WaitForEndOfFrame) return false;
            if (w is WaitForSeconds) return time + 1e-6 >= c.until;
            if (w is Coroutine inner) return inner.done;
            if (w is AsyncOperation op) return op.isDone;
            if (w is CustomYieldInstruction cy) return !cy.keepWaiting;
            return true;
        }

        static void RunCoroutines(Wait phase)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && Ready(c, phase)) Step(c);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)owner && which(c)) c.done = true;
        }

        // ---- async operations finish at the next run of the frame's operations, right after the posted actions
        // (one made by a posted action finishes in that same frame)
        internal static void AddOperation(AsyncOperation op) { pendingOps.Add(op); }
    }
}
