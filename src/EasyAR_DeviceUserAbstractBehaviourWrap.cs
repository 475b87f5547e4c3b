/// <summary>
/// Binds EasyAR.DeviceUserAbstractBehaviour into Lua as a class under MonoBehaviour's binding. It
/// exposes Bind for attaching a DeviceAbstractBehaviour, equality, string conversion and two
/// events, WorkStart and WorkStop. Each event getter returns a named EventObject. The matching
/// setter reads that object's op and func to add or remove a Lua-backed delegate. WorkStart takes
/// the behaviour and a DeviceAbstractBehaviour, while WorkStop takes only the behaviour. Each
/// callback converts exceptions into Lua errors.
/// </summary>
public class EasyAR_DeviceUserAbstractBehaviourWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(EasyAR.DeviceUserAbstractBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Bind", Bind);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("WorkStart", get_WorkStart, set_WorkStart);
		L.RegVar("WorkStop", get_WorkStop, set_WorkStop);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Bind(System.IntPtr L) {
		try {
			// Exactly two arguments are required: slot 1 must be this behaviour and slot 2 a
			// DeviceAbstractBehaviour. A count or type mismatch ends up as a Lua error through the
			// catch below.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EasyAR.DeviceUserAbstractBehaviour obj = (EasyAR.DeviceUserAbstractBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.DeviceUserAbstractBehaviour));
			EasyAR.DeviceAbstractBehaviour arg0 = (EasyAR.DeviceAbstractBehaviour)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(EasyAR.DeviceAbstractBehaviour));
			obj.Bind(arg0);
			// Returns 0 because Bind gives Lua no results.
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == applies here as well, so a destroyed object compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L) {
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		// Pushes nil instead of a string when slot 1 yields no object.
		if (obj != null) {
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else {
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WorkStart(System.IntPtr L) {
		// Each read builds a fresh EventObject carrying only the event's full name. It serves as
		// the operand of += or -= and does not hold the current handler list.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.DeviceUserAbstractBehaviour.WorkStart"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WorkStop(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.DeviceUserAbstractBehaviour.WorkStop"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WorkStart(System.IntPtr L) {
		try {
			EasyAR.DeviceUserAbstractBehaviour obj = (EasyAR.DeviceUserAbstractBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.DeviceUserAbstractBehaviour));
			LuaInterface.EventObject e = null;

			// Rejects any value that is not an EventObject userdata, so the event cannot be
			// overwritten by plain assignment.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0) {
				e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else {
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.DeviceUserAbstractBehaviour.WorkStart' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.DeviceUserAbstractBehaviour'");
			}

			// Add wraps the Lua function in an
			// Action<DeviceUserAbstractBehaviour,DeviceAbstractBehaviour> so the event can invoke
			// it with its two arguments.
			if (e.op == LuaInterface.EventOp.Add) {
				System.Action<EasyAR.DeviceUserAbstractBehaviour,EasyAR.DeviceAbstractBehaviour> ev = (System.Action<EasyAR.DeviceUserAbstractBehaviour,EasyAR.DeviceAbstractBehaviour>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.DeviceUserAbstractBehaviour,EasyAR.DeviceAbstractBehaviour>), e.func);
				obj.WorkStart += ev;
			}
			else if (e.op == LuaInterface.EventOp.Sub) {
				// Sub does not build a new delegate. It fetches the handler currently stored on
				// the event and searches its invocation list for the LuaDelegate wrapping the same
				// Lua function.
				System.Action<EasyAR.DeviceUserAbstractBehaviour,EasyAR.DeviceAbstractBehaviour> ev = (System.Action<EasyAR.DeviceUserAbstractBehaviour,EasyAR.DeviceAbstractBehaviour>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.DeviceUserAbstractBehaviour), "WorkStart");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState lua = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++) {
					ev = (System.Action<EasyAR.DeviceUserAbstractBehaviour,EasyAR.DeviceAbstractBehaviour>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Entries whose target is not a LuaDelegate, such as C# handlers, are skipped.
					// Only the first match is removed per call.
					if (ld != null && ld.func == e.func) {
						obj.WorkStart -= ev;
						// The removed handler's function is handed to the Lua state for deferred
						// disposal rather than disposed here.
						lua.DelayDispose(ld.func);
						break;
					}
				}

				// The function reference carried by the EventObject is released in every Sub case,
				// matched or not.
				e.func.Dispose();
			}

			return 0;
		}
		catch(System.Exception ex) {
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WorkStop(System.IntPtr L) {
		try {
			EasyAR.DeviceUserAbstractBehaviour obj = (EasyAR.DeviceUserAbstractBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.DeviceUserAbstractBehaviour));
			LuaInterface.EventObject e = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0) {
				e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else {
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.DeviceUserAbstractBehaviour.WorkStop' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.DeviceUserAbstractBehaviour'");
			}

			// WorkStop's delegate type is Action<DeviceUserAbstractBehaviour>. Apart from that,
			// the add and remove steps mirror set_WorkStart.
			if (e.op == LuaInterface.EventOp.Add) {
				System.Action<EasyAR.DeviceUserAbstractBehaviour> ev = (System.Action<EasyAR.DeviceUserAbstractBehaviour>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.DeviceUserAbstractBehaviour>), e.func);
				obj.WorkStop += ev;
			}
			else if (e.op == LuaInterface.EventOp.Sub) {
				System.Action<EasyAR.DeviceUserAbstractBehaviour> ev = (System.Action<EasyAR.DeviceUserAbstractBehaviour>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.DeviceUserAbstractBehaviour), "WorkStop");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState lua = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++) {
					ev = (System.Action<EasyAR.DeviceUserAbstractBehaviour>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Stops at the first match. For example, a function added twice stays
					// subscribed once after a single -=.
					if (ld != null && ld.func == e.func) {
						obj.WorkStop -= ev;
						lua.DelayDispose(ld.func);
						break;
					}
				}

				// Releases the EventObject's own function reference, separate from the deferred
				// disposal of the matched handler above.
				e.func.Dispose();
			}

			// Returns 0 because the setter pushes nothing back to Lua.
			return 0;
		}
		catch(System.Exception ex) {
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}
}
