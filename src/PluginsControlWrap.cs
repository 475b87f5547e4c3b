/*
 * Exposes PluginsControl to Lua through static callbacks that Register binds to Lua names. Method
 * callbacks expect the component at stack index 1, where a colon call puts it, and check the
 * argument count and types before calling the C# method. A callback argument may be a Lua
 * function, which DelegateFactory wraps in the needed delegate type, or an existing delegate
 * object. Instance is static and needs no receiver, while the other five fields are read and
 * written on the object at index 1. Every failure is returned as a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for PluginsControl: screenshots (the sized one hands the texture to its callback), video
/// recording and saving, sharing, the camera flip and restarts, and the movie it plays; its public fields (the
/// inspector's WeChat plug-in and movie player among them) with getters and setters.
/// </summary>
public class PluginsControlWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets a PluginsControl in Lua use members registered for
		// that base.
		L.BeginClass(typeof(PluginsControl), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("StartRecording", StartRecording);
		L.RegFunction("SaveEveryPlayVideo", SaveEveryPlayVideo);
		L.RegFunction("ScreenShot", ScreenShot);
		L.RegFunction("ScreenShotWithSize", ScreenShotWithSize);
		L.RegFunction("SureShare", SureShare);
		L.RegFunction("ShareImage", ShareImage);
		L.RegFunction("Exchange_Camera", Exchange_Camera);
		L.RegFunction("Refresh_Camera", Refresh_Camera);
		L.RegFunction("Refresh_DreamBox", Refresh_DreamBox);
		L.RegFunction("PlayAudio", PlayAudio);
		L.RegFunction("Audio_Back", Audio_Back);
		// __eq lets Lua's == compare two components by UnityEngine.Object equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// Instance uses static accessors that ignore any receiver, unlike the five instance fields
		// that follow, which need the component at index 1.
		L.RegVar("Instance", get_Instance, set_Instance);
		L.RegVar("SharePicture", get_SharePicture, set_SharePicture);
		L.RegVar("PictureShot", get_PictureShot, set_PictureShot);
		L.RegVar("wechatplugins", get_wechatplugins, set_wechatplugins);
		L.RegVar("ScreenShotCallback", get_ScreenShotCallback, set_ScreenShotCallback);
		L.RegVar("mediaPlay", get_mediaPlay, set_mediaPlay);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecording(IntPtr L)
	{
		try
		{
			// Three values are expected: the component, the number and the callback. Any other
			// count raises a Lua error before anything is read.
			ToLua.CheckArgsCount(L, 3);
			// CheckObject requires index 1 to hold a PluginsControl, so a dot call with no
			// receiver raises an error.
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			// luaL_checknumber raises a Lua error for a non-number; the double it returns is
			// narrowed to a float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			VoidDelegate arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			// A value that is not a Lua function must already be a VoidDelegate object, or
			// CheckObject raises an error.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (VoidDelegate)ToLua.CheckObject(L, 3, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				// The Lua function is wrapped so that C# can invoke it as a VoidDelegate.
				arg1 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			obj.StartRecording(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveEveryPlayVideo(IntPtr L)
	{
		try
		{
			// Takes only the component, so Lua calls it with a colon and no arguments.
			ToLua.CheckArgsCount(L, 1);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			obj.SaveEveryPlayVideo();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenShot(IntPtr L)
	{
		try
		{
			// Takes the component and one callback, converted the same way as in StartRecording.
			ToLua.CheckArgsCount(L, 2);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			VoidDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// Here the callback is at index 2, because ScreenShot takes no number.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
			}

			obj.ScreenShot(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenShotWithSize(IntPtr L)
	{
		try
		{
			// Six values are expected: the component, four numbers and a Texture2DDelegate
			// callback.
			ToLua.CheckArgsCount(L, 6);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			// Each number is cast to int, truncating toward zero: 100.7 gives 100 and -0.5 gives
			// 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The four numbers are passed on in their stack order, indices 2 to 5.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			Texture2DDelegate arg4 = null;
			LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

			// The same function-or-delegate choice as in StartRecording, here for a
			// Texture2DDelegate.
			if (funcType6 != LuaTypes.LUA_TFUNCTION)
			{
				 arg4 = (Texture2DDelegate)ToLua.CheckObject(L, 6, typeof(Texture2DDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				arg4 = DelegateFactory.CreateDelegate(typeof(Texture2DDelegate), func) as Texture2DDelegate;
			}

			obj.ScreenShotWithSize(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SureShare(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			// The bool result is pushed as Lua's single return value.
			bool o = obj.SureShare();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShareImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			// The callback type is an Action of PluginsControl.ShareImageResultType, so the
			// wrapped Lua function is given that result value when it is invoked.
			System.Action<PluginsControl.ShareImageResultType> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 // Otherwise the value must already be an Action of that type.
				 arg0 = (System.Action<PluginsControl.ShareImageResultType>)ToLua.CheckObject(L, 2, typeof(System.Action<PluginsControl.ShareImageResultType>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<PluginsControl.ShareImageResultType>), func) as System.Action<PluginsControl.ShareImageResultType>;
			}

			obj.ShareImage(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exchange_Camera(IntPtr L)
	{
		try
		{
			// Takes only the component; the same holds for Refresh_Camera, Refresh_DreamBox and
			// Audio_Back.
			ToLua.CheckArgsCount(L, 1);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			obj.Exchange_Camera();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Refresh_Camera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			obj.Refresh_Camera();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Refresh_DreamBox(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			obj.Refresh_DreamBox();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			// A string is read at index 2 and a GameObject at index 3; CheckUnityObject raises an
			// error for any other object type.
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.GameObject));
			obj.PlayAudio(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Audio_Back(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PluginsControl obj = (PluginsControl)ToLua.CheckObject(L, 1, typeof(PluginsControl));
			obj.Audio_Back();
			return 0;
		}
		catch(Exception e)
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
			// A value that is not a UnityEngine.Object fails the cast, and the catch turns that
			// into a Lua error; Unity's == also treats a destroyed object as null.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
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
		// There is no try block here: a nil receiver gives nil instead of an error.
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
			// This is static, so no object is read from the stack; the current
			// PluginsControl.Instance is pushed as it is.
			ToLua.Push(L, PluginsControl.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SharePicture(IntPtr L)
	{
		object o = null;

		try
		{
			// The component is at index 1. When it is nil, reading the field throws, and the catch
			// reports that as indexing a nil value instead of the exception text.
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			UnityEngine.Texture2D ret = obj.SharePicture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SharePicture on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PictureShot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Same pattern, for the CaptureAndSave field.
			CaptureAndSave ret = obj.PictureShot;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PictureShot on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wechatplugins(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Same pattern, for the WeChatPluginScript field.
			WeChatPluginScript ret = obj.wechatplugins;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wechatplugins on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScreenShotCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Pushes the stored Texture2DDelegate, which may have been set through
			// set_ScreenShotCallback.
			Texture2DDelegate ret = obj.ScreenShotCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ScreenShotCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mediaPlay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Same pattern, for the MediaPlayerCtrl field.
			MediaPlayerCtrl ret = obj.mediaPlay;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mediaPlay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// The new value is at index 2 and must be a PluginsControl; replacing the static field
			// changes it for C# readers too.
			PluginsControl arg0 = (PluginsControl)ToLua.CheckUnityObject(L, 2, typeof(PluginsControl));
			PluginsControl.Instance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SharePicture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// The object is read from index 1 before the value; a value of another type raises an
			// error through the catch.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Texture2D));
			obj.SharePicture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SharePicture on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PictureShot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Only a CaptureAndSave is accepted as the new PictureShot.
			CaptureAndSave arg0 = (CaptureAndSave)ToLua.CheckUnityObject(L, 2, typeof(CaptureAndSave));
			obj.PictureShot = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PictureShot on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wechatplugins(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Only a WeChatPluginScript is accepted.
			WeChatPluginScript arg0 = (WeChatPluginScript)ToLua.CheckUnityObject(L, 2, typeof(WeChatPluginScript));
			obj.wechatplugins = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wechatplugins on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScreenShotCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			Texture2DDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// A Lua function is wrapped into a Texture2DDelegate; anything else must already be
			// one.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Texture2DDelegate)ToLua.CheckObject(L, 2, typeof(Texture2DDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Texture2DDelegate), func) as Texture2DDelegate;
			}

			// The delegate replaces any earlier one.
			obj.ScreenShotCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ScreenShotCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mediaPlay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PluginsControl obj = (PluginsControl)o;
			// Only a MediaPlayerCtrl is accepted, and the previous reference is simply replaced.
			MediaPlayerCtrl arg0 = (MediaPlayerCtrl)ToLua.CheckUnityObject(L, 2, typeof(MediaPlayerCtrl));
			obj.mediaPlay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mediaPlay on a nil value" : e.Message);
		}
	}
}
