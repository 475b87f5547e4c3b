/*
 * Binds DownloadFacade to Lua. Register declares the class, its four methods and a New
 * constructor. Each static callback reads its arguments from the Lua stack, calls the matching
 * instance method and pushes any result back. Methods expect the object in stack slot 1, so Lua
 * code calls them with colon syntax. The wrapper does not enforce any order of Init,
 * StartDownload, StartCancel and Uninit, and every exception becomes a Lua error instead of
 * crossing the native boundary.
 */
using System;
using LuaInterface;

public class DownloadFacadeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DownloadFacade), typeof(System.Object));
		L.RegFunction("Init", Init);
		L.RegFunction("Uninit", Uninit);
		L.RegFunction("StartCancel", StartCancel);
		L.RegFunction("StartDownload", StartDownload);
		L.RegFunction("New", _CreateDownloadFacade);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets the Lua runtime call this static method from native code under
	/// ahead-of-time compilation. The return value is the number of results left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDownloadFacade(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// New takes no arguments, so DownloadFacade.New(x) raises a Lua error instead of
			// ignoring x.
			if (count == 0)
			{
				DownloadFacade obj = new DownloadFacade();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DownloadFacade.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Slot 1 must hold a DownloadFacade, which is the receiver of a colon call; Init's
			// boolean result goes back to Lua unchanged.
			ToLua.CheckArgsCount(L, 1);
			DownloadFacade obj = (DownloadFacade)ToLua.CheckObject(L, 1, typeof(DownloadFacade));
			bool o = obj.Init();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Uninit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DownloadFacade obj = (DownloadFacade)ToLua.CheckObject(L, 1, typeof(DownloadFacade));
			obj.Uninit();
			// Uninit produces nothing, so the callback reports zero results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCancel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DownloadFacade obj = (DownloadFacade)ToLua.CheckObject(L, 1, typeof(DownloadFacade));
			obj.StartCancel();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDownload(IntPtr L)
	{
		try
		{
			// Expects the receiver plus five arguments: two strings, then three callbacks in slots
			// 4, 5 and 6.
			ToLua.CheckArgsCount(L, 6);
			DownloadFacade obj = (DownloadFacade)ToLua.CheckObject(L, 1, typeof(DownloadFacade));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			FloatLongDelegate arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);
			
			// A Lua function in this slot is wrapped in a new FloatLongDelegate. Any other value
			// goes through CheckObject as an existing delegate of that type.
			if(funcType3 != LuaTypes.LUA_TFUNCTION )
			{
			     arg2 = (FloatLongDelegate)ToLua.CheckObject(L, 4, typeof(FloatLongDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(FloatLongDelegate), func) as FloatLongDelegate;
			}
			
			// The same choice is made separately for each callback slot, so one slot can take a
			// Lua function while another takes a delegate object.
			StringDelegate arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 5);
			
			if(funcType4 != LuaTypes.LUA_TFUNCTION )
			{
			     arg3 = (StringDelegate)ToLua.CheckObject(L, 5, typeof(StringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				arg3 = DelegateFactory.CreateDelegate(typeof(StringDelegate), func) as StringDelegate;
			}
			
			VoidDelegate arg4 = null;
			LuaTypes funcType5 = LuaDLL.lua_type(L, 6);
			
			if(funcType5 != LuaTypes.LUA_TFUNCTION )
			{
			     arg4 = (VoidDelegate)ToLua.CheckObject(L, 6, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				arg4 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}
			
			// The strings are forwarded in stack order, followed by the three delegates in slot
			// order.
			obj.StartDownload(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// When slot 1 maps to no object, nil is pushed instead of a string, so __tostring still
		// returns exactly one value.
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
}
