/// <summary>
/// Exposes EasyAR.VideoPlayerBaseBehaviour to Lua through the ToLua binding layer. Register
/// declares the class, with MonoBehaviour as its base, and binds each Lua-visible name to one of
/// the static callbacks below. Each callback receives the raw Lua state and reads its arguments
/// from numbered stack slots, with slot 1 normally holding the instance. It then calls the matching
/// C# member, pushes any result and returns the count of values pushed. Failures are caught and
/// raised as Lua errors through toluaL_exception, except in Lua_ToString and the three event
/// getters, which have no try block. Events use a two-step protocol: the getter hands out an
/// EventObject, and the setter reads back its op and func to add or remove a Lua-backed
/// System.EventHandler.
/// </summary>
public class EasyAR_VideoPlayerBaseBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Everything registered between BeginClass and EndClass goes into this class's Lua table,
		// so any new binding must be added before the EndClass call. Passing MonoBehaviour as the
		// base type links this table to that class's bindings.
		L.BeginClass(typeof(EasyAR.VideoPlayerBaseBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		// RegFunction entries are methods called from Lua with the instance in slot 1, for example
		// player:Open().
		L.RegFunction("Open", new LuaInterface.LuaCSFunction(Open));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		L.RegFunction("Play", new LuaInterface.LuaCSFunction(Play));
		L.RegFunction("Pause", new LuaInterface.LuaCSFunction(Pause));
		L.RegFunction("Stop", new LuaInterface.LuaCSFunction(Stop));
		L.RegFunction("Seek", new LuaInterface.LuaCSFunction(Seek));
		L.RegFunction("CurPosition", new LuaInterface.LuaCSFunction(CurPosition));
		L.RegFunction("Width", new LuaInterface.LuaCSFunction(Width));
		L.RegFunction("Height", new LuaInterface.LuaCSFunction(Height));
		L.RegFunction("Duration", new LuaInterface.LuaCSFunction(Duration));
		// __eq is Lua's equality metamethod, so == between two wrapped objects in Lua is routed to
		// op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring is consulted by Lua's tostring and print, which then reach Lua_ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// RegVar pairs a getter with a setter: reading player.VideoScalePlane in Lua runs the get_
		// callback, and assigning to it runs the set_ callback.
		L.RegVar("VideoScalePlane", new LuaInterface.LuaCSFunction(get_VideoScalePlane), new LuaInterface.LuaCSFunction(set_VideoScalePlane));
		L.RegVar("VideoScaleFactorBase", new LuaInterface.LuaCSFunction(get_VideoScaleFactorBase), new LuaInterface.LuaCSFunction(set_VideoScaleFactorBase));
		L.RegVar("DisplayTextMessage", new LuaInterface.LuaCSFunction(get_DisplayTextMessage), new LuaInterface.LuaCSFunction(set_DisplayTextMessage));
		L.RegVar("Path", new LuaInterface.LuaCSFunction(get_Path), new LuaInterface.LuaCSFunction(set_Path));
		L.RegVar("Storage", new LuaInterface.LuaCSFunction(get_Storage), new LuaInterface.LuaCSFunction(set_Storage));
		L.RegVar("Type", new LuaInterface.LuaCSFunction(get_Type), new LuaInterface.LuaCSFunction(set_Type));
		L.RegVar("VideoScaleMode", new LuaInterface.LuaCSFunction(get_VideoScaleMode), new LuaInterface.LuaCSFunction(set_VideoScaleMode));
		L.RegVar("EnableAutoPlay", new LuaInterface.LuaCSFunction(get_EnableAutoPlay), new LuaInterface.LuaCSFunction(set_EnableAutoPlay));
		L.RegVar("EnableLoop", new LuaInterface.LuaCSFunction(get_EnableLoop), new LuaInterface.LuaCSFunction(set_EnableLoop));
		L.RegVar("OpenWhenStart", new LuaInterface.LuaCSFunction(get_OpenWhenStart), new LuaInterface.LuaCSFunction(set_OpenWhenStart));
		L.RegVar("VideoPlayer", new LuaInterface.LuaCSFunction(get_VideoPlayer), new LuaInterface.LuaCSFunction(set_VideoPlayer));
		L.RegVar("Volume", new LuaInterface.LuaCSFunction(get_Volume), new LuaInterface.LuaCSFunction(set_Volume));
		// The three event entries also get setters, because a Lua statement such as
		// player.VideoReadyEvent = player.VideoReadyEvent + f ends by assigning, which is what
		// reaches set_VideoReadyEvent.
		L.RegVar("VideoReadyEvent", new LuaInterface.LuaCSFunction(get_VideoReadyEvent), new LuaInterface.LuaCSFunction(set_VideoReadyEvent));
		L.RegVar("VideoReachEndEvent", new LuaInterface.LuaCSFunction(get_VideoReachEndEvent), new LuaInterface.LuaCSFunction(set_VideoReachEndEvent));
		L.RegVar("VideoErrorEvent", new LuaInterface.LuaCSFunction(get_VideoErrorEvent), new LuaInterface.LuaCSFunction(set_VideoErrorEvent));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Open(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance itself, is allowed. Any other count raises a Lua
			// error before the player is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies the type of slot 1, so a nil or foreign value fails here rather
			// than at the call below.
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			obj.Open();
			// Open returns nothing, so zero values are reported back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			// Zero results are returned, for the same reason as Open.
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			// The success flag from Play is passed to Lua as a boolean. Returning 1 tells Lua one
			// value is on the stack.
			bool o = obj.Play();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			// Like Play, the boolean result is passed through unchanged.
			bool o = obj.Pause();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			// Like Play, the boolean result is passed through unchanged.
			bool o = obj.Stop();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Seek(System.IntPtr L)
	{
		try
		{
			// Seek takes two arguments: the instance in slot 1 and the target position in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			// luaL_checknumber yields a double, and the cast truncates toward zero. For example,
			// 2.9 becomes 2 and -1.5 becomes -1. A non-number in slot 2 raises a Lua error.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Seek(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CurPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			int o = obj.CurPosition();
			// The int from CurPosition is pushed as a Lua integer, with no unit conversion in this
			// wrapper.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Width(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			int o = obj.Width();
			// The width is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Height(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			int o = obj.Height();
			// The height is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Duration(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			int o = obj.Duration();
			// The int from Duration is pushed as is, so Lua sees the same units as CurPosition and
			// Seek.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. An operand that is not a UnityEngine.Object fails the
			// cast and is reported through the catch as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so this uses Unity's overloaded ==
			// rather than plain reference equality. Under that overload, a destroyed object
			// compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// There is no try block here, so the only guard is the null check that follows.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			// A null object becomes nil, so tostring yields nil rather than a string.
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoScalePlane(System.IntPtr L)
	{
		// obj is declared outside the try so that the catch can tell whether slot 1 was nil.
		object obj = null;

		try
		{
			// ToObject does not check the type. A wrong value in slot 1 fails the cast on the next
			// line with obj non-null, so the error shows the exception message.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			EasyAR.VideoPlayerBaseBehaviour.ScalePlane ret = o.VideoScalePlane;
			// ScalePlane is an enum, so the enum overload of ToLua.Push is used instead of a
			// numeric push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When slot 1 was nil, the message copies Lua's own wording for indexing nil. Any
			// other failure keeps the exception's message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoScalePlane on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoScaleFactorBase(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			float ret = o.VideoScaleFactorBase;
			// The float is widened to a Lua number (double) without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoScaleFactorBase on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DisplayTextMessage(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool ret = o.DisplayTextMessage;
			// The flag is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DisplayTextMessage on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Path(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			string ret = o.Path;
			// The string is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Path on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Storage(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			EasyAR.StorageType ret = o.Storage;
			// StorageType is pushed with the enum overload of ToLua.Push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Storage on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Type(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			EasyAR.VideoPlayer.VideoType ret = o.Type;
			// VideoType is nested in EasyAR.VideoPlayer and is pushed the same way as the other
			// enums.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoScaleMode(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			EasyAR.VideoPlayerBaseBehaviour.ScaleMode ret = o.VideoScaleMode;
			// ScaleMode is pushed with the enum overload of ToLua.Push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoScaleMode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableAutoPlay(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool ret = o.EnableAutoPlay;
			// The flag is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EnableAutoPlay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableLoop(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool ret = o.EnableLoop;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EnableLoop on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OpenWhenStart(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool ret = o.OpenWhenStart;
			// The flag is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index OpenWhenStart on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoPlayer(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			EasyAR.VideoPlayer ret = o.VideoPlayer;
			// The VideoPlayer reference is pushed with PushObject, the general object path, rather
			// than an enum or primitive push.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoPlayer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Volume(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			float ret = o.Volume;
			// Volume is widened from float to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Volume on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoReadyEvent(System.IntPtr L)
	{
		// Each read builds a fresh EventObject that carries only the event's full name. It reads
		// neither slot 1 nor the current handlers. The event setter later expects this object back
		// with op and func filled in.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.VideoPlayerBaseBehaviour.VideoReadyEvent"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoReachEndEvent(System.IntPtr L)
	{
		// Like get_VideoReadyEvent, this returns a new EventObject tagged with this event's name.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.VideoPlayerBaseBehaviour.VideoReachEndEvent"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VideoErrorEvent(System.IntPtr L)
	{
		// Like get_VideoReadyEvent, this returns a new EventObject tagged with this event's name.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("EasyAR.VideoPlayerBaseBehaviour.VideoErrorEvent"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoScalePlane(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// CheckObject with the enum type rejects a slot-2 value of the wrong type before the
			// property is assigned.
			EasyAR.VideoPlayerBaseBehaviour.ScalePlane arg0 = (EasyAR.VideoPlayerBaseBehaviour.ScalePlane)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.VideoPlayerBaseBehaviour.ScalePlane));
			o.VideoScalePlane = arg0;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoScalePlane on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoScaleFactorBase(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// The Lua double is narrowed to float, so precision can drop. For example, 0.1 is
			// stored as the nearest float, about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.VideoScaleFactorBase = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoScaleFactorBase on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DisplayTextMessage(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// luaL_checkboolean rejects a non-boolean value in slot 2 with a Lua error.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			o.DisplayTextMessage = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DisplayTextMessage on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Path(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// CheckString reads slot 2 as a string before the assignment.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.Path = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Path on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Storage(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// The StorageType value is checked by type before assignment.
			EasyAR.StorageType arg0 = (EasyAR.StorageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.StorageType));
			o.Storage = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Storage on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Type(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// The nested VideoType enum is checked by type before assignment.
			EasyAR.VideoPlayer.VideoType arg0 = (EasyAR.VideoPlayer.VideoType)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.VideoPlayer.VideoType));
			o.Type = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoScaleMode(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// The ScaleMode value is checked by type before assignment.
			EasyAR.VideoPlayerBaseBehaviour.ScaleMode arg0 = (EasyAR.VideoPlayerBaseBehaviour.ScaleMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.VideoPlayerBaseBehaviour.ScaleMode));
			o.VideoScaleMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoScaleMode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableAutoPlay(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			o.EnableAutoPlay = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EnableAutoPlay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableLoop(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			o.EnableLoop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EnableLoop on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OpenWhenStart(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			o.OpenWhenStart = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index OpenWhenStart on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoPlayer(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// The replacement VideoPlayer is type-checked before it is stored on the behaviour.
			EasyAR.VideoPlayer arg0 = (EasyAR.VideoPlayer)LuaInterface.ToLua.CheckObject(L, 2, typeof(EasyAR.VideoPlayer));
			o.VideoPlayer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VideoPlayer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Volume(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EasyAR.VideoPlayerBaseBehaviour o = (EasyAR.VideoPlayerBaseBehaviour)obj;
			// The value is narrowed from double to float. This wrapper does not clamp it to any
			// range.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.Volume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Volume on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoReadyEvent(System.IntPtr L)
	{
		try
		{
			// Unlike the property setters, event setters type-check the instance with CheckObject.
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			// Only userdata, the EventObject returned by the getter, is accepted. Assigning a
			// plain Lua function directly is rejected below with an error that mirrors C#'s rule
			// on events.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.VideoPlayerBaseBehaviour.VideoReadyEvent' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.VideoPlayerBaseBehaviour'");
			}

			// Any op other than Add or Sub falls through both branches and leaves the event
			// unchanged.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// DelegateFactory wraps the Lua function in a System.EventHandler so that the C#
				// event can invoke it.
				System.EventHandler ev = (System.EventHandler)DelegateFactory.CreateDelegate(typeof(System.EventHandler), arg0.func);
				obj.VideoReadyEvent += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				// LuaMisc.GetEventHandler supplies the event's current combined delegate, so its
				// individual subscribers can be inspected.
				System.EventHandler ev = (System.EventHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.VideoPlayerBaseBehaviour), "VideoReadyEvent");
				// GetInvocationList splits the multicast delegate into single handlers, in
				// subscription order.
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.EventHandler)ds[i];
					// Handlers added from C# do not have a LuaDelegate target. The as cast makes
					// them null, and the check skips them.
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// The match is decided by == between the stored function and the one passed
					// with -=.
					if (ld != null && ld.func == arg0.func)
					{
						// Only the first matching handler is removed, and break stops the scan. A
						// function added twice therefore needs two -= to be fully detached.
						obj.VideoReadyEvent -= ev;
						// The removed handler's function is passed to the state's DelayDispose
						// rather than being disposed inline.
						l.DelayDispose(ld.func);
						break;
					}
				}	

				// The function reference carried by the EventObject is disposed after the search,
				// whether or not a match was found.
				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoReachEndEvent(System.IntPtr L)
	{
		try
		{
			// The instance is type-checked the same way as in set_VideoReadyEvent.
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			// A plain function is refused with the message below. Only the EventObject from
			// get_VideoReachEndEvent is accepted.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.VideoPlayerBaseBehaviour.VideoReachEndEvent' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.VideoPlayerBaseBehaviour'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// A Lua-backed EventHandler is created and subscribed to VideoReachEndEvent.
				System.EventHandler ev = (System.EventHandler)DelegateFactory.CreateDelegate(typeof(System.EventHandler), arg0.func);
				obj.VideoReachEndEvent += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				// The current handler chain of VideoReachEndEvent is looked up by name.
				System.EventHandler ev = (System.EventHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.VideoPlayerBaseBehaviour), "VideoReachEndEvent");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.EventHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Entries are matched by their Lua function. Non-Lua subscribers are skipped
					// because ld is null.
					if (ld != null && ld.func == arg0.func)
					{
						// One matching subscription is removed, then the scan stops.
						obj.VideoReachEndEvent -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}	

				// The function reference passed with -= is released either way.
				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_VideoErrorEvent(System.IntPtr L)
	{
		try
		{
			// The event target must be a VideoPlayerBaseBehaviour, or a Lua error is raised.
			EasyAR.VideoPlayerBaseBehaviour obj = (EasyAR.VideoPlayerBaseBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(EasyAR.VideoPlayerBaseBehaviour));
			LuaInterface.EventObject arg0 = null;

			// Slot 2 must be the EventObject from get_VideoErrorEvent. Anything else is rejected
			// with the error below.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EasyAR.VideoPlayerBaseBehaviour.VideoErrorEvent' can only appear on the left hand side of += or -= when used outside of the type 'EasyAR.VideoPlayerBaseBehaviour'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// The Lua function becomes an EventHandler that is subscribed to VideoErrorEvent.
				System.EventHandler ev = (System.EventHandler)DelegateFactory.CreateDelegate(typeof(System.EventHandler), arg0.func);
				obj.VideoErrorEvent += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				// The current VideoErrorEvent handler chain is looked up by name.
				System.EventHandler ev = (System.EventHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(EasyAR.VideoPlayerBaseBehaviour), "VideoErrorEvent");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (System.EventHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// Only a handler whose LuaDelegate holds the same function counts as a match.
					if (ld != null && ld.func == arg0.func)
					{
						// One matching handler is unsubscribed, its function is queued through
						// DelayDispose, and the loop ends.
						obj.VideoErrorEvent -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}	

				// The function reference carried by the EventObject is released whether or not a
				// match was found.
				arg0.func.Dispose();
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
