/*
 * Exposes UGUIManager to Lua through ToLua. Register builds the class table, and each static
 * callback then reads its arguments off the Lua stack, checks their count and types, calls the
 * manager and pushes any result back. Instance methods expect the manager in slot 1 (a colon
 * call), while static ones start their arguments at slot 1. Lua functions passed as callbacks are
 * wrapped into VoidDelegate before they reach C#. A C# exception thrown while checking or calling
 * becomes a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// UGUIManager as handed out by UGUIManagerCSWrap.Instance: the UI root and its camera, placing a
/// book's own UI transforms in the draw order, and closing the loading screen that
/// AbstractEnterScene opened (nothing in C# closes it). The message box, waiting and loading calls
/// are static: UGUIManager.ShowDoubleMessage(title, content, confirm, cancel), no self.
/// </summary>
public class UGUIManagerWrap
{
	/// <summary>
	/// Must run before any Lua code uses UGUIManager. BeginClass names Singleton&lt;UGUIManager&gt;
	/// as the base type, and every RegFunction and RegVar up to EndClass goes into this class
	/// table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UGUIManager), typeof(Singleton<UGUIManager>));
		L.RegFunction("RegisterUI", new LuaCSFunction(RegisterUI));
		L.RegFunction("UnRegisterUI", new LuaCSFunction(UnRegisterUI));
		L.RegFunction("GetShowingUICount", new LuaCSFunction(GetShowingUICount));
		L.RegFunction("ShowFatalErrorUI", new LuaCSFunction(ShowFatalErrorUI));
		L.RegFunction("ShowSingleMessage", new LuaCSFunction(ShowSingleMessage));
		L.RegFunction("ShowWaiting", new LuaCSFunction(ShowWaiting));
		L.RegFunction("ShowDoubleMessage", new LuaCSFunction(ShowDoubleMessage));
		L.RegFunction("CloseMessageBox", new LuaCSFunction(CloseMessageBox));
		L.RegFunction("ShowLoadingUI", new LuaCSFunction(ShowLoadingUI));
		L.RegFunction("CloseLoadingUI", new LuaCSFunction(CloseLoadingUI));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// All nil until UGUIManager.Init has run.
		L.RegVar("Root", new LuaCSFunction(get_Root), null);
		// Passing null as the setter makes each of these four properties read-only from Lua,
		// because there is no setter to call on assignment.
		L.RegVar("UICamera", new LuaCSFunction(get_UICamera), null);
		L.RegVar("Camera", new LuaCSFunction(get_Camera), null);
		L.RegVar("UICanvasScaler", new LuaCSFunction(get_UICanvasScaler), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the runtime hand this static method to native Lua as a callback under AOT
	/// compilation. Each callback returns the number of values it left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterUI(IntPtr L)
	{
		try
		{
			// Only the Transform overload: Lua has no IUIBase to pass.
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 is self, so Lua calls manager:RegisterUI(transform, flag), which fills three
			// slots. CheckArgsCount throws on any other count, and the catch reports that as a Lua
			// error.
			UGUIManager obj = (UGUIManager)ToLua.CheckObject(L, 1, typeof(UGUIManager));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.RegisterUI(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			// Turns the C# exception into a Lua error raised in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnRegisterUI(IntPtr L)
	{
		try
		{
			// Two slots: self and the Transform.
			ToLua.CheckArgsCount(L, 2);
			UGUIManager obj = (UGUIManager)ToLua.CheckObject(L, 1, typeof(UGUIManager));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.UnRegisterUI(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetShowingUICount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UGUIManager obj = (UGUIManager)ToLua.CheckObject(L, 1, typeof(UGUIManager));
			int o = obj.GetShowingUICount();
			// The count goes back as a Lua integer, and returning 1 tells Lua that one value was
			// pushed.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowFatalErrorUI(IntPtr L)
	{
		try
		{
			// The call is static, so the two strings sit in slots 1 and 2 and no manager is read.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UGUIManager.ShowFatalErrorUI(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowSingleMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			VoidDelegate arg2 = null;
			// A Lua function in slot 3 is wrapped into a VoidDelegate through DelegateFactory. Any
			// other value goes through CheckObject, which must find a VoidDelegate there or throw.
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (VoidDelegate)ToLua.CheckObject(L, 3, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			UGUIManager.ShowSingleMessage(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowWaiting(IntPtr L)
	{
		try
		{
			// Takes no arguments, so even a colon call such as UGUIManager:ShowWaiting() fails
			// here: self counts as one value, and 1 is not 0.
			ToLua.CheckArgsCount(L, 0);
			UGUIManager.ShowWaiting();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowDoubleMessage(IntPtr L)
	{
		try
		{
			// Four slots: two strings and two callbacks. Slots 3 and 4 are converted
			// independently, so one can be a Lua function and the other an existing VoidDelegate.
			ToLua.CheckArgsCount(L, 4);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			VoidDelegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (VoidDelegate)ToLua.CheckObject(L, 3, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg2 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			VoidDelegate arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg3 = (VoidDelegate)ToLua.CheckObject(L, 4, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg3 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			UGUIManager.ShowDoubleMessage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloseMessageBox(IntPtr L)
	{
		try
		{
			// Same zero-argument rule as ShowWaiting; a colon call fails the count check.
			ToLua.CheckArgsCount(L, 0);
			UGUIManager.CloseMessageBox();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowLoadingUI(IntPtr L)
	{
		try
		{
			// The only slot is the callback, converted by the same function-or-delegate rule as
			// the message-box callbacks.
			ToLua.CheckArgsCount(L, 1);
			VoidDelegate arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			UGUIManager.ShowLoadingUI(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloseLoadingUI(IntPtr L)
	{
		try
		{
			// Static: UGUIManager.CloseLoadingUI(), no self.
			ToLua.CheckArgsCount(L, 0);
			UGUIManager.CloseLoadingUI();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Serves as the __tostring metamethod. When slot 1 holds no object, nil is pushed instead
		// of a string, so tostring does not raise an error.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Root(IntPtr L)
	{
		// o is declared outside the try so the catch can tell two failures apart. If ToObject
		// returns null, the cast gives null, reading Root throws, and Lua sees "attempt to index
		// Root on a nil value". If slot 1 holds some other type, the cast throws and its own
		// message is used.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UGUIManager obj = (UGUIManager)o;
			UnityEngine.GameObject ret = obj.Root;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Root on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UICamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UGUIManager obj = (UGUIManager)o;
			// UICamera is a Transform; the Camera property below is the Camera component.
			UnityEngine.Transform ret = obj.UICamera;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UICamera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Camera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UGUIManager obj = (UGUIManager)o;
			UnityEngine.Camera ret = obj.Camera;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Camera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UICanvasScaler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UGUIManager obj = (UGUIManager)o;
			UnityEngine.UI.CanvasScaler ret = obj.UICanvasScaler;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UICanvasScaler on a nil value" : e.Message);
		}
	}
}
