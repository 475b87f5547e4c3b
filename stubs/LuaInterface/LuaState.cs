// Stand-in for tolua#'s LuaState (one Lua VM per picture book), over KeraLua's Lua 5.4: the state, its
// folders of Lua files, the registration API the generated wraps and LuaBinder call, and the object table
// that maps C# objects to Lua userdata and back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Runs one Lua 5.4 VM through KeraLua. The constructor runs LuaScripts.Core, keeps its helper
    /// functions as registry references, and registers class tables for object, Enum, Array and
    /// EventObject. BeginModule, BeginClass, RegFunction and RegVar then fill per-Type class tables
    /// on the Lua stack, linked by '.base'. A C# object goes to Lua as an 8-byte userdata holding
    /// Magic and a slot in objects. Reference types and enums reuse their live userdata through
    /// backMap and the weak ubox table, and Gc frees the slot again. Calls from C# pass through
    /// Call, which turns a Lua error into a LuaException. Lua waits need InstallCoroutines to have
    /// run first.
    /// </summary>
    public class LuaState : IDisposable
    {
        /// <summary>The main thread of the state.</summary>
        public IntPtr L;

        internal Lua lua;

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        // Registry references of the Lua helpers made by LuaScripts.Core.
        int refWrap, refNewClass, refSetClass, refTraceback, refGetPath, refCallGlobal, refSetPath, refPGet, refPSet;
        internal int refUbox;
        internal readonly int[] refValueTypes = new int[6];
        int refResume = -1;

        // Delegates handed to native code live as long as the state.
        readonly List<Delegate> keep = new List<Delegate>();

        // The object table: userdata hold an index into `objects`.
        internal const int Magic = 0x746f6c75;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> backMap = new Dictionary<object, int>(new ObjectComparer());

        // Class tables by Type (registered ones and the placeholders of their bases).
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly HashSet<Type> registered = new HashSet<Type>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();

        readonly List<string> searchPaths = new List<string>();
        readonly List<LuaBaseRef> delayed = new List<LuaBaseRef>();
        int moduleDepth;
        bool implicitModule;

        internal MonoBehaviour coroutineHost;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            states[L] = this;

            if (lua.LoadString(LuaScripts.Core, "=tolua") != LuaStatus.OK)
            {
                throw new LuaException(lua.ToString(-1, false));
            }
            lua.PushLightUserData(LuaDLL.ErrorTag);
            lua.NewTable();
            PushRaw(Gc);
            lua.SetField(-2, "gc");
            PushRaw(Safe(ToStringCallback));
            lua.SetField(-2, "tostring");
            if (lua.PCall(2, 1, 0) != LuaStatus.OK)
            {
                throw new LuaException(lua.ToString(-1, false));
            }
            refWrap = RefField("wrap");
            refNewClass = RefField("newclass");
            refSetClass = RefField("setclass");
            refTraceback = RefField("traceback");
            refGetPath = RefField("getpath");
            refCallGlobal = RefField("callglobal");
            refSetPath = RefField("setpath");
            refPGet = RefField("pget");
            refPSet = RefField("pset");
            refUbox = RefField("ubox");
            lua.GetField(-1, "vtypes");
            for (int i = 1; i <= 5; i++)
            {
                lua.RawGetInteger(-1, i);
                refValueTypes[i] = lua.Ref(LuaRegistry.Index);
            }
            lua.SetTop(0);

            // The runtime's own classes: every object finds at least System.Object's table.
            RegisterInternal(typeof(object), null);
            RegisterInternal(typeof(Enum), typeof(object));
            PushWrapped(EnumToInt);
            RawSetField("ToInt");
            lua.Pop(1);
            RegisterInternal(typeof(Array), typeof(object));
            PushWrapped(ArrayIndex);
            RawSetField("__index");
            PushWrapped(ArrayNewIndex);
            RawSetField("__newindex");
            PushWrapped(ArrayLength);
            RawSetField("__len");
            lua.Pop(1);
            RegisterInternal(typeof(EventObject), typeof(object));
            PushWrapped(EventAdd);
            RawSetField("__add");
            PushWrapped(EventSub);
            RawSetField("__sub");
            lua.Pop(1);
        }

        /// <summary>table[name] = value (the two top slots), raw; pops the value.</summary>
        void RawSetField(string name)
        {
            lua.PushString(name);
            lua.Insert(-2);
            lua.RawSet(-3);
        }

        int RefField(string name)
        {
            lua.GetField(-1, name);
            return lua.Ref(LuaRegistry.Index);
        }

        /// <summary>The LuaState a main or coroutine thread belongs to (null once disposed).</summary>
        public static LuaState Get(IntPtr ptr)
        {
            LuaState state;
            if (states.TryGetValue(ptr, out state))
            {
                return state;
            }
            Lua thread = Lua.FromIntPtr(ptr);
            if (thread == null || thread.MainThread == null)
            {
                return null;
            }
            states.TryGetValue(thread.MainThread.Handle, out state);
            return state;
        }

        /// <summary>Opens a module of tolua's native build (LuaDLL.luaopen_*), called as a Lua function: an error it reports is a LuaException.</summary>
        public void OpenLibs(LuaCSFunction open)
        {
            int top = lua.GetTop();
            PushWrapped(open);
            Call(0, top);
        }

        public void LuaSetTop(int newTop)
        {
            lua.SetTop(newTop);
        }

        /// <summary>tolua's start-up, run after the binding: print goes to Debugger.Log.</summary>
        public void Start()
        {
            int top = lua.GetTop();
            // Start here only sends print to Debugger.Log and copies the table-based value types
            // into a UnityEngine table that already exists, unlike tolua#, whose Start also opens
            // its base Lua libraries.
            lua.LoadString(LuaScripts.Start, "=start");
            PushRaw(Safe(PrintCallback));
            Call(1, top);
            lua.SetTop(top);
        }

        /// <summary>
        /// Adds a folder of this state's Lua files: DoFile("Main.lua") and require("a.b") (a/b.lua) look
        /// there, in the order the folders were added.
        /// </summary>
        public void AddSearchPath(string fullPath)
        {
            // A relative path is resolved against the current directory and accepted here, whereas
            // tolua# throws a LuaException for a path that is not rooted.
            fullPath = Path.GetFullPath(fullPath);
            if (searchPaths.Contains(fullPath))
            {
                return;
            }
            searchPaths.Add(fullPath);
            StringBuilder sb = new StringBuilder();
            foreach (string dir in searchPaths)
            {
                if (sb.Length > 0)
                {
                    sb.Append(';');
                }
                sb.Append(Path.Combine(dir, "?.lua"));
            }
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, refSetPath);
            lua.PushString(sb.ToString());
            Call(1, top);
            lua.SetTop(top);
        }

        string FindFile(string fileName)
        {
            if (Path.IsPathRooted(fileName))
            {
                return File.Exists(fileName) ? fileName : null;
            }
            foreach (string dir in searchPaths)
            {
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path))
                {
                    return path;
                }
                if (!fileName.EndsWith(".lua", StringComparison.OrdinalIgnoreCase) && File.Exists(path + ".lua"))
                {
                    return path + ".lua";
                }
            }
            return null;
        }

        /// <summary>Runs a Lua file found in the search paths; returns its results.</summary>
        public object[] DoFile(string fileName)
        {
            string path = FindFile(fileName);
            if (path == null)
            {
                throw new LuaException("cannot open " + fileName);
            }
            byte[] buffer = File.ReadAllBytes(path);
            int top = lua.GetTop();
            if (lua.LoadBuffer(buffer, "@" + fileName) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(err);
            }
            return Call(0, top);
        }

        /// <summary>A global function, or a function reached by a dotted path ("a.b.f"); null if absent.</summary>
        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            // Each call takes a new registry reference and returns a new LuaFunction that the
            // caller owns, unlike tolua#, which hands back a cached LuaFunction for a name it has
            // already looked up.
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, refGetPath);
            lua.PushString(name);
            if (lua.PCall(1, 1, 0) == LuaStatus.OK && lua.Type(-1) == LuaType.Function)
            {
                int reference = lua.Ref(LuaRegistry.Index);
                lua.SetTop(top);
                return new LuaFunction(reference, this);
            }
            lua.SetTop(top);
            if (beLogMiss)
            {
                Debugger.LogWarning("Lua function " + name + " not exists");
            }
            return null;
        }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            return lua.GarbageCollector((LuaGC)(int)what, data);
        }

        /// <summary>Disposes the reference later (next LuaLooper frame), not while it may be running.</summary>
        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null)
            {
                delayed.Add(br);
            }
        }

        internal void RunDelayedDispose()
        {
            if (delayed.Count == 0)
            {
                return;
            }
            LuaBaseRef[] list = delayed.ToArray();
            delayed.Clear();
            foreach (LuaBaseRef br in list)
            {
                br.Dispose();
            }
        }

        public void Dispose()
        {
            if (L == IntPtr.Zero)
            {
                return;
            }
            RunDelayedDispose();
            IntPtr main = L;
            lua.Close();
            states.Remove(main);
            L = IntPtr.Zero;
            lua = null;
            objects.Clear();
            freeSlots.Clear();
            backMap.Clear();
            classRefs.Clear();
            registered.Clear();
            metaCache.Clear();
            coroutineHost = null;
            keep.Clear();
        }

        internal bool IsDisposed
        {
            get { return L == IntPtr.Zero; }
        }

        // ------------------------------------------------------------------ calls from C#

        internal void PushTraceback()
        {
            lua.RawGetInteger(LuaRegistry.Index, refTraceback);
        }

        /// <summary>
        /// Calls the function below its nargs arguments (the function sits at oldTop + 1) in protected
        /// mode; returns its results and restores the stack to oldTop. A Lua error becomes a LuaException.
        /// </summary>
        internal object[] Call(int nargs, int oldTop)
        {
            PushTraceback();
            lua.Insert(oldTop + 1);
            if (lua.PCall(nargs, -1, oldTop + 1) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false) ?? "error";
                lua.SetTop(oldTop);
                throw new LuaException(err);
            }
            int n = lua.GetTop() - (oldTop + 1);
            object[] results = new object[n];
            for (int i = 0; i < n; i++)
            {
                results[i] = ToLua.ToVarObject(L, oldTop + 2 + i);
            }
            lua.SetTop(oldTop);
            return results;
        }

        /// <summary>Calls the global Lua function `name` with the arguments if it is defined (LuaLooper).</summary>
        internal void CallGlobal(string name, params object[] args)
        {
            int top = lua.GetTop();
            lua.CheckStack(args.Length + 3);
            lua.RawGetInteger(LuaRegistry.Index, refCallGlobal);
            lua.PushString(name);
            foreach (object a in args)
            {
                ToLua.Push(L, a);
            }
            Call(args.Length + 1, top);
        }

        internal object ProtectedGet(int tableRef, object key)
        {
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, refPGet);
            lua.RawGetInteger(LuaRegistry.Index, tableRef);
            ToLua.Push(L, key);
            object[] r = Call(2, top);
            return r.Length > 0 ? r[0] : null;
        }

        internal void ProtectedSet(int tableRef, object key, object value)
        {
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, refPSet);
            lua.RawGetInteger(LuaRegistry.Index, tableRef);
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            Call(3, top);
        }

        // ------------------------------------------------------------------ coroutines (LuaCoroutine)

        internal void InstallCoroutines(MonoBehaviour host)
        {
            coroutineHost = host;
            int top = lua.GetTop();
            lua.LoadString(LuaScripts.Coroutine, "=coroutine");
            PushWrapped(ScheduleCallback);
            if (lua.PCall(1, 1, 0) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(err);
            }
            refResume = lua.Ref(LuaRegistry.Index);
            lua.SetTop(top);
        }

        internal void ResumeCoroutine(int id)
        {
            if (IsDisposed || refResume < 0)
            {
                return;
            }
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, refResume);
            lua.PushInteger(id);
            Call(1, top);
        }

        static System.Collections.IEnumerator Waiter(LuaState state, int id, int kind, object arg)
        {
            switch (kind)
            {
                case 0:
                    yield return new WaitForSeconds(Convert.ToSingle(arg));
                    break;
                case 1:
                    int frames = arg == null ? 1 : Convert.ToInt32(arg);
                    for (int i = 0; i < frames; i++)
                    {
                        yield return null;
                    }
                    break;
                case 2:
                    yield return new WaitForEndOfFrame();
                    break;
                default:
                    yield return arg;
                    break;
            }
            state.ResumeCoroutine(id);
        }

        static int ScheduleCallback(IntPtr L)
        {
            LuaState state = Get(L);
            int id = (int)LuaDLL.Of(L).ToInteger(1);
            int kind = (int)LuaDLL.Of(L).ToInteger(2);
            object arg = ToLua.ToVarObject(L, 3);
            if (state.coroutineHost == null)
            {
                throw new LuaException("no MonoBehaviour runs this state's coroutines");
            }
            state.coroutineHost.StartCoroutine(Waiter(state, id, kind, arg));
            return 0;
        }

        static int PrintCallback(IntPtr L)
        {
            Debugger.Log(LuaDLL.Of(L).ToString(1, false));
            return 0;
        }

        // ------------------------------------------------------------------ registration (wraps, LuaBinder)

        /// <summary>Keeps the delegate alive and pushes it as a plain C function.</summary>
        internal void PushRaw(LuaCSFunction fn)
        {
            KeraLua.LuaFunction f = new KeraLua.LuaFunction(fn);
            keep.Add(fn);
            keep.Add(f);
            lua.PushCFunction(f);
        }

        /// <summary>The C# function never lets an exception out to native code.</summary>
        internal static LuaCSFunction Safe(LuaCSFunction fn)
        {
            return delegate (IntPtr l)
            {
                try
                {
                    return fn(l);
                }
                catch (Exception e)
                {
                    return LuaDLL.toluaL_exception(l, e);
                }
            };
        }

        /// <summary>Pushes the C# function inside a Lua closure that raises the errors it reports.</summary>
        internal void PushWrapped(LuaCSFunction fn)
        {
            lua.RawGetInteger(LuaRegistry.Index, refWrap);
            PushRaw(Safe(fn));
            lua.Call(1, 1);
        }

        int ClassRef(Type t)
        {
            int reference;
            if (classRefs.TryGetValue(t, out reference))
            {
                return reference;
            }
            lua.RawGetInteger(LuaRegistry.Index, refNewClass);
            lua.PushString(LuaMisc.GetTypeName(t));
            lua.Call(1, 1);
            reference = lua.Ref(LuaRegistry.Index);
            classRefs[t] = reference;
            if (t.BaseType != null)
            {
                SetBase(reference, ClassRef(t.BaseType));
            }
            return reference;
        }

        void SetBase(int classRef, int baseRef)
        {
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PushString(".base");
            if (baseRef < 0)
            {
                lua.PushNil();
            }
            else
            {
                lua.RawGetInteger(LuaRegistry.Index, baseRef);
            }
            lua.RawSet(-3);
            lua.Pop(1);
        }

        /// <summary>Leaves the class table on the stack.</summary>
        void RegisterInternal(Type t, Type baseType)
        {
            int reference = ClassRef(t);
            SetBase(reference, baseType == null ? -1 : ClassRef(baseType));
            registered.Add(t);
            metaCache.Clear();
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>The metatable of objects of type t: the nearest registered class up its base chain.</summary>
        internal int MetaRef(Type t)
        {
            int reference;
            if (metaCache.TryGetValue(t, out reference))
            {
                return reference;
            }
            reference = classRefs[typeof(object)];
            for (Type c = t; c != null; c = c.BaseType)
            {
                if (registered.Contains(c))
                {
                    reference = classRefs[c];
                    break;
                }
            }
            metaCache[t] = reference;
            return reference;
        }

        /// <summary>BeginModule(null) opens the global table; BeginModule("A") the table A of the open module.</summary>
        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
            }
            else
            {
                lua.PushString(name);
                lua.RawGet(-2);
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    lua.PushString(name);
                    lua.PushCopy(-2);
                    lua.RawSet(-4);
                }
            }
            moduleDepth++;
        }

        public void EndModule()
        {
            lua.Pop(1);
            moduleDepth--;
        }

        void OpenClass(Type t, Type baseType, string name)
        {
            implicitModule = moduleDepth == 0;
            if (implicitModule)
            {
                lua.PushGlobalTable();
            }
            int reference = ClassRef(t);
            SetBase(reference, baseType == null ? -1 : ClassRef(baseType));
            registered.Add(t);
            metaCache.Clear();
            lua.RawGetInteger(LuaRegistry.Index, refSetClass);
            lua.PushCopy(-2);
            lua.PushString(name);
            lua.RawGetInteger(LuaRegistry.Index, reference);
            lua.Call(3, 0);
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        void CloseClass()
        {
            lua.Pop(1);
            if (implicitModule)
            {
                lua.Pop(1);
                implicitModule = false;
            }
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            OpenClass(t, baseType, name ?? LuaName(t));
        }

        public void EndClass()
        {
            CloseClass();
        }

        public void BeginEnum(Type t)
        {
            OpenClass(t, typeof(Enum), LuaName(t));
        }

        public void EndEnum()
        {
            CloseClass();
        }

        /// <summary>A table of static functions and variables (no C# type) in the open module.</summary>
        public void BeginStaticLibs(string name)
        {
            implicitModule = moduleDepth == 0;
            if (implicitModule)
            {
                lua.PushGlobalTable();
            }
            lua.RawGetInteger(LuaRegistry.Index, refNewClass);
            lua.PushString(name);
            lua.Call(1, 1);
            lua.RawGetInteger(LuaRegistry.Index, refSetClass);
            lua.PushCopy(-3);
            lua.PushString(name);
            lua.PushCopy(-4);
            lua.Call(3, 0);
        }

        public void EndStaticLibs()
        {
            CloseClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
        }

        /// <summary>get is called as get(obj) (statics: get(classTable)), set as set(obj, value).</summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null)
            {
                AddAccessor(".get", name, get);
            }
            if (set != null)
            {
                AddAccessor(".set", name, set);
            }
        }

        void AddAccessor(string table, string name, LuaCSFunction fn)
        {
            lua.PushString(table);
            lua.RawGet(-2);
            lua.PushString(name);
            PushRaw(Safe(fn));
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public void RegConstant(string name, double d)
        {
            lua.PushString(name);
            LuaDLL.lua_pushnumber(L, d);
            lua.RawSet(-3);
        }

        static string LuaName(Type t)
        {
            string name = t.Name;
            int tick = name.IndexOf('`');
            return tick >= 0 ? name.Substring(0, tick) : name;
        }

        // ------------------------------------------------------------------ the object table

        internal void PushObject(IntPtr l, object o)
        {
            Lua lua = LuaDLL.Of(l);
            Type t = o.GetType();
            bool cache = !t.IsValueType || t.IsEnum;
            int idx;
            if (cache && backMap.TryGetValue(o, out idx))
            {
                lua.RawGetInteger(LuaRegistry.Index, refUbox);
                if (lua.RawGetInteger(-1, idx) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(2);
            }
            else
            {
                if (freeSlots.Count > 0)
                {
                    idx = freeSlots.Pop();
                    objects[idx] = o;
                }
                else
                {
                    idx = objects.Count;
                    objects.Add(o);
                }
                if (cache)
                {
                    backMap[o] = idx;
                }
            }
            IntPtr p = lua.NewUserData(8);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, idx);
            lua.RawGetInteger(LuaRegistry.Index, MetaRef(t));
            lua.SetMetaTable(-2);
            if (cache)
            {
                lua.RawGetInteger(LuaRegistry.Index, refUbox);
                lua.PushCopy(-2);
                lua.RawSetInteger(-2, idx);
                lua.Pop(1);
            }
        }

        /// <summary>The object-table index of the userdata at idx, or -1 if it is not one of ours.</summary>
        internal static int UserDataIndex(Lua lua, int idx)
        {
            if (lua.Type(idx) != LuaType.UserData || lua.RawLen(idx) != 8)
            {
                return -1;
            }
            IntPtr p = lua.ToUserData(idx);
            if (Marshal.ReadInt32(p) != Magic)
            {
                return -1;
            }
            return Marshal.ReadInt32(p, 4);
        }

        internal object GetObject(int slot)
        {
            return slot >= 0 && slot < objects.Count ? objects[slot] : null;
        }

        internal void SetObject(int slot, object o)
        {
            if (slot >= 0 && slot < objects.Count)
            {
                objects[slot] = o;
            }
        }

        static int Gc(IntPtr l)
        {
            try
            {
                LuaState state = Get(l);
                Lua lua = LuaDLL.Of(l);
                int slot = UserDataIndex(lua, 1);
                if (state == null || slot < 0 || state.lua == null)
                {
                    return 0;
                }
                // The object was pushed again after this userdata died: its new userdata keeps the slot.
                lua.RawGetInteger(LuaRegistry.Index, state.refUbox);
                bool other = lua.RawGetInteger(-1, slot) == LuaType.UserData && !lua.RawEqual(-1, 1);
                lua.Pop(2);
                if (other)
                {
                    return 0;
                }
                object o = state.objects[slot];
                int back;
                if (o != null && state.backMap.TryGetValue(o, out back) && back == slot)
                {
                    state.backMap.Remove(o);
                }
                state.objects[slot] = null;
                state.freeSlots.Push(slot);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        static int ToStringCallback(IntPtr L)
        {
            object o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "nil");
            return 1;
        }

        static int EnumToInt(IntPtr L)
        {
            object o = ToLua.CheckObject(L, 1, typeof(Enum));
            LuaDLL.lua_pushinteger(L, Convert.ToInt64(o));
            return 1;
        }

        static int ArrayIndex(IntPtr L)
        {
            Array array = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            Lua lua = LuaDLL.Of(L);
            if (lua.Type(2) == LuaType.Number)
            {
                int i = (int)lua.ToNumber(2);
                if (i < 0 || i >= array.Length)
                {
                    throw new LuaException("array index out of bounds: " + i + "/" + array.Length);
                }
                ToLua.Push(L, array.GetValue(i));
                return 1;
            }
            if (lua.ToString(2, false) == "Length")
            {
                lua.PushInteger(array.Length);
                return 1;
            }
            lua.PushNil();
            return 1;
        }

        static int ArrayNewIndex(IntPtr L)
        {
            Array array = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            int i = (int)LuaDLL.luaL_checknumber(L, 2);
            if (i < 0 || i >= array.Length)
            {
                throw new LuaException("array index out of bounds: " + i + "/" + array.Length);
            }
            array.SetValue(ToLua.CheckObject(L, 3, array.GetType().GetElementType()), i);
            return 0;
        }

        static int ArrayLength(IntPtr L)
        {
            Array array = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            LuaDLL.lua_pushinteger(L, array.Length);
            return 1;
        }

        static int EventAdd(IntPtr L)
        {
            return EventOperation(L, EventOp.Add);
        }

        static int EventSub(IntPtr L)
        {
            return EventOperation(L, EventOp.Sub);
        }

        static int EventOperation(IntPtr L, EventOp op)
        {
            EventObject ev = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            LuaFunction func = ToLua.CheckLuaFunction(L, 2);
            ev.op = op;
            ev.func = func;
            LuaDLL.Of(L).PushCopy(1);
            return 1;
        }

        /// <summary>Reference types by identity; enums (and other values) by value.</summary>
        sealed class ObjectComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                if (x != null && x.GetType().IsValueType)
                {
                    return x.Equals(y);
                }
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return obj.GetType().IsValueType ? obj.GetHashCode() : RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
