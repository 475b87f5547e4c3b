// Stand-in for tolua#'s LuaDLL (the Lua C API as the wraps call it, and the modules of tolua's native
// build), over KeraLua's Lua 5.4. No function here raises a Lua error from C#: a C# error goes back to
// the Lua side as (error tag, message) and the Lua closure around the function raises it.
using System;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        /// <summary>Returned first by a C# function that failed; the Lua wrapper raises the message after it.</summary>
        internal static readonly IntPtr ErrorTag = Marshal.AllocHGlobal(8);

        internal static Lua Of(IntPtr L)
        {
            return Lua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return Of(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)(int)Of(L).Type(idx);
        }

        public static int lua_isuserdata(IntPtr L, int idx)
        {
            return Of(L).IsUserData(idx) ? 1 : 0;
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return Of(L).ToBoolean(idx);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return Of(L).ToNumber(idx);
        }

        public static IntPtr lua_touserdata(IntPtr L, int idx)
        {
            return Of(L).ToUserData(idx);
        }

        public static void lua_pushnil(IntPtr L)
        {
            Of(L).PushNil();
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Of(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            Of(L).PushInteger(value);
        }

        /// <summary>Whole numbers go as Lua integers, so they print as in tolua's Lua ("3", not "3.0").</summary>
        public static void lua_pushnumber(IntPtr L, double value)
        {
            Lua lua = Of(L);
            if (value == Math.Floor(value) && Math.Abs(value) < 9007199254740992.0)
            {
                lua.PushInteger((long)value);
            }
            else
            {
                lua.PushNumber(value);
            }
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            Of(L).PushString(value);
        }

        public static void lua_pushlightuserdata(IntPtr L, IntPtr p)
        {
            Of(L).PushLightUserData(p);
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            double? d = Of(L).ToNumberX(idx);
            if (d == null)
            {
                throw new LuaException(ToLua.ArgError(L, idx, "number"));
            }
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua lua = Of(L);
            if (lua.Type(idx) != LuaType.Boolean)
            {
                throw new LuaException(ToLua.ArgError(L, idx, "boolean"));
            }
            return lua.ToBoolean(idx);
        }

        /// <summary>Reports an error to the calling Lua code; return its result from the C# function.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua lua = Of(L);
            lua.CheckStack(2);
            lua.PushLightUserData(ErrorTag);
            lua.PushString(message ?? "error");
            return 2;
        }

        /// <summary>Reports a C# exception (or the given message) to the calling Lua code as a Lua error.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            if (msg == null)
            {
                msg = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            return luaL_throw(L, msg);
        }

        // tolua's native build opens these modules; here `bit` works on Lua 5.4's operators and the
        // others are stand-ins under package.preload whose functions raise "not available here".

        public static int luaopen_bit(IntPtr L)
        {
            RunChunk(L, LuaScripts.Bit, "bit");
            return 0;
        }

        public static int luaopen_pb(IntPtr L)
        {
            return Unavailable(L, "pb");
        }

        public static int luaopen_sproto_core(IntPtr L)
        {
            return Unavailable(L, "sproto.core");
        }

        public static int luaopen_protobuf_c(IntPtr L)
        {
            return Unavailable(L, "protobuf.c");
        }

        public static int luaopen_lpeg(IntPtr L)
        {
            return Unavailable(L, "lpeg");
        }

        public static int luaopen_cjson(IntPtr L)
        {
            return Unavailable(L, "cjson");
        }

        public static int luaopen_cjson_safe(IntPtr L)
        {
            return Unavailable(L, "cjson.safe");
        }

        public static int luaopen_socket_core(IntPtr L)
        {
            return Unavailable(L, "socket.core");
        }

        public static int luaopen_luasocket_scripts(IntPtr L)
        {
            return Unavailable(L, "socket", "socket.url", "socket.http", "socket.tp", "socket.ftp", "socket.smtp",
                "socket.headers", "ltn12", "mime", "mime.core");
        }

        static int Unavailable(IntPtr L, params string[] names)
        {
            RunChunk(L, LuaScripts.Unavailable, "preload", names);
            return 0;
        }

        /// <summary>Runs a chunk of this runtime in protected mode; a failure becomes a LuaException.</summary>
        internal static void RunChunk(IntPtr L, string code, string name, params string[] args)
        {
            Lua lua = Of(L);
            int top = lua.GetTop();
            if (lua.LoadString(code, "=" + name) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(err);
            }
            foreach (string a in args)
            {
                lua.PushString(a);
            }
            if (lua.PCall(args.Length, 0, 0) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(err);
            }
            lua.SetTop(top);
        }
    }
}
