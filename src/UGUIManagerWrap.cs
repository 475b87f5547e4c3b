using System;
using LuaInterface;

/// <summary>
/// UGUIManager as handed out by UGUIManagerCSWrap.Instance: the UI root and its camera, placing a
/// book's own UI transforms in the draw order, and closing the loading screen that
/// AbstractEnterScene opened (nothing in C# closes it).
/// </summary>
public class UGUIManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UGUIManager), typeof(Singleton<UGUIManager>));
		L.RegFunction("RegisterUI", new LuaCSFunction(RegisterUI));
		L.RegFunction("UnRegisterUI", new LuaCSFunction(UnRegisterUI));
		L.RegFunction("GetShowingUICount", new LuaCSFunction(GetShowingUICount));
		L.RegFunction("CloseLoadingUI", new LuaCSFunction(CloseLoadingUI));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// All nil until UGUIManager.Init has run.
		L.RegVar("Root", new LuaCSFunction(get_Root), null);
		L.RegVar("UICamera", new LuaCSFunction(get_UICamera), null);
		L.RegVar("Camera", new LuaCSFunction(get_Camera), null);
		L.RegVar("UICanvasScaler", new LuaCSFunction(get_UICanvasScaler), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterUI(IntPtr L)
	{
		try
		{
			// Only the Transform overload: Lua has no IUIBase to pass.
			ToLua.CheckArgsCount(L, 3);
			UGUIManager obj = (UGUIManager)ToLua.CheckObject(L, 1, typeof(UGUIManager));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.RegisterUI(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnRegisterUI(IntPtr L)
	{
		try
		{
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
			LuaDLL.lua_pushinteger(L, o);
			return 1;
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
