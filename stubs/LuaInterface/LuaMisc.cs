// Stand-in for tolua#'s small LuaInterface types (delegate, attributes, enums, exception, event and out
// markers, LuaMisc), written from the callers in src/.
using System;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>A C# function Lua can call: reads its arguments from the stack, pushes results, returns their count.</summary>
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// <summary>Marks members the wrap generator skips.</summary>
    public class NoToLuaAttribute : Attribute
    {
    }

    public class LuaException : Exception
    {
        public LuaException(string msg, Exception inner = null) : base(msg, inner) { }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum LuaGCOptions
    {
        LUA_GCCOLLECT = 2,
    }

    /// <summary>Used only inside typeof() by the overload checks: the Lua argument stands for an out parameter.</summary>
    public class LuaOut<T>
    {
    }

    /// <summary>Base of DelegateFactory's per-delegate classes: the Lua function a C# delegate calls.</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }
    }

    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    /// <summary>
    /// What Lua reads from an event member: `obj.Ev = obj.Ev + f` (or `- f`) turns it into an Add/Sub
    /// request carrying the function, which the event's setter in the wrap applies.
    /// </summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public LuaFunction func = null;
        public string name = string.Empty;

        public EventObject(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return "event " + name;
        }
    }

    public static class LuaMisc
    {
        public static string GetTypeName(Type t)
        {
            if (t.IsArray)
            {
                return GetTypeName(t.GetElementType()) + "[]";
            }
            if (t.IsGenericType)
            {
                int tick = t.Name.IndexOf('`');
                string head = (t.Namespace != null ? t.Namespace + "." : "") + (tick >= 0 ? t.Name.Substring(0, tick) : t.Name);
                Type[] args = t.GetGenericArguments();
                string[] names = new string[args.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    names[i] = GetTypeName(args[i]);
                }
                return head + "<" + string.Join(",", names) + ">";
            }
            return (t.FullName ?? t.Name).Replace('+', '.');
        }

        /// <summary>The delegate behind an event (its compiler-made backing field), or null.</summary>
        public static Delegate GetEventHandler(object obj, Type t, string eventName)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            for (Type type = t; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(eventName, flags);
                if (field != null)
                {
                    return field.GetValue(field.IsStatic ? null : obj) as Delegate;
                }
            }
            return null;
        }
    }
}
