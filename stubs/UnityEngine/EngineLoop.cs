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
        static readonly List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static float fixedStep;
        static bool configured;
        static double lastFrameReal = -1;
        internal static double time, unscaledTime;

        public static bool IsQuit { get; private set; }

        /// <summary>Resets the world and sets the data folder, the network state and the fixed step (0 = real time).</summary>
        public static void Configure(string dataPath, NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork, float fixedStep = 0f)
        {
            configured = true;
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parentField == null) Guard(() => DestroyGameObject(go));
            objects.Clear(); coroutines.Clear(); pendingDestroy.Clear(); pendingOps.Clear();
            while (posted.TryDequeue(out _)) { }
            EngineLoop.fixedStep = fixedStep;
            IsQuit = false;
            time = unscaledTime = 0; lastFrameReal = -1;
            Time.Reset();
            dataPath = Path.GetFullPath(dataPath);
            Directory.CreateDirectory(dataPath);
            Application.Configure(dataPath, reachability);
            PlayerPrefs.Load(Path.Combine(dataPath, "playerprefs.txt"));
            SceneManager.Reset();
        }

        /// <summary>Runs one frame; waits for its real-time slot unless a fixed step is set.</summary>
        public static void Frame()
        {
            if (!configured) Configure(Path.Combine(Path.GetTempPath(), "unity-standin"));
            double dt;
            if (fixedStep > 0) dt = fixedStep;
            else
            {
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
            Time.unscaledDeltaTime = (float)dt;
            Time.deltaTime = (float)(dt * Time.timeScale);
            unscaledTime += dt;
            time += dt * Time.timeScale;
            Time.time = (float)time;
            Time.unscaledTime = (float)unscaledTime;

            while (posted.TryDequeue(out Action a)) Guard(a);
            foreach (AsyncOperation op in pendingOps.ToArray())
            {
                if (!op.ReadyToFinish()) continue;
                pendingOps.Remove(op);
                Guard(op.Finish);
            }
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awoken && b.enabledField && !b.destroyed && b.go.activeInHierarchy)
                {
                    b.started = true;
                    object r = Message(b, "Start");
                    if (r is IEnumerator e) StartCoroutine(b, e, "Start");
                }
            Phase("FixedUpdate");
            RunCoroutines(Wait.Fixed);
            Phase("Update");
            RunCoroutines(Wait.Normal);
            Phase("LateUpdate");
            RunCoroutines(Wait.EndOfFrame);
            foreach (var kv in pendingDestroy.ToArray())
                if (kv.Value <= time + 1e-6)
                {
                    pendingDestroy.Remove(kv);
                    if (!kv.Key.destroyed) Guard(kv.Key.DestroyNow);
                }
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

        /// <summary>Sends OnApplicationFocus(!paused) and OnApplicationPause(paused) to the live behaviours, as a device would.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour b in Behaviours()) if (b.go.activeInHierarchy) Message(b, "OnApplicationFocus", !paused);
            foreach (MonoBehaviour b in Behaviours()) if (b.go.activeInHierarchy) Message(b, "OnApplicationPause", paused);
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
        static List<GameObject> Roots(Scene s)
        {
            return objects.FindAll(g => !g.destroyed && !g.IsAsset && g.transform.parentField == null && g.sceneField == s);
        }
        internal static GameObject[] RootsOf(Scene s) { return Roots(s).ToArray(); }
        internal static int RootIndex(GameObject go) { return Roots(go.sceneField).IndexOf(go); }
        internal static void SetRootIndex(GameObject go, int index)
        {
            List<GameObject> roots = Roots(go.sceneField);
            roots.Remove(go);
            objects.Remove(go);
            if (index >= roots.Count) objects.Add(go);
            else objects.Insert(objects.IndexOf(roots[Math.Max(0, index)]), go);
        }
        internal static void DestroyRoots(Predicate<Scene> which)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && !go.IsAsset && go.transform.parentField == null && which(go.sceneField)) Guard(() => DestroyGameObject(go));
        }

        internal static Component Create(Type type)
        {
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) throw new ArgumentException("Cannot add a component of type " + type);
            return (Component)Activator.CreateInstance(type, true);
        }

        internal static void ScheduleDestroy(Object obj, double at)
        {
            foreach (var kv in pendingDestroy) if (ReferenceEquals(kv.Key, obj)) return;
            pendingDestroy.Add(new KeyValuePair<Object, double>(obj, at));
        }

        static void Subtree(Transform t, List<Transform> into)
        {
            into.Add(t);
            foreach (Transform c in t.children) Subtree(c, into);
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
            var all = new List<Transform>();
            Subtree(root.transform, all);
            foreach (Transform t in all)
                if (t.gameObject.activeInHierarchy)
                    foreach (Component c in t.gameObject.components.ToArray()) AwakeComponent(c);
        }

        // Applies a change (SetActive, SetParent) and sends OnEnable/OnDisable (Awake the first time) where activeInHierarchy changed.
        internal static void ChangeActive(GameObject go, Action change)
        {
            var all = new List<Transform>();
            Subtree(go.transform, all);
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
            var all = new List<Transform>();
            Subtree(go.transform, all);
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
        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            lock (methods)
            {
                if (methods.TryGetValue(key, out MethodInfo found)) return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition) { found = m; break; }
                    if (found != null) break;
                }
                methods[key] = found;
                return found;
            }
        }

        // Calls the message `name` on a behaviour (with one argument if given and taken); returns what it returned.
        internal static object Message(Component c, string name, object arg = null)
        {
            MethodInfo m = arg != null ? FindMethod(c.GetType(), name, 1) : null;
            object[] args = null;
            if (m != null) args = new[] { arg };
            else m = FindMethod(c.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(c, args); }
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
        internal enum Wait { Normal, Fixed, EndOfFrame }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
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
            else if (y is IEnumerator inner && !(y is CustomYieldInstruction)) y = StartCoroutine(c.owner, inner, null);
            c.wait = y;
        }

        static bool Ready(Coroutine c, Wait phase)
        {
            object w = c.wait;
            if (phase == Wait.EndOfFrame) return w is WaitForEndOfFrame;
            if (c.lastFrame >= Time.frameCount) return false;
            if (phase == Wait.Fixed) return w is WaitForFixedUpdate;
            if (w is WaitForEndOfFrame || w is WaitForFixedUpdate) return false;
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

        // ---- async operations finish at the start of a later frame
        internal static void AddOperation(AsyncOperation op) { pendingOps.Add(op); }
    }
}
