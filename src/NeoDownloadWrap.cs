/*
 * Exposes NeoDownload to Lua. New builds an instance from a zero-argument call, AsynLoad starts a
 * download with three callbacks, and Stop and Dispose act on an existing instance. AsynLoad takes
 * each callback either as a Lua function, which it wraps into the matching Asset delegate, or as a
 * delegate object Lua already holds. The fifth callback gets an extra wrapper that marshals its
 * call onto the main thread and blocks the calling thread until it finishes, carrying any
 * exception back. C# exceptions inside New, AsynLoad, Stop and Dispose become Lua errors via
 * toluaL_exception.
 */
using System;
using System.Threading;
using Assets.Scripts.Common.Manager;
using Asset = Assets.Scripts.Common.Manager.Asset;
using LuaInterface;

public class NeoDownloadWrap
{
	public static void Register(LuaState L)
	{
		// NeoDownload is a plain C# class, so object is its base, and "New" is bound to the
		// constructor wrapper.
		L.BeginClass(typeof(NeoDownload), typeof(object));
		L.RegFunction("AsynLoad", new LuaCSFunction(NeoDownloadWrap.AsynLoad));
		L.RegFunction("Stop", new LuaCSFunction(NeoDownloadWrap.Stop));
		L.RegFunction("Dispose", new LuaCSFunction(NeoDownloadWrap.Dispose));
		L.RegFunction("New", new LuaCSFunction(NeoDownloadWrap._CreateNeoDownload));
		L.RegFunction("__tostring", new LuaCSFunction(NeoDownloadWrap.Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNeoDownload(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the argument count. Only NeoDownload.New() with no arguments
			// succeeds; NeoDownload:New() passes the class as one argument and takes the throw
			// branch.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				NeoDownload o = new NeoDownload();
				// PushObject wraps the new instance as userdata so later colon calls can retrieve
				// it through CheckObject.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NeoDownload.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsynLoad(IntPtr L)
	{
		int result;
		try
		{
			// There are eight arguments in order: instance, url, progress, end callback, fifth
			// callback, forceReload, md and maxSize. Any other count raises an error before any
			// callback is built.
			ToLua.CheckArgsCount(L, 8);
			NeoDownload neoDownload = (NeoDownload)ToLua.CheckObject(L, 1, typeof(NeoDownload));
			string url = ToLua.CheckString(L, 2);
			Asset.PullDataProgressDelegate progress;
			// A Lua function is wrapped by DelegateFactory. Anything else must already be a
			// PullDataProgressDelegate, or CheckObject raises an error.
			if (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TFUNCTION)
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				progress = (DelegateFactory.CreateDelegate(typeof(Asset.PullDataProgressDelegate), func) as Asset.PullDataProgressDelegate);
			}
			else
			{
				progress = (Asset.PullDataProgressDelegate)ToLua.CheckObject(L, 3, typeof(Asset.PullDataProgressDelegate));
			}
			Asset.PullDataEndDelegate dataEnd;
			if (LuaDLL.lua_type(L, 4) == LuaTypes.LUA_TFUNCTION)
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 4);
				dataEnd = (DelegateFactory.CreateDelegate(typeof(Asset.PullDataEndDelegate), func2) as Asset.PullDataEndDelegate);
			}
			else
			{
				dataEnd = (Asset.PullDataEndDelegate)ToLua.CheckObject(L, 4, typeof(Asset.PullDataEndDelegate));
			}
			// The fifth argument is AsynLoad's subEnd, which it runs on a worker thread. A Lua function
			// must run on the main thread with its Lua state, so the worker hands it there and waits.
			Asset.PullDataEndDelegate dataErr;
			if (LuaDLL.lua_type(L, 5) == LuaTypes.LUA_TFUNCTION)
			{
				LuaFunction func3 = ToLua.ToLuaFunction(L, 5);
				Asset.PullDataEndDelegate luaSubEnd = (DelegateFactory.CreateDelegate(typeof(Asset.PullDataEndDelegate), func3) as Asset.PullDataEndDelegate);
				dataErr = (state, path) =>
				{
					Exception error = null;
					var done = new ManualResetEventSlim();
					Singleton<PumpsLow>.Instance.RunOnMain(() =>
					{
						try
						{
							luaSubEnd(state, path);
						}
						catch (Exception e)
						{
							// The exception is stored rather than thrown, so the main-thread
							// action ends normally and the failure is rethrown below on the
							// waiting thread.
							error = e;
						}
						// done is set after the try/catch so the waiting thread is released even
						// when the Lua callback throws; otherwise Wait would never return.
						done.Set();
					});
					done.Wait();
					if (error != null)
					{
						// Rethrowing surfaces the Lua callback's failure to whoever invoked
						// dataErr, on that caller's thread.
						throw error;
					}
				};
			}
			else
			{
				dataErr = (Asset.PullDataEndDelegate)ToLua.CheckObject(L, 5, typeof(Asset.PullDataEndDelegate));
			}
			// luaL_checkboolean requires an actual boolean for the sixth argument.
			bool forceReload = LuaDLL.luaL_checkboolean(L, 6);
			string md = ToLua.CheckString(L, 7);
			// luaL_checknumber yields a double and the cast truncates toward zero, so a maxSize of
			// 1048576.9 becomes 1048576.
			long maxSize = (long)LuaDLL.luaL_checknumber(L, 8);
			neoDownload.AsynLoad(url, progress, dataEnd, dataErr, forceReload, md, maxSize);
			// Nothing is pushed, so Lua gets no return value and learns of progress and completion
			// only through the callbacks it passed.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		int result;
		try
		{
			// Only the instance is accepted; CheckObject raises an error if argument 1 is not a
			// NeoDownload.
			ToLua.CheckArgsCount(L, 1);
			NeoDownload neoDownload = (NeoDownload)ToLua.CheckObject(L, 1, typeof(NeoDownload));
			neoDownload.Stop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NeoDownload neoDownload = (NeoDownload)ToLua.CheckObject(L, 1, typeof(NeoDownload));
			neoDownload.Dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// Unlike the other callbacks this has no try block; a null object is answered with nil.
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}
}
