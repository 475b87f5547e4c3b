/*
 * Exposes EasyAR.ImageTrackerBaseBehaviour to Lua as a subclass of DeviceUserAbstractBehaviour,
 * covering methods to load and unload image target behaviours and to start or stop tracking, the
 * Tracker, LoadedTargetBehaviours and SimultaneousNum properties, and the TargetLoad and
 * TargetUnload events. Events are bridged in two steps. Reading obj.TargetLoad yields a tagged
 * EventObject. Lua code then combines it with a function, which records op and func on that
 * object, and assigning it back reaches the event setter. The setter either subscribes a new
 * delegate or removes the stored one that wraps the same Lua function.
 */
using System;
using System.Collections.Generic;
using EasyAR;
using LuaInterface;

public class EasyAR_ImageTrackerBaseBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EasyAR.ImageTrackerBaseBehaviour), typeof(EasyAR.DeviceUserAbstractBehaviour), null);
		L.RegFunction("LoadImageTargetBehaviour", LoadImageTargetBehaviour);
		L.RegFunction("UnloadImageTargetBehaviour", UnloadImageTargetBehaviour);
		L.RegFunction("StartTrack", StartTrack);
		L.RegFunction("StopTrack", StopTrack);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("Tracker", get_Tracker, set_Tracker);
		// LoadedTargetBehaviours is registered with a null setter, so it is read-only from Lua.
		L.RegVar("LoadedTargetBehaviours", get_LoadedTargetBehaviours, null);
		L.RegVar("SimultaneousNum", get_SimultaneousNum, set_SimultaneousNum);
		L.RegVar("TargetLoad", get_TargetLoad, set_TargetLoad);
		L.RegVar("TargetUnload", get_TargetUnload, set_TargetUnload);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadImageTargetBehaviour(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTrackerBaseBehaviour));
			EasyAR.ImageTargetBaseBehaviour arg0 = (EasyAR.ImageTargetBaseBehaviour)ToLua.CheckUnityObject(L, 2, typeof(EasyAR.ImageTargetBaseBehaviour));
			obj.LoadImageTargetBehaviour(arg0);
			// Returns zero results because the wrapped method is void.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadImageTargetBehaviour(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTrackerBaseBehaviour));
			EasyAR.ImageTargetBaseBehaviour arg0 = (EasyAR.ImageTargetBaseBehaviour)ToLua.CheckUnityObject(L, 2, typeof(EasyAR.ImageTargetBaseBehaviour));
			obj.UnloadImageTargetBehaviour(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTrack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTrackerBaseBehaviour));
			// The tracker's boolean result is handed back to Lua unchanged, so callers can test
			// whether starting succeeded.
			bool o = obj.StartTrack();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopTrack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTrackerBaseBehaviour));
			bool o = obj.StopTrack();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tracker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)o;
			EasyAR.ImageTracker ret = obj.Tracker;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Tracker on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadedTargetBehaviours(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)o;
			List<EasyAR.ImageTargetBaseBehaviour> ret = obj.LoadedTargetBehaviours;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LoadedTargetBehaviours on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SimultaneousNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)o;
			int ret = obj.SimultaneousNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SimultaneousNum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetLoad(IntPtr L)
	{
		// Returns a fresh EventObject tagged with the event's full name rather than the delegate
		// itself. The instance on the stack is never read, so this value only serves as the
		// operand of an add or subtract that ends in set_TargetLoad.
		ToLua.Push(L, new EventObject("EasyAR.ImageTrackerBaseBehaviour.TargetLoad"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetUnload(IntPtr L)
	{
		ToLua.Push(L, new EventObject("EasyAR.ImageTrackerBaseBehaviour.TargetUnload"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Tracker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)o;
			// The new tracker in slot 2 is type-checked, while the receiver in slot 1 is only
			// cast, so a wrong receiver surfaces as a cast exception in the catch.
			EasyAR.ImageTracker arg0 = (EasyAR.ImageTracker)ToLua.CheckObject(L, 2, typeof(EasyAR.ImageTracker));
			obj.Tracker = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Tracker on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SimultaneousNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)o;
			// luaL_checknumber rejects non-numbers, and the cast then truncates toward zero, so
			// 2.9 becomes 2 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SimultaneousNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SimultaneousNum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetLoad(IntPtr L)
	{
		try
		{
			// Setter for the event: slot 1 is the behaviour, and slot 2 should be the EventObject
			// produced by get_TargetLoad after its operation was set.
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTrackerBaseBehaviour));
			EventObject e = null;

			// Any non-userdata value, such as a plain function assigned directly with
			// obj.TargetLoad = f, is rejected, so Lua cannot replace the whole invocation list.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				e = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyAR.ImageTrackerBaseBehaviour.TargetLoad' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.ImageTrackerBaseBehaviour'");
			}

			// Add wraps the Lua function in a delegate of the event's exact Action signature and
			// subscribes it. Each add creates a new delegate, so adding the same function twice
			// subscribes it twice.
			if (e.op == EventOp.Add)
			{
				Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool> ev = (Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>)DelegateFactory.CreateDelegate(typeof(Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>), e.func);
				obj.TargetLoad += ev;
			}
			else if (e.op == EventOp.Sub)
			{
				// Removal looks up the handlers actually stored on the event with
				// LuaMisc.GetEventHandler and matches them by the Lua function they wrap, rather
				// than by delegate identity.
				Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool> ev = (Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>)LuaMisc.GetEventHandler(obj, typeof(EasyAR.ImageTrackerBaseBehaviour), "TargetLoad");
				Delegate[] ds = ev.GetInvocationList();
				LuaState state = LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>)ds[i];
					LuaDelegate ld = ev.Target as LuaDelegate;

					// Only delegates whose Target is a LuaDelegate wrapping the same function can
					// match, so C# subscribers are skipped. The loop stops at the first match, so
					// if f was added twice, one -= removes one copy and a second -= is needed.
					if (ld != null && ld.func == e.func)
					{
						obj.TargetLoad -= ev;
						// The matched wrapper's function reference is released through
						// DelayDispose rather than immediately.
						state.DelayDispose(ld.func);
						break;
					}
				}

				// The function reference carried by the EventObject is disposed whether or not a
				// match was found.
				e.func.Dispose();
			}

			// Any other op value falls through and changes nothing.
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetUnload(IntPtr L)
	{
		try
		{
			// Mirrors set_TargetLoad for TargetUnload, with the same marker check, add by a new
			// delegate, and removal of the first delegate that wraps the same Lua function.
			EasyAR.ImageTrackerBaseBehaviour obj = (EasyAR.ImageTrackerBaseBehaviour)ToLua.CheckObject(L, 1, typeof(EasyAR.ImageTrackerBaseBehaviour));
			EventObject e = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				e = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'EasyAR.ImageTrackerBaseBehaviour.TargetUnload' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.ImageTrackerBaseBehaviour'");
			}

			if (e.op == EventOp.Add)
			{
				Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool> ev = (Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>)DelegateFactory.CreateDelegate(typeof(Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>), e.func);
				obj.TargetUnload += ev;
			}
			else if (e.op == EventOp.Sub)
			{
				Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool> ev = (Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>)LuaMisc.GetEventHandler(obj, typeof(EasyAR.ImageTrackerBaseBehaviour), "TargetUnload");
				Delegate[] ds = ev.GetInvocationList();
				LuaState state = LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (Action<EasyAR.ImageTrackerBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target,bool>)ds[i];
					LuaDelegate ld = ev.Target as LuaDelegate;

					if (ld != null && ld.func == e.func)
					{
						obj.TargetUnload -= ev;
						state.DelayDispose(ld.func);
						break;
					}
				}

				e.func.Dispose();
			}

			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}
}
