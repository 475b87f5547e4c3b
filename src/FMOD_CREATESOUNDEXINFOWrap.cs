/*
 * Lets Lua scripts create and edit FMOD's CREATESOUNDEXINFO struct through tolua: Register
 * declares the class, a New constructor, a __tostring handler and a getter/setter pair for each
 * exposed field. Each accessor takes the struct from Lua stack slot 1 and unboxes it into a local
 * copy. Getters push one field onto the stack; setters read slot 2, assign the field on the copy
 * and hand the copy back with ToLua.SetBack, since otherwise the edit would stay in the local. The
 * field's type picks the conversion: int uses Lua integers, uint uses Lua numbers, IntPtr uses
 * light userdata, enums and delegates go through ToLua's object calls, and Lua functions are
 * wrapped as delegates. Exceptions become Lua errors, with a message naming the field when slot 1
 * held nothing.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static callbacks, and all of them but Register are private, so Lua reaches them only
/// through the function pointers that Register hands to the LuaState.
/// </summary>
public class FMOD_CREATESOUNDEXINFOWrap
{
	/// <summary>
	/// Builds the Lua-side class in one pass. Each RegFunction and RegVar call between BeginClass
	/// and EndClass attaches a name to the class being built. Moving a registration after EndClass
	/// would detach it from this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers the struct type with a null base, so the Lua class inherits no members from
		// another wrapped type.
		L.BeginClass(typeof(FMOD.CREATESOUNDEXINFO), null);
		// Lua code calls New() with no arguments; the callback ignores anything passed and returns
		// a zeroed struct.
		L.RegFunction("New", _CreateFMOD_CREATESOUNDEXINFO);
		// Hooks Lua's tostring() so printing the value shows the .NET ToString text, not a raw
		// userdata address.
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar maps a field name to a getter and a setter: reading info.cbsize in Lua runs
		// get_cbsize, and assigning to it runs set_cbsize with the new value in stack slot 2.
		L.RegVar("cbsize", get_cbsize, set_cbsize);
		L.RegVar("length", get_length, set_length);
		L.RegVar("fileoffset", get_fileoffset, set_fileoffset);
		L.RegVar("numchannels", get_numchannels, set_numchannels);
		L.RegVar("defaultfrequency", get_defaultfrequency, set_defaultfrequency);
		L.RegVar("format", get_format, set_format);
		L.RegVar("decodebuffersize", get_decodebuffersize, set_decodebuffersize);
		L.RegVar("initialsubsound", get_initialsubsound, set_initialsubsound);
		L.RegVar("numsubsounds", get_numsubsounds, set_numsubsounds);
		// inclusionlist and inclusionlistnum are registered and handled separately; setting one
		// leaves the other unchanged.
		L.RegVar("inclusionlist", get_inclusionlist, set_inclusionlist);
		L.RegVar("inclusionlistnum", get_inclusionlistnum, set_inclusionlistnum);
		// The next three fields and the six fileuser* callbacks hold delegates; their setters
		// accept either a Lua function, which gets wrapped, or a delegate object.
		L.RegVar("pcmreadcallback", get_pcmreadcallback, set_pcmreadcallback);
		L.RegVar("pcmsetposcallback", get_pcmsetposcallback, set_pcmsetposcallback);
		L.RegVar("nonblockcallback", get_nonblockcallback, set_nonblockcallback);
		L.RegVar("dlsname", get_dlsname, set_dlsname);
		L.RegVar("encryptionkey", get_encryptionkey, set_encryptionkey);
		L.RegVar("maxpolyphony", get_maxpolyphony, set_maxpolyphony);
		L.RegVar("userdata", get_userdata, set_userdata);
		L.RegVar("suggestedsoundtype", get_suggestedsoundtype, set_suggestedsoundtype);
		L.RegVar("fileuseropen", get_fileuseropen, set_fileuseropen);
		L.RegVar("fileuserclose", get_fileuserclose, set_fileuserclose);
		L.RegVar("fileuserread", get_fileuserread, set_fileuserread);
		L.RegVar("fileuserseek", get_fileuserseek, set_fileuserseek);
		L.RegVar("fileuserasyncread", get_fileuserasyncread, set_fileuserasyncread);
		L.RegVar("fileuserasynccancel", get_fileuserasynccancel, set_fileuserasynccancel);
		L.RegVar("fileuserdata", get_fileuserdata, set_fileuserdata);
		L.RegVar("channelorder", get_channelorder, set_channelorder);
		L.RegVar("channelmask", get_channelmask, set_channelmask);
		L.RegVar("initialsoundgroup", get_initialsoundgroup, set_initialsoundgroup);
		L.RegVar("initialseekposition", get_initialseekposition, set_initialseekposition);
		L.RegVar("initialseekpostype", get_initialseekpostype, set_initialseekpostype);
		L.RegVar("ignoresetfilesystem", get_ignoresetfilesystem, set_ignoresetfilesystem);
		L.RegVar("audioqueuepolicy", get_audioqueuepolicy, set_audioqueuepolicy);
		L.RegVar("minmidigranularity", get_minmidigranularity, set_minmidigranularity);
		L.RegVar("nonblockthreadid", get_nonblockthreadid, set_nonblockthreadid);
		// Closes the class that BeginClass opened; registrations after this point would not belong
		// to CREATESOUNDEXINFO.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT-compiled builds pass this static method to native Lua as a C function
	/// pointer. Each callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFMOD_CREATESOUNDEXINFO(IntPtr L)
	{
		// default() gives a struct with every numeric field zero, every pointer IntPtr.Zero and
		// every delegate null; PushValue puts that value onto the stack as the new object.
		ToLua.PushValue(L, default(FMOD.CREATESOUNDEXINFO));
		// Tells Lua that one value, the new struct, was left on the stack as the result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Slot 1 is the value tostring() was called on.
		object obj = ToLua.ToObject(L, 1);

		// A nil in slot 1 makes ToObject yield null; that case is checked here so ToString is
		// never called on null.
		if (obj != null)
		{
			// Uses the struct's own ToString override if it has one, and otherwise the .NET
			// default of the type name.
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			// Returning nil rather than raising an error keeps tostring() on a nil value from
			// failing.
			LuaDLL.lua_pushnil(L);
		}

		// Either branch pushes exactly one value, so the count is 1 in both cases.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cbsize(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver (o still null) from any
		// other failure.
		object o = null;

		try
		{
			// Slot 1 is the receiver: Lua passes the struct being indexed as the first argument of
			// a field getter.
			o = ToLua.ToObject(L, 1);
			// Unboxing copies the struct out of the boxed object. A null o makes this throw
			// NullReferenceException, and an object of another type makes it throw
			// InvalidCastException; both land in the catch.
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Reads from the local copy, so the value Lua holds is not touched by a getter.
			int ret = obj.cbsize;
			// int fields go out as Lua integers, so a numchannels of 2 comes back to Lua as 2, not
			// 2.0.
			LuaDLL.lua_pushinteger(L, ret);
			// One pushed result; the struct copy is discarded when the method returns.
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the error in Lua and its return value is handed back as the
			// callback's result. With nil in slot 1 the message reads "attempt to index cbsize on
			// a nil value"; with a wrong-typed receiver, the cast exception's own message is used.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cbsize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_length(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint ret = obj.length;
			// uint fields go out as Lua numbers (doubles). A double holds every uint exactly, so
			// even 4294967295 comes back unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index length on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileoffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint ret = obj.fileoffset;
			// Same double-based push as length; a fileoffset of 4096 reaches Lua as the number
			// 4096.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileoffset on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_numchannels(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same int path as cbsize: the value reaches Lua as an integer with no conversion.
			int ret = obj.numchannels;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index numchannels on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultfrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.defaultfrequency;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index defaultfrequency on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_format(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_FORMAT ret = obj.format;
			// Enum fields are pushed through ToLua.Push, which decides how an enum appears in Lua;
			// no integer conversion is done here.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index format on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_decodebuffersize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint ret = obj.decodebuffersize;
			// decodebuffersize is a uint and so follows the same Lua number path as length.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index decodebuffersize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initialsubsound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.initialsubsound;
			// initialsubsound is an int, pushed the same way as numchannels.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialsubsound on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_numsubsounds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.numsubsounds;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index numsubsounds on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inclusionlist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			IntPtr ret = obj.inclusionlist;
			// Pointer fields become light userdata holding the raw address. An IntPtr.Zero field
			// is pushed as a light userdata with a null address, which is not the same as nil in
			// Lua.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index inclusionlist on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inclusionlistnum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.inclusionlistnum;
			// The count is read on its own; nothing checks it against the inclusionlist pointer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index inclusionlistnum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pcmreadcallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_PCMREADCALLBACK ret = obj.pcmreadcallback;
			// Delegate fields are handed to ToLua.Push as objects, so Lua receives whatever
			// delegate is stored, including a wrapped Lua function set earlier through the setter.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pcmreadcallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pcmsetposcallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_PCMSETPOSCALLBACK ret = obj.pcmsetposcallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pcmsetposcallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nonblockcallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_NONBLOCKCALLBACK ret = obj.nonblockcallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index nonblockcallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dlsname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			IntPtr ret = obj.dlsname;
			// dlsname is an IntPtr, so Lua gets the address itself, not the text it may point to.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dlsname on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_encryptionkey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			IntPtr ret = obj.encryptionkey;
			// Like dlsname, only the pointer value crosses into Lua; no bytes behind it are read.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index encryptionkey on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxpolyphony(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.maxpolyphony;
			// maxpolyphony is an int and goes out as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maxpolyphony on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			IntPtr ret = obj.userdata;
			// userdata comes back as the same light userdata a script stored with the setter, or a
			// null-address light userdata on a fresh struct.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index userdata on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_suggestedsoundtype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_TYPE ret = obj.suggestedsoundtype;
			// SOUND_TYPE is an enum and takes the same ToLua.Push path as format.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index suggestedsoundtype on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuseropen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_OPENCALLBACK ret = obj.fileuseropen;
			// The first of six file callback getters; each pushes its stored delegate the same
			// way, whatever its delegate type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuseropen on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuserclose(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_CLOSECALLBACK ret = obj.fileuserclose;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserclose on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuserread(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_READCALLBACK ret = obj.fileuserread;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserread on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuserseek(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_SEEKCALLBACK ret = obj.fileuserseek;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserseek on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuserasyncread(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_ASYNCREADCALLBACK ret = obj.fileuserasyncread;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserasyncread on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuserasynccancel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_ASYNCCANCELCALLBACK ret = obj.fileuserasynccancel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserasynccancel on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileuserdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			IntPtr ret = obj.fileuserdata;
			// fileuserdata is a pointer and uses light userdata like the other IntPtr fields.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserdata on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channelorder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.CHANNELORDER ret = obj.channelorder;
			// CHANNELORDER is an enum pushed through ToLua.Push.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index channelorder on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channelmask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.CHANNELMASK ret = obj.channelmask;
			// CHANNELMASK is an enum too, so a combined mask value is pushed as one enum object,
			// not split into flags.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index channelmask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initialsoundgroup(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			IntPtr ret = obj.initialsoundgroup;
			// The sound group arrives in Lua as a raw address, not as a wrapped FMOD object.
			LuaDLL.lua_pushlightuserdata(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialsoundgroup on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initialseekposition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint ret = obj.initialseekposition;
			// A uint again, pushed as a double like length.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialseekposition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initialseekpostype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.TIMEUNIT ret = obj.initialseekpostype;
			// TIMEUNIT is an enum, pushed through ToLua.Push.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialseekpostype on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ignoresetfilesystem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.ignoresetfilesystem;
			// ignoresetfilesystem is an int, so it reaches Lua as an integer, not a boolean.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ignoresetfilesystem on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_audioqueuepolicy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint ret = obj.audioqueuepolicy;
			// audioqueuepolicy is a uint and uses the Lua number path.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index audioqueuepolicy on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minmidigranularity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint ret = obj.minmidigranularity;
			// minmidigranularity is a uint and uses the Lua number path.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index minmidigranularity on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nonblockthreadid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int ret = obj.nonblockthreadid;
			// nonblockthreadid is an int and goes out as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index nonblockthreadid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cbsize(IntPtr L)
	{
		// Kept outside the try for the same reason as in the getters: the catch uses it to spot a
		// nil receiver.
		object o = null;

		try
		{
			// For a field assignment Lua passes the struct in slot 1 and the new value in slot 2.
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// luaL_checknumber rejects a slot 2 that is not a number. The cast drops the fraction
			// toward zero: 2.9 becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The assignment changes only the unboxed local copy held in obj.
			obj.cbsize = arg0;
			// Writes the edited copy back to slot 1. Without this step the struct Lua holds would
			// keep its old cbsize.
			ToLua.SetBack(L, 1, obj);
			// Zero results: a field assignment in Lua expects nothing back.
			return 0;
		}
		catch (Exception e)
		{
			// Failures in the cast, the number check or SetBack all end here; only a nil receiver
			// gets the field-named message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cbsize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_length(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// The double from Lua is cast to uint, dropping any fraction: 44100.7 becomes 44100.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.length = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index length on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileoffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// As with every setter, the edit is made on the copy first and only reaches Lua
			// through the SetBack on the next line.
			obj.fileoffset = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileoffset on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_numchannels(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same truncating int cast as cbsize: a value of 6.0 stores 6.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.numchannels = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index numchannels on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defaultfrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.defaultfrequency = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index defaultfrequency on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_format(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// CheckObject checks slot 2 against the enum type, and the result is unboxed to
			// SOUND_FORMAT. If that result were null, the unboxing would throw and the catch would
			// report e.Message, because o is not null.
			FMOD.SOUND_FORMAT arg0 = (FMOD.SOUND_FORMAT)ToLua.CheckObject(L, 2, typeof(FMOD.SOUND_FORMAT));
			obj.format = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index format on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_decodebuffersize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same truncating uint cast as length.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.decodebuffersize = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index decodebuffersize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initialsubsound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.initialsubsound = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialsubsound on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_numsubsounds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.numsubsounds = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index numsubsounds on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inclusionlist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// lua_touserdata yields the address of a full or light userdata and a null pointer for
			// any other Lua value, so assigning nil, a number or a string stores IntPtr.Zero.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			obj.inclusionlist = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index inclusionlist on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inclusionlistnum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Stores the count only; the pointer in inclusionlist is left as it was.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.inclusionlistnum = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index inclusionlistnum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pcmreadcallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Starts as null and gets exactly one value from one of the two branches below.
			FMOD.SOUND_PCMREADCALLBACK arg0 = null;
			// The type of slot 2 picks how the callback is built: a Lua function needs wrapping,
			// anything else must already be a delegate.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				// Non-function values go through CheckObject against the delegate type, then a
				// cast; a value of another type makes this path throw.
				arg0 = (FMOD.SOUND_PCMREADCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.SOUND_PCMREADCALLBACK));
			}
			else
			{
				// Takes a reference to the Lua function so the delegate built next can call it.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory builds a delegate of the requested type around the Lua function.
				// The as cast yields null instead of throwing if the result is not a
				// SOUND_PCMREADCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.SOUND_PCMREADCALLBACK), func) as FMOD.SOUND_PCMREADCALLBACK;
			}

			// Replaces any previous callback on the copy; the old delegate is no longer referenced
			// by the struct.
			obj.pcmreadcallback = arg0;
			// Without this write-back the new callback would sit only in the local copy and Lua
			// would still see the old one.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pcmreadcallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pcmsetposcallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_PCMSETPOSCALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.SOUND_PCMSETPOSCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.SOUND_PCMSETPOSCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Same wrap step as pcmreadcallback, producing a SOUND_PCMSETPOSCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.SOUND_PCMSETPOSCALLBACK), func) as FMOD.SOUND_PCMSETPOSCALLBACK;
			}

			obj.pcmsetposcallback = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pcmsetposcallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nonblockcallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.SOUND_NONBLOCKCALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.SOUND_NONBLOCKCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.SOUND_NONBLOCKCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Same wrap step, producing a SOUND_NONBLOCKCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.SOUND_NONBLOCKCALLBACK), func) as FMOD.SOUND_NONBLOCKCALLBACK;
			}

			obj.nonblockcallback = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index nonblockcallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dlsname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same lua_touserdata rule as inclusionlist: only a userdata gives a non-zero address.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			obj.dlsname = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dlsname on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_encryptionkey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// The pointer is stored as-is; nothing is copied from the memory it points to.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			obj.encryptionkey = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index encryptionkey on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxpolyphony(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same truncating int cast as the other int setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxpolyphony = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maxpolyphony on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// A script can round-trip a light userdata: the address stored here is the one
			// get_userdata later pushes.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			obj.userdata = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index userdata on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_suggestedsoundtype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same CheckObject-and-unbox path as format, for the SOUND_TYPE enum.
			FMOD.SOUND_TYPE arg0 = (FMOD.SOUND_TYPE)ToLua.CheckObject(L, 2, typeof(FMOD.SOUND_TYPE));
			obj.suggestedsoundtype = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index suggestedsoundtype on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuseropen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_OPENCALLBACK arg0 = null;
			// The six file callback setters share the pcmreadcallback pattern and differ only in
			// delegate type and target field.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.FILE_OPENCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_OPENCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function as a FILE_OPENCALLBACK; the as cast gives null on a type
				// mismatch.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_OPENCALLBACK), func) as FMOD.FILE_OPENCALLBACK;
			}

			obj.fileuseropen = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuseropen on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuserclose(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_CLOSECALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.FILE_CLOSECALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_CLOSECALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function as a FILE_CLOSECALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_CLOSECALLBACK), func) as FMOD.FILE_CLOSECALLBACK;
			}

			obj.fileuserclose = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserclose on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuserread(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_READCALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.FILE_READCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_READCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function as a FILE_READCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_READCALLBACK), func) as FMOD.FILE_READCALLBACK;
			}

			obj.fileuserread = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserread on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuserseek(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_SEEKCALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.FILE_SEEKCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_SEEKCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function as a FILE_SEEKCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_SEEKCALLBACK), func) as FMOD.FILE_SEEKCALLBACK;
			}

			obj.fileuserseek = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserseek on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuserasyncread(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_ASYNCREADCALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.FILE_ASYNCREADCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_ASYNCREADCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function as a FILE_ASYNCREADCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_ASYNCREADCALLBACK), func) as FMOD.FILE_ASYNCREADCALLBACK;
			}

			obj.fileuserasyncread = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserasyncread on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuserasynccancel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			FMOD.FILE_ASYNCCANCELCALLBACK arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FMOD.FILE_ASYNCCANCELCALLBACK)ToLua.CheckObject(L, 2, typeof(FMOD.FILE_ASYNCCANCELCALLBACK));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function as a FILE_ASYNCCANCELCALLBACK.
				arg0 = DelegateFactory.CreateDelegate(typeof(FMOD.FILE_ASYNCCANCELCALLBACK), func) as FMOD.FILE_ASYNCCANCELCALLBACK;
			}

			obj.fileuserasynccancel = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserasynccancel on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fileuserdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Non-userdata values store IntPtr.Zero, as in the other pointer setters.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			obj.fileuserdata = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileuserdata on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channelorder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Enum value from slot 2, checked and unboxed the same way as format.
			FMOD.CHANNELORDER arg0 = (FMOD.CHANNELORDER)ToLua.CheckObject(L, 2, typeof(FMOD.CHANNELORDER));
			obj.channelorder = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index channelorder on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channelmask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Same enum path; a mask built in Lua must arrive as a CHANNELMASK object to pass the
			// check.
			FMOD.CHANNELMASK arg0 = (FMOD.CHANNELMASK)ToLua.CheckObject(L, 2, typeof(FMOD.CHANNELMASK));
			obj.channelmask = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index channelmask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initialsoundgroup(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Stores whatever address the userdata carries; no check ties it to a real sound
			// group.
			IntPtr arg0 = LuaDLL.lua_touserdata(L, 2);
			obj.initialsoundgroup = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialsoundgroup on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initialseekposition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Truncating uint cast: 1000.5 stores 1000.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.initialseekposition = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialseekposition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initialseekpostype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// TIMEUNIT enum from slot 2, handled like the other enum setters.
			FMOD.TIMEUNIT arg0 = (FMOD.TIMEUNIT)ToLua.CheckObject(L, 2, typeof(FMOD.TIMEUNIT));
			obj.initialseekpostype = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initialseekpostype on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ignoresetfilesystem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Stored as a plain int; a Lua true or false fails luaL_checknumber instead of
			// becoming 1 or 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ignoresetfilesystem = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ignoresetfilesystem on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_audioqueuepolicy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Truncating uint cast, as in the other uint setters.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.audioqueuepolicy = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index audioqueuepolicy on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minmidigranularity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Truncating uint cast, as in the other uint setters.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.minmidigranularity = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index minmidigranularity on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nonblockthreadid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FMOD.CREATESOUNDEXINFO obj = (FMOD.CREATESOUNDEXINFO)o;
			// Truncating int cast: 3.9 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nonblockthreadid = arg0;
			// The last field write-back; like every setter, it makes the change visible to Lua
			// only through slot 1.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			// As in every accessor, a nil receiver gets a message naming nonblockthreadid, and
			// other failures pass the exception's own text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index nonblockthreadid on a nil value" : e.Message);
		}
	}
}
