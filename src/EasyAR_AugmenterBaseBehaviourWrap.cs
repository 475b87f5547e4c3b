/// <summary>
/// Exposes EasyAR.AugmenterBaseBehaviour to Lua through ToLua. Register builds a class table that
/// routes Lua calls, property reads and property writes to static callbacks. Each callback reads
/// its arguments from the Lua stack, calls the C# member, pushes any result and returns how many
/// values it pushed. The plain properties read and write values on the component, and Bind forwards
/// to the C# method. The five events are exposed as properties: reading one yields a named
/// EventObject, and assigning an EventObject adds or removes a Lua function as a typed C# delegate.
/// Apart from __tostring and the event getters, every callback turns C# exceptions into Lua errors
/// through toluaL_exception.
/// </summary>
public class EasyAR_AugmenterBaseBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar below must sit between BeginClass and EndClass, which open
		// and close this type's table; the second argument records UnityEngine.MonoBehaviour as
		// the base type.
		L.BeginClass(typeof(EasyAR.AugmenterBaseBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Bind", new LuaInterface.LuaCSFunction(Bind));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// RegVar pairs a getter with a setter, so these properties can be both read and assigned
		// from Lua.
		L.RegVar("Augmenter", new LuaInterface.LuaCSFunction(get_Augmenter), new LuaInterface.LuaCSFunction(set_Augmenter));
		L.RegVar("CenterTarget", new LuaInterface.LuaCSFunction(get_CenterTarget), new LuaInterface.LuaCSFunction(set_CenterTarget));
		L.RegVar("RenderReality", new LuaInterface.LuaCSFunction(get_RenderReality), new LuaInterface.LuaCSFunction(set_RenderReality));
		L.RegVar("WorldCenter", new LuaInterface.LuaCSFunction(get_WorldCenter), new LuaInterface.LuaCSFunction(set_WorldCenter));
		// Events are registered like properties: reading one calls the get_ callback below, and
		// assigning one runs the add or remove logic in the matching set_ callback.
		L.RegVar("PlaneTextureCreated", new LuaInterface.LuaCSFunction(get_PlaneTextureCreated), new LuaInterface.LuaCSFunction(set_PlaneTextureCreated));
		L.RegVar("FrameUpdate", new LuaInterface.LuaCSFunction(get_FrameUpdate), new LuaInterface.LuaCSFunction(set_FrameUpdate));
		L.RegVar("TargetFound", new LuaInterface.LuaCSFunction(get_TargetFound), new LuaInterface.LuaCSFunction(set_TargetFound));
		L.RegVar("TargetLost", new LuaInterface.LuaCSFunction(get_TargetLost), new LuaInterface.LuaCSFunction(set_TargetLost));
		L.RegVar("TextMessage", new LuaInterface.LuaCSFunction(get_TextMessage), new LuaInterface.LuaCSFunction(set_TextMessage));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method under
	/// ahead-of-time compilation. Bind expects exactly two stack slots, the component as self and a
	/// DeviceAbstractBehaviour, and otherwise CheckArgsCount raises an error. It returns 0 because
	/// nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Bind(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.AugmenterBaseBehaviour));
			// The device is checked with CheckUnityObject, the check used for Unity components. An
			// argument of another type fails here, before Bind runs.
			EasyAR.DeviceAbstractBehaviour arg0 = (EasyAR.DeviceAbstractBehaviour)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(EasyAR.DeviceAbstractBehaviour));
			obj.Bind(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, so a failure inside
			// Bind surfaces in the calling Lua code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod. Operands are read with ToObject rather than a checked read, so
	/// nil is accepted and becomes null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, under which a destroyed component
			// compares equal to null as well as to itself.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs __tostring: pushes the C# ToString() of argument 1, or nil when that slot holds no
	/// object. Either way it returns exactly one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	/// <summary>
	/// Property getter pattern. o starts as null and the receiver is read with ToObject rather than
	/// CheckObject. When Lua indexes a nil value, the cast yields null, the property access throws,
	/// and the catch reports "attempt to index Augmenter on a nil value".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Augmenter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If argument 1 is an object of some other type, this cast throws, and because o is
			// not null the exception's own message is reported instead.
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			EasyAR.Augmenter ret = obj.Augmenter;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Augmenter on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CenterTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same nil-receiver handling as get_Augmenter; the target is a Unity component and
			// goes through ToLua.Push.
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			EasyAR.ImageTargetBaseBehaviour ret = obj.CenterTarget;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CenterTarget on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RenderReality(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same receiver handling; the bool reaches Lua as a native boolean, not as userdata.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			bool ret = obj.RenderReality;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RenderReality on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WorldCenter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			// The value is pushed as a CenterMode, the same kind of value the CenterMode wrapper's
			// fields and IntToEnum return, so the two can be compared in Lua.
			EasyAR.AugmenterBaseBehaviour.CenterMode ret = obj.WorldCenter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WorldCenter on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlaneTextureCreated(System.IntPtr L)
	{
		// Reading an event gives a new EventObject on every read, carrying only the event's full
		// name and not the delegate or its handlers. It needs no receiver and cannot fail.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.AugmenterBaseBehaviour.PlaneTextureCreated"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FrameUpdate(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.AugmenterBaseBehaviour.FrameUpdate"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TargetFound(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.AugmenterBaseBehaviour.TargetFound"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TargetLost(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.AugmenterBaseBehaviour.TargetLost"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TextMessage(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.AugmenterBaseBehaviour.TextMessage"));
		return 1;
	}

	/// <summary>
	/// Setter pattern: argument 1 is the receiver and argument 2 the new value. CheckObject
	/// requires an EasyAR.Augmenter in slot 2, so a value of another type raises an error before
	/// the assignment. A nil receiver is reported the same way as in the getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Augmenter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			EasyAR.Augmenter arg0 = (EasyAR.Augmenter)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.Augmenter));
			obj.Augmenter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Augmenter on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CenterTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			// The new center target must pass CheckUnityObject as an ImageTargetBaseBehaviour.
			EasyAR.ImageTargetBaseBehaviour arg0 = (EasyAR.ImageTargetBaseBehaviour)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(EasyAR.ImageTargetBaseBehaviour));
			obj.CenterTarget = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CenterTarget on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RenderReality(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			// luaL_checkboolean requires slot 2 to hold a boolean value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.RenderReality = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RenderReality on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_WorldCenter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)o;
			// Slot 2 is expected to hold a CenterMode value, such as one read from the CenterMode
			// wrapper's fields or returned by IntToEnum.
			EasyAR.AugmenterBaseBehaviour.CenterMode arg0 = (EasyAR.AugmenterBaseBehaviour.CenterMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.AugmenterBaseBehaviour.CenterMode));
			obj.WorldCenter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WorldCenter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Event setter. Lua assigns the event an EventObject whose op says whether to add or remove
	/// the Lua function it carries in func. Unlike the property accessors, the receiver is read
	/// with CheckObject, so a wrong or missing receiver fails that check directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PlaneTextureCreated(System.IntPtr L)
	{
		try
		{
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.AugmenterBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			// Anything other than userdata in slot 2, such as a plain Lua function assigned
			// straight to the event, is rejected with the message below. The event can only be
			// changed by adding or removing.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// The cast assumes the userdata is an EventObject; any other userdata throws and
				// ends up in the catch.
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.AugmenterBaseBehaviour.PlaneTextureCreated' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.AugmenterBaseBehaviour'");
			}

			// Add wraps the Lua function in a delegate of the event's exact type through
			// DelegateFactory and subscribes it. Each add builds a new delegate, so adding the
			// same function twice subscribes it twice.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,UnityEngine.Texture2D> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,UnityEngine.Texture2D>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.AugmenterBaseBehaviour,UnityEngine.Texture2D>), arg0.func);
				obj.PlaneTextureCreated += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				// Remove cannot rebuild a delegate equal to the one subscribed. Instead it reads
				// the event's current combined delegate through LuaMisc.GetEventHandler and
				// searches its invocation list.
				System.Action<EasyAR.AugmenterBaseBehaviour,UnityEngine.Texture2D> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,UnityEngine.Texture2D>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.AugmenterBaseBehaviour), "PlaneTextureCreated");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.Action<EasyAR.AugmenterBaseBehaviour,UnityEngine.Texture2D>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// A handler matches when its target is a LuaDelegate holding the same Lua
					// function as arg0.func. Handlers subscribed from C# have other targets and
					// are skipped.
					if (ld != null && ld.func == arg0.func)
					{
						obj.PlaneTextureCreated -= ev;
						// The matched wrapper's function reference is queued for disposal on the
						// LuaState instead of being disposed on the spot.
						state.DelayDispose(ld.func);
						// Only the first match is removed. For example, with handlers [C# handler,
						// f, f], removing f leaves [C# handler, f], so a function added twice
						// needs two removals.
						break;
					}
				}

				// The function reference carried by the EventObject is disposed whether or not a
				// match was found, because in this branch it serves only for the comparison.
				arg0.func.Dispose();
			}

			// An op that is neither Add nor Sub falls through here and leaves the event unchanged.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add and remove scheme as PlaneTextureCreated, with handlers typed
	/// Action&lt;AugmenterBaseBehaviour, Frame&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_FrameUpdate(System.IntPtr L)
	{
		try
		{
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.AugmenterBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.AugmenterBaseBehaviour.FrameUpdate' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.AugmenterBaseBehaviour'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.Frame> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.Frame>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.Frame>), arg0.func);
				obj.FrameUpdate += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.Frame> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.Frame>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.AugmenterBaseBehaviour), "FrameUpdate");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.Frame>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Matching compares the LuaFunction passed to the remove with the one captured
					// when the handler was added.
					if (ld != null && ld.func == arg0.func)
					{
						obj.FrameUpdate -= ev;
						state.DelayDispose(ld.func);
						break;
					}
				}

				// Released whether or not a subscribed handler matched.
				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add and remove scheme, with handlers that receive the component, the
	/// ImageTargetBaseBehaviour and the Target.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TargetFound(System.IntPtr L)
	{
		try
		{
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.AugmenterBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.AugmenterBaseBehaviour.TargetFound' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.AugmenterBaseBehaviour'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>), arg0.func);
				obj.TargetFound += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.AugmenterBaseBehaviour), "TargetFound");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Only a handler wrapping the same Lua function is removed, and only the first
					// one found.
					if (ld != null && ld.func == arg0.func)
					{
						obj.TargetFound -= ev;
						state.DelayDispose(ld.func);
						break;
					}
				}

				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same handler signature as TargetFound but works on the separate TargetLost
	/// subscription list, so a function added to one event is not found by a remove on the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TargetLost(System.IntPtr L)
	{
		try
		{
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.AugmenterBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.AugmenterBaseBehaviour.TargetLost' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.AugmenterBaseBehaviour'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>), arg0.func);
				obj.TargetLost += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.AugmenterBaseBehaviour), "TargetLost");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.Action<EasyAR.AugmenterBaseBehaviour,EasyAR.ImageTargetBaseBehaviour,EasyAR.Target>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// First match only, as in the other event setters.
					if (ld != null && ld.func == arg0.func)
					{
						obj.TargetLost -= ev;
						state.DelayDispose(ld.func);
						break;
					}
				}

				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add and remove scheme, with handlers typed Action&lt;AugmenterBaseBehaviour,
	/// string&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TextMessage(System.IntPtr L)
	{
		try
		{
			EasyAR.AugmenterBaseBehaviour obj = (EasyAR.AugmenterBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.AugmenterBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.AugmenterBaseBehaviour.TextMessage' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.AugmenterBaseBehaviour'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,string> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,string>)DelegateFactory.CreateDelegate(typeof(System.Action<EasyAR.AugmenterBaseBehaviour,string>), arg0.func);
				obj.TextMessage += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<EasyAR.AugmenterBaseBehaviour,string> ev = (System.Action<EasyAR.AugmenterBaseBehaviour,string>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.AugmenterBaseBehaviour), "TextMessage");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.Action<EasyAR.AugmenterBaseBehaviour,string>)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Stops after the first matching Lua function; any later duplicate stays
					// subscribed.
					if (ld != null && ld.func == arg0.func)
					{
						obj.TextMessage -= ev;
						state.DelayDispose(ld.func);
						break;
					}
				}

				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
