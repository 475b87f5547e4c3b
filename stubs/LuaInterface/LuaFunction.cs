// Stand-in for tolua#'s LuaBaseRef / LuaFunction / LuaTable: C# handles on Lua values, each holding a
// reference in the state's registry.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Each handle keeps a registry reference into one LuaState and is alive only while that
    /// reference is positive and the state is open; once disposed or closed, it pushes nil, reads
    /// as null and compares unequal. LuaFunction calls in a fixed order: BeginPCall records the
    /// stack top and pushes the function, arguments are pushed, and PCall gathers the results into
    /// an array that each Check* reads in turn. A missing result reads as nil, and one that won't
    /// convert throws a LuaException naming its position. LuaTable's indexer reads and writes
    /// through the state's protected get and set.
    /// </summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected LuaState luaState;
        protected int reference;

        internal LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        internal bool IsAlive
        {
            get { return reference > 0 && luaState != null && !luaState.IsDisposed; }
        }

        /// <summary>Pushes the referenced value (nil once disposed) on L (a thread of the same state).</summary>
        internal void PushTo(IntPtr L)
        {
            if (IsAlive)
            {
                LuaDLL.Of(L).RawGetInteger(LuaRegistry.Index, reference);
            }
            else
            {
                LuaDLL.Of(L).PushNil();
            }
        }

        public virtual void Dispose()
        {
            if (IsAlive)
            {
                luaState.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = -1;
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        /// <summary>Two references are equal when they name the same Lua value.</summary>
        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }
            if (!a.IsAlive || !b.IsAlive || a.luaState != b.luaState)
            {
                return false;
            }
            Lua lua = a.luaState.lua;
            int top = lua.GetTop();
            a.PushTo(a.luaState.L);
            b.PushTo(a.luaState.L);
            bool eq = lua.RawEqual(-1, -2);
            lua.SetTop(top);
            return eq;
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is LuaBaseRef && this == (LuaBaseRef)o;
        }

        public override int GetHashCode()
        {
            if (!IsAlive)
            {
                return 0;
            }
            Lua lua = luaState.lua;
            PushTo(luaState.L);
            int h = lua.ToPointer(-1).GetHashCode();
            lua.Pop(1);
            return h;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        int beginTop = -1;
        object[] results = new object[0];
        int readIndex;

        internal LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        IntPtr MainL
        {
            get
            {
                if (!IsAlive)
                {
                    throw new LuaException("the Lua function was disposed or its state closed");
                }
                return luaState.L;
            }
        }

        /// <summary>Starts a call: push the arguments with Push*, then PCall, read results with Check*, EndPCall.</summary>
        public void BeginPCall()
        {
            IntPtr L = MainL;
            Lua lua = luaState.lua;
            beginTop = lua.GetTop();
            lua.CheckStack(8);
            PushTo(L);
        }

        /// <summary>Calls in protected mode; a Lua error becomes a LuaException. The results are kept for Check*.</summary>
        public void PCall()
        {
            int top = beginTop;
            beginTop = -1;
            Lua lua = luaState.lua;
            int nargs = lua.GetTop() - top - 1;
            object[] r = luaState.Call(nargs, top);
            results = r;
            readIndex = 0;
        }

        public void EndPCall()
        {
            if (beginTop >= 0 && IsAlive)
            {
                luaState.lua.SetTop(beginTop);
            }
            beginTop = -1;
        }

        void CallWith(object[] args)
        {
            BeginPCall();
            try
            {
                luaState.lua.CheckStack(args.Length + 4);
                foreach (object a in args)
                {
                    ToLua.Push(luaState.L, a);
                }
            }
            catch
            {
                EndPCall();
                throw;
            }
            PCall();
            EndPCall();
        }

        public void Call()
        {
            CallWith(new object[0]);
        }

        public void Call<T1>(T1 arg1)
        {
            CallWith(new object[] { arg1 });
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            CallWith(new object[] { arg1, arg2 });
        }

        /// <summary>Calls with the arguments; returns the function's results (numbers as double).</summary>
        public object[] Call(params object[] args)
        {
            CallWith(args ?? new object[0]);
            return results;
        }

        public void Push(object o)
        {
            ToLua.Push(MainL, o);
        }

        public void PushObject(object o)
        {
            ToLua.Push(MainL, o);
        }

        public void PushValue(object o)
        {
            ToLua.Push(MainL, o);
        }

        object NextResult(Type t)
        {
            object o = readIndex < results.Length ? results[readIndex] : null;
            readIndex++;
            object v;
            if (!ToLua.ConvertObject(o, t, out v))
            {
                throw new LuaException(string.Format("bad return value #{0} ({1} expected, got {2})", readIndex,
                    LuaMisc.GetTypeName(t), o == null ? "nil" : LuaMisc.GetTypeName(o.GetType())));
            }
            return v;
        }

        public double CheckNumber()
        {
            return (double)NextResult(typeof(double));
        }

        public bool CheckBoolean()
        {
            return (bool)NextResult(typeof(bool));
        }

        public string CheckString()
        {
            return (string)NextResult(typeof(string));
        }

        public object CheckObject(Type t)
        {
            return NextResult(t);
        }

        public UnityEngine.Vector2 CheckVector2()
        {
            return (UnityEngine.Vector2)NextResult(typeof(UnityEngine.Vector2));
        }

        public UnityEngine.Vector3 CheckVector3()
        {
            return (UnityEngine.Vector3)NextResult(typeof(UnityEngine.Vector3));
        }

        public UnityEngine.Vector4 CheckVector4()
        {
            return (UnityEngine.Vector4)NextResult(typeof(UnityEngine.Vector4));
        }

        public UnityEngine.Quaternion CheckQuaternion()
        {
            return (UnityEngine.Quaternion)NextResult(typeof(UnityEngine.Quaternion));
        }

        public UnityEngine.Color CheckColor()
        {
            return (UnityEngine.Color)NextResult(typeof(UnityEngine.Color));
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }

        /// <summary>t[key] as Lua reads it (metatables included): a LuaFunction, LuaTable, double, string, ...</summary>
        public object this[string key]
        {
            get
            {
                return IsAlive ? luaState.ProtectedGet(reference, key) : null;
            }
            set
            {
                if (IsAlive)
                {
                    luaState.ProtectedSet(reference, key, value);
                }
            }
        }
    }
}
