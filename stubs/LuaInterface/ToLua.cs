// Stand-in for tolua#'s ToLua and TypeChecker: moving values between the Lua stack and C#, as the
// generated wraps call them. Check* raise "bad argument" errors (as LuaException, which the wraps hand
// to toluaL_exception); To* never raise.
using System;
using System.Reflection;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        static Lua Of(IntPtr L)
        {
            return LuaDLL.Of(L);
        }

        internal static string ArgError(IntPtr L, int idx, string expected)
        {
            return string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, TypeNameAt(L, idx));
        }

        static string TypeNameAt(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            LuaType type = lua.Type(idx);
            if (type == LuaType.None)
            {
                return "no value";
            }
            if (type == LuaType.UserData)
            {
                object o = ToObject(L, idx);
                if (o != null)
                {
                    return LuaMisc.GetTypeName(o.GetType());
                }
            }
            return lua.TypeName(type);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Of(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        // ------------------------------------------------------------------ Lua -> C#

        /// <summary>The C# object of a userdata; null for anything else.</summary>
        public static object ToObject(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            int slot = LuaState.UserDataIndex(lua, idx);
            if (slot < 0)
            {
                return null;
            }
            LuaState state = LuaState.Get(L);
            return state == null ? null : state.GetObject(slot);
        }

        /// <summary>Any Lua value as C#: numbers as double, functions/tables as LuaFunction/LuaTable, Vector3 tables as Vector3...</summary>
        public static object ToVarObject(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            switch (lua.Type(idx))
            {
                case LuaType.Number:
                    return lua.ToNumber(idx);
                case LuaType.String:
                    return StringAt(lua, idx);
                case LuaType.Boolean:
                    return lua.ToBoolean(idx);
                case LuaType.LightUserData:
                    return lua.ToUserData(idx);
                case LuaType.UserData:
                    return ToObject(L, idx);
                case LuaType.Function:
                    return ToLuaFunction(L, idx);
                case LuaType.Table:
                    int vt = ValueTypeAt(lua, idx);
                    if (vt != 0)
                    {
                        return ReadValueType(lua, idx, vt);
                    }
                    return new LuaTable(MakeRef(lua, idx), LuaState.Get(L));
                default:
                    return null;
            }
        }

        public static string ToString(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            LuaType type = lua.Type(idx);
            return type == LuaType.String || type == LuaType.Number ? StringAt(lua, idx) : null;
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            if (lua.Type(idx) != LuaType.Function)
            {
                return null;
            }
            return new LuaFunction(MakeRef(lua, idx), LuaState.Get(L));
        }

        public static Vector2 ToVector2(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            if (lua.Type(idx) != LuaType.Table)
            {
                return new Vector2();
            }
            return new Vector2(Field(lua, idx, "x"), Field(lua, idx, "y"));
        }

        public static Vector3 ToVector3(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            if (lua.Type(idx) != LuaType.Table)
            {
                return new Vector3();
            }
            return new Vector3(Field(lua, idx, "x"), Field(lua, idx, "y"), Field(lua, idx, "z"));
        }

        /// <summary>A string (or number) argument; nil is null.</summary>
        public static string CheckString(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            switch (lua.Type(idx))
            {
                case LuaType.String:
                case LuaType.Number:
                    return StringAt(lua, idx);
                case LuaType.Nil:
                case LuaType.None:
                    return null;
                default:
                    throw new LuaException(ArgError(L, idx, "string"));
            }
        }

        /// <summary>
        /// The argument as a t; nil is null for reference types; anything else raises "bad argument" (an enum
        /// must be that enum's userdata, not a number: Lua converts numbers with IntToEnum).
        /// </summary>
        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            object value;
            if (!TryConvert(L, idx, t, out value))
            {
                throw new LuaException(ArgError(L, idx, LuaMisc.GetTypeName(t)));
            }
            return value;
        }

        /// <summary>As CheckObject; a destroyed UnityEngine.Object reads as null.</summary>
        public static object CheckUnityObject(IntPtr L, int idx, Type t)
        {
            object o = CheckObject(L, idx, t);
            UnityEngine.Object u = o as UnityEngine.Object;
            if (!ReferenceEquals(u, null) && u == null)
            {
                return null;
            }
            return o;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            return (LuaFunction)CheckObject(L, idx, typeof(LuaFunction));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int idx)
        {
            return (LuaTable)CheckObject(L, idx, typeof(LuaTable));
        }

        /// <summary>A Lua string as its raw bytes (or a byte[] userdata, or a table of numbers).</summary>
        public static byte[] CheckByteBuffer(IntPtr L, int idx)
        {
            return (byte[])CheckObject(L, idx, typeof(byte[]));
        }

        /// <summary>A Lua table of numbers (1..n) or a T[] userdata.</summary>
        public static T[] CheckNumberArray<T>(IntPtr L, int idx)
        {
            return (T[])CheckObject(L, idx, typeof(T[]));
        }

        /// <summary>A Lua table of T values (1..n) or a T[] userdata; struct elements may be tables of their fields.</summary>
        public static T[] CheckObjectArray<T>(IntPtr L, int idx)
        {
            return (T[])CheckObject(L, idx, typeof(T[]));
        }

        // ------------------------------------------------------------------ C# -> Lua

        /// <summary>
        /// Pushes any C# value: null as nil, numbers, strings, bool, byte[] as a Lua string, IntPtr as light
        /// userdata, Vector2/3/4, Quaternion and Color as Lua tables (by value), LuaFunction/LuaTable as their
        /// value, a destroyed UnityEngine.Object as nil, other objects as userdata (the same userdata for the
        /// same object while it lives; structs as a boxed copy).
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            Lua lua = Of(L);
            switch (o)
            {
                case null:
                    lua.PushNil();
                    return;
                case string s:
                    lua.PushString(s);
                    return;
                case bool b:
                    lua.PushBoolean(b);
                    return;
                case LuaBaseRef r:
                    r.PushTo(L);
                    return;
                case byte[] bytes:
                    lua.PushBuffer(bytes);
                    return;
                case IntPtr p:
                    lua.PushLightUserData(p);
                    return;
                case Vector2 v2:
                    PushValueType(L, 1, v2.x, v2.y);
                    return;
                case Vector3 v3:
                    PushValueType(L, 2, v3.x, v3.y, v3.z);
                    return;
                case Vector4 v4:
                    PushValueType(L, 3, v4.x, v4.y, v4.z, v4.w);
                    return;
                case Quaternion q:
                    PushValueType(L, 4, q.x, q.y, q.z, q.w);
                    return;
                case Color c:
                    PushValueType(L, 5, c.r, c.g, c.b, c.a);
                    return;
                case Enum _:
                    break;
                case UnityEngine.Object u:
                    if (u == null)
                    {
                        lua.PushNil();
                        return;
                    }
                    break;
                // Here long goes out as a plain Lua integer and ulong up to long.MaxValue as one
                // as well; larger ulongs become doubles and lose their low bits (ulong.MaxValue
                // arrives as 2^64). tolua# itself pushes these as its own int64 and uint64
                // userdata.
                case long l:
                    lua.PushInteger(l);
                    return;
                case ulong ul:
                    if (ul <= long.MaxValue)
                    {
                        lua.PushInteger((long)ul);
                    }
                    else
                    {
                        lua.PushNumber(ul);
                    }
                    return;
                case char ch:
                    lua.PushInteger(ch);
                    return;
                case decimal m:
                    LuaDLL.lua_pushnumber(L, (double)m);
                    return;
                default:
                    if (o.GetType().IsPrimitive)
                    {
                        LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
                        return;
                    }
                    break;
            }
            LuaState state = LuaState.Get(L);
            state.PushObject(L, o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static void PushValue(IntPtr L, object o)
        {
            Push(L, o);
        }

        /// <summary>Writes a changed struct back into the Lua value at idx (its userdata, or its Vector3-like table).</summary>
        public static void SetBack(IntPtr L, int idx, object o)
        {
            Lua lua = Of(L);
            int slot = LuaState.UserDataIndex(lua, idx);
            if (slot >= 0)
            {
                LuaState.Get(L).SetObject(slot, o);
                return;
            }
            if (lua.Type(idx) != LuaType.Table)
            {
                return;
            }
            idx = lua.AbsIndex(idx);
            switch (o)
            {
                case Vector2 v2:
                    SetFields(lua, idx, new[] { "x", "y" }, v2.x, v2.y);
                    break;
                case Vector3 v3:
                    SetFields(lua, idx, new[] { "x", "y", "z" }, v3.x, v3.y, v3.z);
                    break;
                case Vector4 v4:
                    SetFields(lua, idx, new[] { "x", "y", "z", "w" }, v4.x, v4.y, v4.z, v4.w);
                    break;
                case Quaternion q:
                    SetFields(lua, idx, new[] { "x", "y", "z", "w" }, q.x, q.y, q.z, q.w);
                    break;
                case Color c:
                    SetFields(lua, idx, new[] { "r", "g", "b", "a" }, c.r, c.g, c.b, c.a);
                    break;
            }
        }

        // ------------------------------------------------------------------ helpers

        static readonly string[][] valueTypeFields =
        {
            null,
            new[] { "x", "y" },
            new[] { "x", "y", "z" },
            new[] { "x", "y", "z", "w" },
            new[] { "x", "y", "z", "w" },
            new[] { "r", "g", "b", "a" },
        };

        static readonly Type[] valueTypes = { null, typeof(Vector2), typeof(Vector3), typeof(Vector4), typeof(Quaternion), typeof(Color) };

        static void PushValueType(IntPtr L, int vt, params float[] values)
        {
            Lua lua = Of(L);
            string[] names = valueTypeFields[vt];
            lua.CreateTable(0, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                LuaDLL.lua_pushnumber(L, values[i]);
                lua.SetField(-2, names[i]);
            }
            lua.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).refValueTypes[vt]);
            lua.SetMetaTable(-2);
        }

        static void SetFields(Lua lua, int idx, string[] names, params float[] values)
        {
            for (int i = 0; i < names.Length; i++)
            {
                lua.PushString(names[i]);
                LuaDLL.lua_pushnumber(lua.Handle, values[i]);
                lua.RawSet(idx);
            }
        }

        static float Field(Lua lua, int idx, string name)
        {
            idx = lua.AbsIndex(idx);
            lua.PushString(name);
            lua.RawGet(idx);
            float f = (float)lua.ToNumber(-1);
            lua.Pop(1);
            return f;
        }

        /// <summary>1..5 for the Lua-side Vector2, Vector3, Vector4, Quaternion, Color tables; 0 otherwise.</summary>
        static int ValueTypeAt(Lua lua, int idx)
        {
            if (!lua.GetMetaTable(idx))
            {
                return 0;
            }
            lua.PushString("__vtype");
            lua.RawGet(-2);
            int vt = lua.IsInteger(-1) ? (int)lua.ToInteger(-1) : 0;
            lua.Pop(2);
            return vt >= 1 && vt <= 5 ? vt : 0;
        }

        static object ReadValueType(Lua lua, int idx, int vt)
        {
            string[] n = valueTypeFields[vt];
            switch (vt)
            {
                case 1:
                    return new Vector2(Field(lua, idx, n[0]), Field(lua, idx, n[1]));
                case 2:
                    return new Vector3(Field(lua, idx, n[0]), Field(lua, idx, n[1]), Field(lua, idx, n[2]));
                case 3:
                    return new Vector4(Field(lua, idx, n[0]), Field(lua, idx, n[1]), Field(lua, idx, n[2]), Field(lua, idx, n[3]));
                case 4:
                    return new Quaternion(Field(lua, idx, n[0]), Field(lua, idx, n[1]), Field(lua, idx, n[2]), Field(lua, idx, n[3]));
                default:
                    return new Color(Field(lua, idx, n[0]), Field(lua, idx, n[1]), Field(lua, idx, n[2]), Field(lua, idx, n[3]));
            }
        }

        /// <summary>A string or number as a string, without turning a number on the stack into a string.</summary>
        static string StringAt(Lua lua, int idx)
        {
            if (lua.Type(idx) == LuaType.String)
            {
                return lua.ToString(idx, false);
            }
            lua.PushCopy(idx);
            string s = lua.ToString(-1, false);
            lua.Pop(1);
            return s;
        }

        static int MakeRef(Lua lua, int idx)
        {
            lua.PushCopy(idx);
            return lua.Ref(LuaRegistry.Index);
        }

        static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                case TypeCode.Char:
                    return !t.IsEnum;
                default:
                    return false;
            }
        }

        /// <summary>A number as the numeric type t (whole types truncate, like a C cast).</summary>
        static object NumberAs(double d, long? whole, Type t)
        {
            long l = whole ?? (long)d;
            unchecked
            {
                switch (Type.GetTypeCode(t))
                {
                    case TypeCode.SByte: return (sbyte)l;
                    case TypeCode.Byte: return (byte)l;
                    case TypeCode.Int16: return (short)l;
                    case TypeCode.UInt16: return (ushort)l;
                    case TypeCode.Int32: return (int)l;
                    case TypeCode.UInt32: return (uint)l;
                    case TypeCode.Int64: return l;
                    case TypeCode.UInt64: return whole.HasValue ? (ulong)l : (ulong)d;
                    case TypeCode.Single: return (float)d;
                    case TypeCode.Decimal: return (decimal)d;
                    case TypeCode.Char: return (char)l;
                    default: return d;
                }
            }
        }

        /// <summary>The Lua value at idx as a t, if it is one (the rules of CheckObject).</summary>
        internal static bool TryConvert(IntPtr L, int idx, Type t, out object value)
        {
            Lua lua = Of(L);
            value = null;
            Type under = Nullable.GetUnderlyingType(t);
            bool nullable = under != null;
            if (nullable)
            {
                t = under;
            }
            switch (lua.Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType || nullable;
                case LuaType.Number:
                    if (t == typeof(object))
                    {
                        value = lua.ToNumber(idx);
                        return true;
                    }
                    long? whole = lua.IsInteger(idx) ? lua.ToInteger(idx) : (long?)null;
                    if (IsNumeric(t))
                    {
                        value = NumberAs(lua.ToNumber(idx), whole, t);
                        return true;
                    }
                    if (t == typeof(string))
                    {
                        value = StringAt(lua, idx);
                        return true;
                    }
                    return false;
                case LuaType.String:
                    if (t == typeof(string) || t == typeof(object))
                    {
                        value = StringAt(lua, idx);
                        return true;
                    }
                    if (t == typeof(byte[]))
                    {
                        value = lua.ToBuffer(idx, false);
                        return true;
                    }
                    return false;
                case LuaType.Boolean:
                    if (t == typeof(bool) || t == typeof(object))
                    {
                        value = lua.ToBoolean(idx);
                        return true;
                    }
                    return false;
                case LuaType.LightUserData:
                    if (t == typeof(IntPtr) || t == typeof(object))
                    {
                        value = lua.ToUserData(idx);
                        return true;
                    }
                    return false;
                case LuaType.Function:
                    if (t == typeof(LuaFunction) || t == typeof(object))
                    {
                        value = ToLuaFunction(L, idx);
                        return true;
                    }
                    return false;
                case LuaType.Table:
                    return TableAs(L, idx, t, out value);
                case LuaType.UserData:
                    object o = ToObject(L, idx);
                    if (o != null && t.IsInstanceOfType(o))
                    {
                        value = o;
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        static bool TableAs(IntPtr L, int idx, Type t, out object value)
        {
            Lua lua = Of(L);
            value = null;
            idx = lua.AbsIndex(idx);
            int vt = ValueTypeAt(lua, idx);
            if (vt != 0 && t.IsAssignableFrom(valueTypes[vt]))
            {
                value = ReadValueType(lua, idx, vt);
                return true;
            }
            if (t == typeof(LuaTable) || t == typeof(object))
            {
                value = new LuaTable(MakeRef(lua, idx), LuaState.Get(L));
                return true;
            }
            if (t.IsArray)
            {
                Type elem = t.GetElementType();
                int n = (int)lua.RawLen(idx);
                Array array = Array.CreateInstance(elem, n);
                for (int i = 0; i < n; i++)
                {
                    lua.RawGetInteger(idx, i + 1);
                    object item;
                    bool ok = TryConvert(L, -1, elem, out item);
                    lua.Pop(1);
                    if (!ok)
                    {
                        return false;
                    }
                    array.SetValue(item, i);
                }
                value = array;
                return true;
            }
            if (vt == 0 && t.IsValueType && !t.IsPrimitive && !t.IsEnum)
            {
                // A struct from a table of its fields ({ r = 255, g = 0, b = 0, a = 255 } for a Color32).
                object boxed = Activator.CreateInstance(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    lua.PushString(f.Name);
                    lua.RawGet(idx);
                    object v;
                    bool ok = lua.Type(-1) == LuaType.Nil || TryConvert(L, -1, f.FieldType, out v) && SetField(f, boxed, v);
                    lua.Pop(1);
                    if (!ok)
                    {
                        return false;
                    }
                }
                value = boxed;
                return true;
            }
            return false;
        }

        static bool SetField(FieldInfo f, object boxed, object v)
        {
            f.SetValue(boxed, v);
            return true;
        }

        /// <summary>A value read from Lua (ToVarObject's kinds) as a t (LuaFunction's result readers).</summary>
        internal static bool ConvertObject(object o, Type t, out object value)
        {
            value = o;
            Type under = Nullable.GetUnderlyingType(t);
            if (under != null)
            {
                if (o == null)
                {
                    return true;
                }
                t = under;
            }
            if (o == null)
            {
                return !t.IsValueType;
            }
            if (t.IsInstanceOfType(o))
            {
                return true;
            }
            if (o is double d)
            {
                long? whole = d == Math.Floor(d) && Math.Abs(d) < 9.2e18 ? (long)d : (long?)null;
                if (t.IsEnum)
                {
                    value = Enum.ToObject(t, whole ?? (long)d);
                    return true;
                }
                if (IsNumeric(t))
                {
                    value = NumberAs(d, whole, t);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Whether the Lua value at idx fits t (TypeChecker's rule; LuaOut&lt;T&gt; takes anything).</summary>
        internal static bool Fits(IntPtr L, int idx, Type t)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(LuaOut<>))
            {
                return true;
            }
            Lua lua = Of(L);
            Type under = Nullable.GetUnderlyingType(t);
            bool nullable = under != null;
            if (nullable)
            {
                t = under;
            }
            switch (lua.Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType || nullable;
                case LuaType.Number:
                    return t == typeof(object) || IsNumeric(t);
                case LuaType.String:
                    return t == typeof(string) || t == typeof(object) || t == typeof(byte[]);
                case LuaType.Boolean:
                    return t == typeof(bool) || t == typeof(object);
                case LuaType.LightUserData:
                    return t == typeof(IntPtr) || t == typeof(object);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || t == typeof(object) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.Table:
                    int vt = ValueTypeAt(lua, idx);
                    if (vt != 0)
                    {
                        return t.IsAssignableFrom(valueTypes[vt]);
                    }
                    return t == typeof(LuaTable) || t == typeof(object) || t.IsArray;
                case LuaType.UserData:
                    object o = ToObject(L, idx);
                    return o != null && t.IsInstanceOfType(o);
                default:
                    return false;
            }
        }
    }

    public static class TypeChecker
    {
        /// <summary>Whether the arguments from begin on fit the types (the generated wraps' overload choice).</summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
            {
                if (!ToLua.Fits(L, begin + i, types[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
