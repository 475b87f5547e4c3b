/*
 * Exposes NeoHTTPRequest to Lua through the ToLua binding layer. Register declares the class, its
 * methods, one constant and its properties on a LuaState. Each static callback reads its arguments
 * off the Lua stack, calls the matching instance member and returns how many values it pushed
 * back. Method callbacks check the exact argument count and take the request object from slot 1.
 * Exceptions are turned into Lua errors instead of escaping into native code. Property accessors
 * report a nil receiver with a message that names the property.
 */
using System;
using LuaInterface;
using System.Text;
using LitJson;

public class NeoHTTPRequestWrap
{
	/// <summary>
	/// Every RegFunction and RegVar between BeginClass and EndClass attaches to the NeoHTTPRequest
	/// table, with System.Object as its base. Properties registered with a null setter are
	/// read-only from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NeoHTTPRequest), typeof(System.Object));
		L.RegFunction("AddBodys", AddBodys);
		L.RegFunction("AddJsonBody", AddJsonBody);
		L.RegFunction("AddFileBody", AddFileBody);
		L.RegFunction("AddJpegFileBody", AddJpegFileBody);
		L.RegFunction("AddPngFileBody", AddPngFileBody);
		L.RegFunction("AddPdfFileBody", AddPdfFileBody);
		L.RegFunction("AddGifFileBody", AddGifFileBody);
		L.RegFunction("AddHeader", AddHeader);
		L.RegFunction("AddQuery", AddQuery);
		L.RegFunction("IncreaseLocalSize", IncreaseLocalSize);
		L.RegFunction("SetTotalLocalSize", SetTotalLocalSize);
		L.RegFunction("MakeWebRequest", MakeWebRequest);
		L.RegFunction("AsynGetResponse", AsynGetResponse);
		L.RegFunction("Abort", Abort);
		// Lua creates instances as NeoHTTPRequest.New(...), which maps to the constructor wrapper
		// below rather than to a C# method named New.
		L.RegFunction("New", _CreateNeoHTTPRequest);
		L.RegFunction("__tostring", Lua_ToString);
		// The value is a literal here and is not read from the NeoHTTPRequest type, so Lua sees
		// 10000 whatever the C# side uses.
		L.RegConstant("TimeOut", (double)10000.0);
		L.RegVar("Guid", get_Guid, null);
		L.RegVar("ContentEncoding", get_ContentEncoding, set_ContentEncoding);
		L.RegVar("BodyFormat", get_BodyFormat, set_BodyFormat);
		L.RegVar("Method", get_Method, set_Method);
		L.RegVar("Uri", get_Uri, null);
		L.RegVar("GeneratedRequest", get_GeneratedRequest, null);
		L.RegVar("GeneratedResponse", get_GeneratedResponse, null);
		L.RegVar("UriWithQuery", get_UriWithQuery, null);
		L.RegVar("LocalSize", get_LocalSize, null);
		L.RegVar("TotalLocalSize", get_TotalLocalSize, null);
		L.EndClass();
	}
	
	/// <summary>
	/// Chooses a constructor by argument count. With one argument, that argument must be a string.
	/// With three arguments, all three must be strings. For example, New("a", "b", "c") has count
	/// 3, passes the type check and calls the three-string constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNeoHTTPRequest(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The one-argument branch relies on CheckString to raise if the value is not a string.
			// The three-argument branch tests the types first, so a mismatch falls through to the
			// error below.
			if (count == 1)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				NeoHTTPRequest obj = new NeoHTTPRequest(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(System.String), typeof(System.String), typeof(System.String)))
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				NeoHTTPRequest obj = new NeoHTTPRequest(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached for 0, 2 or 4 or more arguments, or for three arguments that are not all
			// strings.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NeoHTTPRequest.New");
		}
		catch (Exception e)
		{
			// A C# exception must not unwind through native Lua frames, so it is converted into a
			// Lua error here. This pattern repeats in every callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// The value in slot 3 is read with ToVarObject, so any Lua value is handed to AddBodys as an
	/// object with no type check. The other body adders all require strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBodys(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so 3 means r:AddBodys(key, value).
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Object arg1 = ToLua.ToVarObject(L, 3);
			obj.AddBodys(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddJsonBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddJsonBody(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes two strings after the receiver. The Jpeg, Png, Pdf and Gif variants below are bound
	/// the same way and differ only in the instance method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFileBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddFileBody(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddJpegFileBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddJpegFileBody(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPngFileBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddPngFileBody(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPdfFileBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddPdfFileBody(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGifFileBody(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddGifFileBody(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes two strings after the receiver. AddQuery below follows the same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddHeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddHeader(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddQuery(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddQuery(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IncreaseLocalSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			// luaL_checknumber raises on a non-number and returns a double. The cast truncates
			// toward zero, so 2.9 becomes 2.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.IncreaseLocalSize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTotalLocalSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			// Same truncation as IncreaseLocalSize: a Lua value of 100.7 is stored as 100.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetTotalLocalSize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Takes only the receiver and pushes nothing back, so the Lua call returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeWebRequest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			obj.MakeWebRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Accepts the callback either as a plain Lua function or as an existing BoolStringDelegate
	/// userdata. Any other value makes CheckObject raise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsynGetResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			BoolStringDelegate arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);
			
			// Any value that is not a Lua function must already be a delegate object of the
			// expected type.
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (BoolStringDelegate)ToLua.CheckObject(L, 2, typeof(BoolStringDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function so C# can invoke it. The "as" cast yields
				// null if the factory returns a different delegate type.
				arg0 = DelegateFactory.CreateDelegate(typeof(BoolStringDelegate), func) as BoolStringDelegate;
			}
			
			obj.AsynGetResponse(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Abort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)ToLua.CheckObject(L, 1, typeof(NeoHTTPRequest));
			obj.Abort();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Has no try block. When slot 1 holds no C# object, ToObject gives null and the function
	/// returns nil instead of raising.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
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

	/// <summary>
	/// o is declared outside the try so the catch can tell the two failures apart. With a nil
	/// receiver, the cast yields null and reading Guid throws, and the message says the receiver
	/// was nil. A failure inside the getter keeps its own message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Guid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			string ret = obj.Guid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Guid on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContentEncoding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			System.Text.Encoding ret = obj.ContentEncoding;
			// The Encoding is pushed as a userdata, which is the form set_ContentEncoding expects
			// back.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentEncoding on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BodyFormat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			NeoHTTPRequest.BODYFORMAT ret = obj.BodyFormat;
			// Enum values are pushed through ToLua.Push as enum objects, not numbers. This matches
			// what set_BodyFormat requires.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyFormat on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Method(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			NeoHTTPRequest.METHOD ret = obj.Method;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Uri(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			System.Uri ret = obj.Uri;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Uri on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GeneratedRequest(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			// The current value of the property is pushed as is.
			System.Net.WebRequest ret = obj.GeneratedRequest;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GeneratedRequest on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GeneratedResponse(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			System.Net.WebResponse ret = obj.GeneratedResponse;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GeneratedResponse on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UriWithQuery(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			string ret = obj.UriWithQuery;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UriWithQuery on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			int ret = obj.LocalSize;
			// Pushed as a Lua integer rather than a float.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LocalSize on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalLocalSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			int ret = obj.TotalLocalSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TotalLocalSize on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ContentEncoding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			// CheckObject requires an Encoding userdata. A plain Lua string naming an encoding is
			// rejected with an error.
			System.Text.Encoding arg0 = (System.Text.Encoding)ToLua.CheckObject(L, 2, typeof(System.Text.Encoding));
			obj.ContentEncoding = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentEncoding on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BodyFormat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			// Only a BODYFORMAT enum value is accepted, such as NeoHTTPRequest.BODYFORMAT.Json. A
			// raw number must first go through IntToEnum.
			NeoHTTPRequest.BODYFORMAT arg0 = (NeoHTTPRequest.BODYFORMAT)ToLua.CheckObject(L, 2, typeof(NeoHTTPRequest.BODYFORMAT));
			obj.BodyFormat = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyFormat on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Method(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NeoHTTPRequest obj = (NeoHTTPRequest)o;
			// As with BodyFormat, only a METHOD enum value is accepted, not a string or a number.
			NeoHTTPRequest.METHOD arg0 = (NeoHTTPRequest.METHOD)ToLua.CheckObject(L, 2, typeof(NeoHTTPRequest.METHOD));
			obj.Method = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}
}
