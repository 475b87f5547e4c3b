/*
 * Exposes the static UIEventListener registration calls to Lua as a plain library table, so every
 * function is called with a dot and no self. Each binding first checks the exact argument count
 * and reads a GameObject from slot 1 with CheckUnityObject. It then converts each callback slot: a
 * Lua function is wrapped by DelegateFactory into the delegate type the C# method expects, and any
 * other value must already be such a delegate. The converted values go straight to the matching
 * UIEventListener method, and nothing is returned to Lua. A C# exception from any step becomes a
 * Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the static UIEventListener, registered as a library table: each Register call hands
/// the Lua functions to the Neo* handler it adds to the object (or to its Toggle, Slider, Scrollbar).
/// </summary>
public class UIEventListenerWrap
{
	/// <summary>
	/// BeginStaticLibs opens a table named UIEventListener rather than a class with a metatable, so
	/// none of these functions receives an instance. A script must use the exact string given to
	/// RegFunction, and changing one of these names breaks every Lua call that uses the old one.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UIEventListener");
		L.RegFunction("RegisterOnZoom", RegisterOnZoom);
		L.RegFunction("RegisterOnJoyStickDonwAndUp", RegisterOnJoyStickDonwAndUp);
		L.RegFunction("RegisterOnJoyStick", RegisterOnJoyStick);
		L.RegFunction("RegisterOnBeginDrag", RegisterOnBeginDrag);
		L.RegFunction("RegisterOnCancel", RegisterOnCancel);
		L.RegFunction("RegisterOnDeselect", RegisterOnDeselect);
		L.RegFunction("RegisterOnDrag", RegisterOnDrag);
		L.RegFunction("RemoveOnDrag", RemoveOnDrag);
		L.RegFunction("RegisterOnDrop", RegisterOnDrop);
		L.RegFunction("RegisterOnEndDrag", RegisterOnEndDrag);
		L.RegFunction("RegisterOnInitializePotentialDrag", RegisterOnInitializePotentialDrag);
		L.RegFunction("RegisterOnMove", RegisterOnMove);
		L.RegFunction("RegisterOnClick", RegisterOnClick);
		L.RegFunction("RemoveOnClick", RemoveOnClick);
		L.RegFunction("RegisterOnDown", RegisterOnDown);
		L.RegFunction("RegisterOnEnter", RegisterOnEnter);
		L.RegFunction("RegisterOnExit", RegisterOnExit);
		L.RegFunction("RegisterOnUp", RegisterOnUp);
		L.RegFunction("RegisterOnLongPress", RegisterOnLongPress);
		L.RegFunction("RegisterOnToggle", RegisterOnToggle);
		L.RegFunction("RegisterOnSliderValueChanged", RegisterOnSliderValueChanged);
		L.RegFunction("RegisterOnScrollbarValueChanged", RegisterOnScrollbarValueChanged);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnZoom(IntPtr L)
	{
		try
		{
			// Three slots: the GameObject, a FloatGameObjectDelegate and a GameObjectDelegate. For
			// example, UIEventListener.RegisterOnZoom(go, f, g) with f and g both Lua functions
			// makes two separate wrapped delegates, one of each type.
			ToLua.CheckArgsCount(L, 3);
			// The cast needs a GameObject itself. A Transform or other component in slot 1 fails
			// here instead of being turned into its GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			FloatGameObjectDelegate arg1 = null;
			// lua_type is read first because the two kinds of value need different conversions. A
			// Lua function goes through DelegateFactory, while any other value is taken by
			// CheckObject as an existing delegate object of the required type.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (FloatGameObjectDelegate)ToLua.CheckObject(L, 2, typeof(FloatGameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(FloatGameObjectDelegate), func) as FloatGameObjectDelegate;
			}

			GameObjectDelegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (GameObjectDelegate)ToLua.CheckObject(L, 3, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnZoom(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnJoyStickDonwAndUp(IntPtr L)
	{
		try
		{
			// Slots 2 and 3 both take a GameObjectVector2Delegate, so only their order decides
			// which C# parameter each one fills. Swapping them in Lua swaps the two handlers with
			// no error.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectVector2Delegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectVector2Delegate)ToLua.CheckObject(L, 2, typeof(GameObjectVector2Delegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectVector2Delegate), func) as GameObjectVector2Delegate;
			}

			GameObjectVector2Delegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (GameObjectVector2Delegate)ToLua.CheckObject(L, 3, typeof(GameObjectVector2Delegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(GameObjectVector2Delegate), func) as GameObjectVector2Delegate;
			}

			UIEventListener.RegisterOnJoyStickDonwAndUp(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnJoyStick(IntPtr L)
	{
		try
		{
			// Six slots in fixed order: GameObject, GameObjectDelegate, GameObjectDelegate,
			// Vector2GameObjectDelegate, FloatGameObjectDelegate, GameObjectDelegate. Passing five
			// fails the count check before any conversion, so nothing is registered.
			ToLua.CheckArgsCount(L, 6);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			GameObjectDelegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (GameObjectDelegate)ToLua.CheckObject(L, 3, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			Vector2GameObjectDelegate arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			// Vector2GameObjectDelegate and GameObjectVector2Delegate are distinct types. A
			// delegate userdata of one is rejected by CheckObject where the other is expected,
			// while a Lua function is accepted by either.
			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg3 = (Vector2GameObjectDelegate)ToLua.CheckObject(L, 4, typeof(Vector2GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg3 = DelegateFactory.CreateDelegate(typeof(Vector2GameObjectDelegate), func) as Vector2GameObjectDelegate;
			}

			FloatGameObjectDelegate arg4 = null;
			LuaTypes funcType5 = LuaDLL.lua_type(L, 5);

			if (funcType5 != LuaTypes.LUA_TFUNCTION)
			{
				 arg4 = (FloatGameObjectDelegate)ToLua.CheckObject(L, 5, typeof(FloatGameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg4 = DelegateFactory.CreateDelegate(typeof(FloatGameObjectDelegate), func) as FloatGameObjectDelegate;
			}

			GameObjectDelegate arg5 = null;
			LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

			if (funcType6 != LuaTypes.LUA_TFUNCTION)
			{
				 arg5 = (GameObjectDelegate)ToLua.CheckObject(L, 6, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				arg5 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnJoyStick(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnBeginDrag(IntPtr L)
	{
		try
		{
			// Most bindings below share this two-slot form, GameObject then one callback.
			// RemoveOnClick, with one slot, and RegisterOnLongPress, with three, are the
			// exceptions.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnBeginDrag(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnCancel(IntPtr L)
	{
		try
		{
			// Same two-slot form with a GameObjectDelegate as RegisterOnBeginDrag; only the
			// UIEventListener method called differs.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnCancel(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnDeselect(IntPtr L)
	{
		try
		{
			// Same two-slot form and delegate type as RegisterOnCancel.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnDeselect(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// The drag callback is a Vector2GameObjectDelegate, unlike the begin-drag, end-drag
			// and drop bindings, which take a GameObjectDelegate.
			Vector2GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Vector2GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(Vector2GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(Vector2GameObjectDelegate), func) as Vector2GameObjectDelegate;
			}

			UIEventListener.RegisterOnDrag(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveOnDrag(IntPtr L)
	{
		try
		{
			// Reads its callback exactly as RegisterOnDrag does, with the same two slots and the
			// same delegate type, then passes both to UIEventListener.RemoveOnDrag.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			Vector2GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Vector2GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(Vector2GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(Vector2GameObjectDelegate), func) as Vector2GameObjectDelegate;
			}

			UIEventListener.RemoveOnDrag(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnDrop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// Drop takes a GameObjectDelegate, the same type as begin-drag and end-drag, so one
			// delegate userdata of that type can be passed to all three.
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnDrop(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnEndDrag(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnInitializePotentialDrag(IntPtr L)
	{
		try
		{
			// Same two-slot GameObjectDelegate form as the drag-start binding above it.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnInitializePotentialDrag(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// RegisterOnMove is the only binding in this table that uses Vector2DirectionDelegate.
			// A Lua function passed here is wrapped for that type.
			Vector2DirectionDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Vector2DirectionDelegate)ToLua.CheckObject(L, 2, typeof(Vector2DirectionDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(Vector2DirectionDelegate), func) as Vector2DirectionDelegate;
			}

			UIEventListener.RegisterOnMove(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// Click, Down and Up all take a GameObjectVector2Delegate, so the same delegate
			// userdata can be handed to any of the three.
			GameObjectVector2Delegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectVector2Delegate)ToLua.CheckObject(L, 2, typeof(GameObjectVector2Delegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectVector2Delegate), func) as GameObjectVector2Delegate;
			}

			UIEventListener.RegisterOnClick(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveOnClick(IntPtr L)
	{
		try
		{
			// Takes only the GameObject, so the call is UIEventListener.RemoveOnClick(go).
			// RemoveOnDrag, by contrast, also needs the callback.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UIEventListener.RemoveOnClick(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectVector2Delegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectVector2Delegate)ToLua.CheckObject(L, 2, typeof(GameObjectVector2Delegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectVector2Delegate), func) as GameObjectVector2Delegate;
			}

			UIEventListener.RegisterOnDown(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// Enter and Exit both take a GameObjectDelegate in slot 2.
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnEnter(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectDelegate)ToLua.CheckObject(L, 2, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnExit(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			GameObjectVector2Delegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (GameObjectVector2Delegate)ToLua.CheckObject(L, 2, typeof(GameObjectVector2Delegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(GameObjectVector2Delegate), func) as GameObjectVector2Delegate;
			}

			UIEventListener.RegisterOnUp(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnLongPress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// luaL_checknumber reads slot 2 as a double, and the cast narrows it to float: 0.5
			// stays exact, while 0.1 becomes the nearest float. A numeric string is also accepted
			// by standard luaL_checknumber. Any other non-number raises a Lua error before slot 3
			// is read.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			GameObjectDelegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (GameObjectDelegate)ToLua.CheckObject(L, 3, typeof(GameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(GameObjectDelegate), func) as GameObjectDelegate;
			}

			UIEventListener.RegisterOnLongPress(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnToggle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// The toggle callback is a BoolGameObjectDelegate; it is the only binding here that
			// takes that type.
			BoolGameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (BoolGameObjectDelegate)ToLua.CheckObject(L, 2, typeof(BoolGameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(BoolGameObjectDelegate), func) as BoolGameObjectDelegate;
			}

			UIEventListener.RegisterOnToggle(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnSliderValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// The slider and scrollbar bindings take identical arguments, a GameObject and a
			// FloatGameObjectDelegate, and differ only in the UIEventListener method they call.
			FloatGameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (FloatGameObjectDelegate)ToLua.CheckObject(L, 2, typeof(FloatGameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(FloatGameObjectDelegate), func) as FloatGameObjectDelegate;
			}

			UIEventListener.RegisterOnSliderValueChanged(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnScrollbarValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			FloatGameObjectDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (FloatGameObjectDelegate)ToLua.CheckObject(L, 2, typeof(FloatGameObjectDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(FloatGameObjectDelegate), func) as FloatGameObjectDelegate;
			}

			UIEventListener.RegisterOnScrollbarValueChanged(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
