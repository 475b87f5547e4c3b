/*
 * Hosts one Lua state on a GameObject. Init builds the state, opens native libraries, binds C#
 * types, registers coroutine support, starts the state and runs Main.lua, then attaches a
 * LuaLooper. Uninit reverses this and destroys the GameObject. DoFile, CallFunction and LuaGC pass
 * through to the state, and while InitOk is false they do nothing or return null.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace Assets.Scripts.Common
{
	public sealed class LogicDriver : MonoBehaviourSingleton<LogicDriver>
	{
		public LuaLooper Loop { get; private set; }

		public LuaState Lua { get; private set; }

		/// <summary>
		/// Runs in Init before Start and Main.lua, so these native modules are loaded before any
		/// script runs.
		/// </summary>
		private void OpenLibs()
		{
			Lua.OpenLibs(LuaDLL.luaopen_pb);
			Lua.OpenLibs(LuaDLL.luaopen_sproto_core);
			Lua.OpenLibs(LuaDLL.luaopen_protobuf_c);
			Lua.OpenLibs(LuaDLL.luaopen_lpeg);
			Lua.OpenLibs(LuaDLL.luaopen_cjson);
			Lua.OpenLibs(LuaDLL.luaopen_cjson_safe);
			Lua.OpenLibs(LuaDLL.luaopen_bit);
			Lua.OpenLibs(LuaDLL.luaopen_socket_core);
			Lua.OpenLibs(LuaDLL.luaopen_luasocket_scripts);
		}

		/// <summary>
		/// The book's Main.lua, found in its lua folder, must define Main. It is called once, then a
		/// LuaLooper is attached to this GameObject.
		/// </summary>
		private void StartUp()
		{
			Lua.AddSearchPath(StaticConst.ResourcePath + "/lua");
			Lua.DoFile("Main.lua");
			LuaFunction function = Lua.GetFunction("Main", true);
			function.Call();
			function.Dispose();
			Loop = base.gameObject.AddComponent<LuaLooper>();
			Loop.Init(Lua);
		}

		public override bool Init()
		{
			if (InitOk)
			{
				return true;
			}
			// InitOk is set before the state is built, so a second Init returns true at once.
			InitOk = true;
			Lua = new LuaState();
			OpenLibs();
			Lua.LuaSetTop(0);
			LuaBinder.Bind(Lua);
			LuaCoroutine.Register(Lua, this);
			Lua.Start();
			StartUp();
			return true;
		}

		public override void Uninit()
		{
			if (!InitOk)
			{
				return;
			}
			InitOk = false;
			if (Loop != null)
			{
				Loop.Destroy();
			}
			Loop = null;
			if (Lua != null)
			{
				Lua.Dispose();
			}
			Lua = null;
			UnityEngine.Object.Destroy(base.gameObject);
		}

		public void LuaGC()
		{
			if (!InitOk)
			{
				return;
			}
			Lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
		}

		public object[] DoFile(string filename)
		{
			if (!InitOk)
			{
				return null;
			}
			return Lua.DoFile(filename);
		}

		public object[] CallFunction(string funcName, params object[] args)
		{
			if (!InitOk)
			{
				return null;
			}
			LuaFunction function = Lua.GetFunction(funcName, true);
			// A missing function gives null, the same result as an uninitialized driver.
			if (function != null)
			{
				return function.Call(args);
			}
			return null;
		}
	}
}
