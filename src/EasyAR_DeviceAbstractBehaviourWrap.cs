/// <summary>
/// Binds EasyAR.DeviceAbstractBehaviour into Lua as a class under MonoBehaviour's binding, adding
/// equality, string conversion and the DeviceStart event. Reading DeviceStart yields only an
/// EventObject naming the event. The subscription itself happens when Lua assigns an EventObject
/// back: set_DeviceStart reads its op and func to add or remove a Lua-backed
/// Action&lt;DeviceAbstractBehaviour,bool&gt;. Exceptions in these callbacks are turned into Lua
/// errors through toluaL_exception.
/// </summary>
public class EasyAR_DeviceAbstractBehaviourWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(EasyAR.DeviceAbstractBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("DeviceStart", get_DeviceStart, set_DeviceStart);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both sides are typed as UnityEngine.Object so Unity's overloaded == is used, under
			// which a destroyed object compares equal to null. An argument that is not a
			// UnityEngine.Object fails the cast and is reported as a Lua error.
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

		// When slot 1 yields no object, the result is nil rather than a string.
		if (obj != null) {
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else {
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DeviceStart(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.DeviceAbstractBehaviour.DeviceStart"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DeviceStart(System.IntPtr L) {
		try {
			EasyAR.DeviceAbstractBehaviour obj = (EasyAR.DeviceAbstractBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.DeviceAbstractBehaviour));
			LuaInterface.EventObject e = null;

			// Only a userdata EventObject is accepted here; any other value means a direct
			// assignment to the event, which is rejected with a Lua error.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0) {
				e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else {
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.DeviceAbstractBehaviour.DeviceStart' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.DeviceAbstractBehaviour'");
			}

			// Add wraps the Lua function in a delegate of the event's exact type and subscribes
			// it.
			if (e.op == LuaInterface.EventOp.Add) {
				System.Action<EasyAR.DeviceAbstractBehaviour,bool> ev = (System.Action<EasyAR.DeviceAbstractBehaviour,bool>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.DeviceAbstractBehaviour,bool>), e.func);
				obj.DeviceStart += ev;
			}
			else if (e.op == LuaInterface.EventOp.Sub) {
				System.Action<EasyAR.DeviceAbstractBehaviour,bool> ev = (System.Action<EasyAR.DeviceAbstractBehaviour,bool>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.DeviceAbstractBehaviour), "DeviceStart");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState lua = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++) {
					ev = (System.Action<EasyAR.DeviceAbstractBehaviour,bool>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// The match is on the wrapped Lua function. The break removes just one
					// subscription, so a function added twice needs two -= to be fully removed.
					if (ld != null && ld.func == e.func) {
						obj.DeviceStart -= ev;
						lua.DelayDispose(ld.func);
						break;
					}
				}

				// The EventObject's own function reference is released whether or not a matching
				// handler was found.
				e.func.Dispose();
			}

			// Returns 0 because the setter leaves no results for Lua.
			return 0;
		}
		catch(System.Exception ex) {
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}
}
