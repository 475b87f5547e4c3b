/*
 * Forwards each call on the global ExtendVuforia table, made with a dot, to the static method of
 * the same name. Every function first checks its exact argument count, raises a Lua error on a
 * mismatch, and turns any C# exception into a Lua error through toluaL_exception. The five
 * Register functions share one pattern: a Lua function is wrapped into the delegate type through
 * DelegateFactory, and any other value must already be that delegate. Results are booleans, except
 * that CreateTrackable returns a TrackableBehaviour array, which DestroyTrackables takes back.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the static ExtendVuforia, registered as a library table: the AR camera, the
/// object tracker and its data sets, and the callbacks of VuforiaBehaviour, which take Lua
/// functions.
/// </summary>
public class ExtendVuforiaWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ExtendVuforia");
		L.RegFunction("ChangeView", ChangeView);
		L.RegFunction("RTCapBtn", RTCapBtn);
		L.RegFunction("SetArCameraFocusMode", SetArCameraFocusMode);
		L.RegFunction("SetArCameraFrameFormat", SetArCameraFrameFormat);
		L.RegFunction("RegisterVuforiaStartedCallback", RegisterVuforiaStartedCallback);
		L.RegFunction("RegisterVuforiaInitializedCallback", RegisterVuforiaInitializedCallback);
		L.RegFunction("RegisterOnPauseCallback", RegisterOnPauseCallback);
		L.RegFunction("RegisterTrackablesUpdatedCallback", RegisterTrackablesUpdatedCallback);
		L.RegFunction("RegisterVuforiaInitErrorCallback", RegisterVuforiaInitErrorCallback);
		L.RegFunction("StopTrack", StopTrack);
		L.RegFunction("StartTrack", StartTrack);
		L.RegFunction("DestroyDataset", DestroyDataset);
		L.RegFunction("LoadDataset", LoadDataset);
		L.RegFunction("CreateTrackable", CreateTrackable);
		L.RegFunction("DestroyTrackables", DestroyTrackables);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeView(IntPtr L)
	{
		try
		{
			// ChangeView, RTCapBtn, StopTrack, StartTrack and DestroyDataset take no arguments,
			// and passing any raises an error.
			ToLua.CheckArgsCount(L, 0);
			ExtendVuforia.ChangeView();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RTCapBtn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ExtendVuforia.RTCapBtn();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArCameraFocusMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument is checked against the FocusMode type, so it must convert to that enum.
			// The bool returned by SetArCameraFocusMode is pushed back.
			Vuforia.CameraDevice.FocusMode arg0 = (Vuforia.CameraDevice.FocusMode)ToLua.CheckObject(L, 1, typeof(Vuforia.CameraDevice.FocusMode));
			bool o = ExtendVuforia.SetArCameraFocusMode(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArCameraFrameFormat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 is the pixel format. Slot 2 must be a real boolean, because luaL_checkboolean
			// does not coerce other values.
			Vuforia.Image.PIXEL_FORMAT arg0 = (Vuforia.Image.PIXEL_FORMAT)ToLua.CheckObject(L, 1, typeof(Vuforia.Image.PIXEL_FORMAT));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			bool o = ExtendVuforia.SetArCameraFrameFormat(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterVuforiaStartedCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VoidDelegate arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);
			// A non-function value in slot 1 is taken as an existing VoidDelegate, and a wrong
			// type makes CheckObject raise an error.
			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (VoidDelegate)ToLua.CheckObject(L, 1, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				// Calls to the resulting delegate run the wrapped Lua function.
				arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}
			ExtendVuforia.RegisterVuforiaStartedCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterVuforiaInitializedCallback(IntPtr L)
	{
		try
		{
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
			ExtendVuforia.RegisterVuforiaInitializedCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOnPauseCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// This registration builds a BoolDelegate rather than a VoidDelegate; otherwise the
			// conversion is the same as for the other callbacks.
			BoolDelegate arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);
			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (BoolDelegate)ToLua.CheckObject(L, 1, typeof(BoolDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				arg0 = DelegateFactory.CreateDelegate(typeof(BoolDelegate), func) as BoolDelegate;
			}
			ExtendVuforia.RegisterOnPauseCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterTrackablesUpdatedCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same conversion as RegisterVuforiaStartedCallback, handed to the trackables-updated
			// registration.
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
			ExtendVuforia.RegisterTrackablesUpdatedCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterVuforiaInitErrorCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same conversion again, handed to the init-error registration.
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
			ExtendVuforia.RegisterVuforiaInitErrorCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopTrack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ExtendVuforia.StopTrack();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTrack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Only forwards the call; any tracking state between StopTrack and StartTrack is kept
			// inside ExtendVuforia.
			ExtendVuforia.StartTrack();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyDataset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ExtendVuforia.DestroyDataset();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadDataset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The data-set name in slot 1 goes to LoadDataset, and its boolean result is returned
			// to Lua.
			bool o = ExtendVuforia.LoadDataset(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTrackable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Vuforia.TrackableBehaviour[] o = ExtendVuforia.CreateTrackable();
			// Push sends the array as one array userdata that Lua can index and measure with #,
			// not as a Lua table.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyTrackables(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObjectArray reads slot 1 as a TrackableBehaviour array, such as the one
			// CreateTrackable returned. A value that does not convert raises an error.
			Vuforia.TrackableBehaviour[] arg0 = ToLua.CheckObjectArray<Vuforia.TrackableBehaviour>(L, 1);
			ExtendVuforia.DestroyTrackables(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
