/*
 * Exposes the StaticSubTable type to Lua scripts through tolua's LuaState registration API.
 * Register declares a Lua class whose "New" builds an empty instance, whose __tostring uses the
 * object's ToString, and whose eleven fields each map to one getter and one setter callback. Each
 * callback reads its arguments from the Lua stack through the IntPtr handle, with slot 1 holding
 * the instance and slot 2 holding a setter's new value, and returns how many values it pushed
 * back. Every callback except Lua_ToString catches C# exceptions and turns them into Lua errors
 * through toluaL_exception, so they do not propagate out of the native call.
 */
using System;
using LuaInterface;

public class StaticSubTableWrap
{
	/// <summary>
	/// Builds the Lua-side class table for StaticSubTable, and scripts see these members only after
	/// this has run on their state.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class definition that every RegFunction and RegVar call below adds
		// to, and the EndClass call at the end closes it, so new members must be added between the
		// two.
		L.BeginClass(typeof(StaticSubTable), typeof(System.Object));
		L.RegFunction("New", _CreateStaticSubTable);
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar pairs a field name with its getter and setter, and Lua reads and writes of
		// that field on an instance are routed to these callbacks.
		L.RegVar("Code", get_Code, set_Code);
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("Index", get_Index, set_Index);
		L.RegVar("ActivationID", get_ActivationID, set_ActivationID);
		L.RegVar("PackageID", get_PackageID, set_PackageID);
		L.RegVar("IAPID", get_IAPID, set_IAPID);
		L.RegVar("PDFName", get_PDFName, set_PDFName);
		L.RegVar("HasLangs", get_HasLangs, set_HasLangs);
		L.RegVar("MiniCode", get_MiniCode, set_MiniCode);
		L.RegVar("ActivateInside", get_ActivateInside, set_ActivateInside);
		L.RegVar("SkipPurchase", get_SkipPurchase, set_SkipPurchase);
		L.EndClass();
	}

	/// <summary>
	/// Constructor callback behind StaticSubTable.New, and it only accepts a call with no
	/// arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateStaticSubTable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// lua_gettop gives the number of arguments. New() with zero arguments pushes one new
			// instance and returns 1, and New(x) with any argument falls through to the error
			// branch.
			if (count == 0)
			{
				StaticSubTable obj = new StaticSubTable();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this text instead of returning a value to the
				// script.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: StaticSubTable.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown while constructing or pushing the object become a Lua error here
			// rather than escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Metamethod for tostring(). It pushes the object's ToString result, or nil when slot 1 does
	/// not resolve to an object, and always returns one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
			LuaDLL.lua_pushstring(L,obj.ToString());
		else
			LuaDLL.lua_pushnil(L);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ callback below. It reads the instance from slot 1,
	/// pushes one converted value (integer, string or boolean), and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Code(IntPtr L)
	{
		// o is declared outside the try so the catch block can tell a nil receiver from other
		// failures.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver passes this cast as null and then fails on the property read, while a
			// receiver of another type fails right at the cast. Either way control reaches the
			// catch.
			StaticSubTable obj = (StaticSubTable)o;
			int ret = obj.Code;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When o is null, as when the field is read on nil, the generic NullReferenceException
			// text is replaced by a message naming the field. Otherwise the exception's own
			// message is passed on.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Code on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string ret = obj.ID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Index(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			int ret = obj.Index;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Index on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ActivationID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string ret = obj.ActivationID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActivationID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PackageID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string ret = obj.PackageID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PackageID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IAPID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string ret = obj.IAPID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IAPID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PDFName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string ret = obj.PDFName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PDFName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The boolean getters (HasLangs, ActivateInside, SkipPurchase) follow the same pattern but
	/// push with lua_pushboolean, so Lua receives true or false rather than a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasLangs(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			bool ret = obj.HasLangs;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HasLangs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MiniCode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			int ret = obj.MiniCode;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MiniCode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ActivateInside(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			bool ret = obj.ActivateInside;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActivateInside on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SkipPurchase(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			bool ret = obj.SkipPurchase;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SkipPurchase on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback below. It reads the instance from slot 1, the
	/// new value from slot 2, assigns the property, and returns 0 because nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Code(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			// luaL_checknumber yields a double, and the int cast drops any fractional part toward
			// zero, so assigning 3.9 from Lua stores 3 and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Code = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// Setters reuse the getters' nil-receiver message, so assigning a field on nil reports
			// "attempt to index" that field.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Code on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setters take slot 2 through ToLua.CheckString before assigning, and the conversion
	/// runs before the property is touched, so a rejected value leaves the field unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Index(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Index = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Index on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ActivationID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ActivationID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActivationID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PackageID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.PackageID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PackageID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IAPID(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.IAPID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IAPID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PDFName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.PDFName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PDFName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_HasLangs(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			// Boolean setters read slot 2 with luaL_checkboolean, unlike the number and string
			// setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HasLangs = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HasLangs on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MiniCode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MiniCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MiniCode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ActivateInside(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ActivateInside = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActivateInside on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Last setter in the class. Any new field needs a getter, a setter and a RegVar line in
	/// Register, because only registered callbacks are reachable from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SkipPurchase(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			StaticSubTable obj = (StaticSubTable)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SkipPurchase = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// Assigning SkipPurchase on a nil receiver ends here with the field-specific message,
			// matching get_SkipPurchase.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SkipPurchase on a nil value" : e.Message);
		}
	}
}
