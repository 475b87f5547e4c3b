/*
 * Binds UIWaitPanel's Init, Show and Close, and its static Instance, to Lua through tolua. Each
 * bound method checks the argument count and that argument 1 is a UIWaitPanel, then calls the C#
 * method and pushes its bool result. Any exception is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// UIWaitPanel, the spinner, as UIWaitPanel.Instance: Init loads it and then calls back, Show opens it,
/// Close closes it.
/// </summary>
public class UIWaitPanelWrap
{
	public static void Register(LuaState L)
	{
		// Passing UIBase<UIWaitPanel> as the base lets Lua find members registered for the base
		// class on a UIWaitPanel too.
		L.BeginClass(typeof(UIWaitPanel), typeof(UIBase<UIWaitPanel>));
		L.RegFunction("Init", Init);
		L.RegFunction("Show", Show);
		L.RegFunction("Close", Close);
		L.RegFunction("__tostring", Lua_ToString);
		// The setter is null, so Lua can read Instance but cannot assign it.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIWaitPanel obj = (UIWaitPanel)ToLua.CheckObject(L, 1, typeof(UIWaitPanel));
			VoidDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// Argument 2 may be a Lua function, which DelegateFactory wraps into a VoidDelegate,
			// or an object that is already a VoidDelegate.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			bool o = obj.Init(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIWaitPanel obj = (UIWaitPanel)ToLua.CheckObject(L, 1, typeof(UIWaitPanel));
			bool o = obj.Show();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIWaitPanel obj = (UIWaitPanel)ToLua.CheckObject(L, 1, typeof(UIWaitPanel));
			bool o = obj.Close();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Unlike the other functions this has no try block; when argument 1 gives null it pushes
		// nil instead of a string.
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
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UIWaitPanel.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
