/// <summary>
/// Exposes StaticProjectTable to Lua scripts through the LuaInterface (tolua) binding. Register
/// declares the class and binds three query methods, a parameterless constructor named New, a
/// __tostring metamethod, and a getter/setter pair for each of twelve properties. Every callback
/// receives a Lua state pointer, reads its arguments from that state's stack with the
/// StaticProjectTable instance at index 1, and returns how many values it pushed back. Getters push
/// one value, while setters read the new value from index 2 and push none. Every callback except
/// __tostring catches .NET exceptions and turns them into Lua errors through toluaL_exception, so
/// Lua sees an error instead of an exception escaping into native code.
/// </summary>
public class StaticProjectTableWrap
{
	/// <summary>
	/// Each RegFunction and RegVar call has to sit between BeginClass and EndClass so that the
	/// binding lands in the StaticProjectTable class table that BeginClass opens. Adding a new
	/// member to the Lua side means adding its callback below and registering it here inside that
	/// pair.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(StaticProjectTable), typeof(System.Object), null);
		L.RegFunction("GetSubProjectCount", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.GetSubProjectCount));
		L.RegFunction("GetSubProjectTable", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.GetSubProjectTable));
		L.RegFunction("GetSubProjectIDList", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.GetSubProjectIDList));
		// Lua code creates instances with StaticProjectTable.New(), which is routed to
		// _CreateStaticProjectTable rather than to a method named New on the C# type.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(StaticProjectTableWrap._CreateStaticProjectTable));
		// Binding the __tostring metamethod lets Lua's tostring() and print() show the result of
		// the object's C# ToString instead of a bare userdata description.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.Lua_ToString));
		// RegVar pairs a getter and a setter under one field name. Reading t.ID in Lua calls
		// get_ID, and assigning t.ID = x calls set_ID. The same pattern repeats for each of the
		// twelve properties that follow.
		L.RegVar("ID", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_ID), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_ID));
		L.RegVar("Index", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_Index), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_Index));
		L.RegVar("Subs", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_Subs), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_Subs));
		L.RegVar("ActivationID", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_ActivationID), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_ActivationID));
		L.RegVar("IAPID", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_IAPID), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_IAPID));
		L.RegVar("SubPName", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_SubPName), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_SubPName));
		L.RegVar("PurchaseURL", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_PurchaseURL), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_PurchaseURL));
		L.RegVar("MiniAppBundleCodeForProject", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_MiniAppBundleCodeForProject), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_MiniAppBundleCodeForProject));
		L.RegVar("HasIAP", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_HasIAP), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_HasIAP));
		L.RegVar("SubActivationID", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_SubActivationID), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_SubActivationID));
		L.RegVar("OverseaPName", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_OverseaPName), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_OverseaPName));
		L.RegVar("PdfFileInfo", new LuaInterface.LuaCSFunction(StaticProjectTableWrap.get_PdfFileInfo), new LuaInterface.LuaCSFunction(StaticProjectTableWrap.set_PdfFileInfo));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code can call through a
	/// function pointer, which ahead-of-time compiled Mono/IL2CPP builds need for such callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateStaticProjectTable(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop returns the number of values on the stack, which here is the number of
			// arguments passed to New. Only zero is accepted. For example, New() pushes a fresh
			// instance and returns 1, while New(5) sees a count of 1 and raises the "invalid
			// arguments" error.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				StaticProjectTable o = new StaticProjectTable();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error with the given message. Its int result is stored
				// only so that every path assigns result.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: StaticProjectTable.New");
			}
		}
		catch (System.Exception e)
		{
			// Any exception thrown while building or pushing the object is reported to Lua as an
			// error instead of propagating.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSubProjectCount(System.IntPtr L)
	{
		int result;
		try
		{
			// This requires exactly one stack value, which is the instance itself, as supplied by
			// a colon call such as t:GetSubProjectCount(). Calling it with a dot and no argument
			// fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Unlike the plain casts in the property accessors, CheckObject verifies that index 1
			// really holds a StaticProjectTable and raises a Lua error with a type message if it
			// does not.
			StaticProjectTable staticProjectTable = (StaticProjectTable)LuaInterface.ToLua.CheckObject(L, 1, typeof(StaticProjectTable));
			int subProjectCount = staticProjectTable.GetSubProjectCount();
			// The count reaches Lua as an integer, and the single pushed value is announced by
			// returning 1.
			LuaInterface.LuaDLL.lua_pushinteger(L, subProjectCount);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSubProjectTable(System.IntPtr L)
	{
		int result;
		try
		{
			// This needs two stack values: the instance at index 1 and the sub-project id at index
			// 2. For example, t:GetSubProjectTable("x") puts t at 1 and "x" at 2, giving a count
			// of 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			StaticProjectTable staticProjectTable = (StaticProjectTable)LuaInterface.ToLua.CheckObject(L, 1, typeof(StaticProjectTable));
			// CheckString requires index 2 to be convertible to a string and raises a Lua error
			// otherwise, before the lookup is attempted.
			string subID = LuaInterface.ToLua.CheckString(L, 2);
			StaticSubTable subProjectTable = staticProjectTable.GetSubProjectTable(subID);
			// Whatever GetSubProjectTable returns for that id is handed to Lua as a single object
			// value.
			LuaInterface.ToLua.PushObject(L, subProjectTable);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSubProjectIDList(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)LuaInterface.ToLua.CheckObject(L, 1, typeof(StaticProjectTable));
			// The array comes from the C# method as is and is pushed in one step, so Lua receives
			// one value rather than one value per id.
			string[] subProjectIDList = staticProjectTable.GetSubProjectIDList();
			// The cast to System.Array selects ToLua's array overload of Push, so the string[] is
			// pushed as an array rather than through another overload.
			LuaInterface.ToLua.Push(L, (System.Array)subProjectIDList);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L)
	{
		// No type check or try block is used here. ToObject yields null when index 1 holds no C#
		// object, and that case pushes nil so tostring still returns a value.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ID(System.IntPtr L)
	{
		// obj is declared outside the try block so that the catch clause can tell whether the
		// instance lookup produced null.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// If index 1 is nil, obj is null and this cast succeeds, so the property read on the
			// next line throws a NullReferenceException. If index 1 holds some other C# type, the
			// cast itself throws InvalidCastException. Both cases are caught below.
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string d_ID = staticProjectTable.ID;
			LuaInterface.LuaDLL.lua_pushstring(L, d_ID);
			result = 1;
		}
		catch (System.Exception e)
		{
			// When obj is null, the Lua error reads "attempt to index ID on a nil value", which
			// matches Lua's own wording for indexing nil. Any other failure, such as a wrong type,
			// reports the exception's message instead. Every getter and setter below follows this
			// same pattern with its own member name.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Index(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			int d_Index = staticProjectTable.Index;
			// Index is an int on the C# side and is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, d_Index);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Index on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Subs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			System.Collections.Generic.Dictionary<string, StaticSubTable> d_Subs = staticProjectTable.Subs;
			// The dictionary is pushed through PushObject as a single object value, the same way
			// as the other reference-typed members GetSubProjectTable and PdfFileInfo.
			LuaInterface.ToLua.PushObject(L, d_Subs);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Subs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ActivationID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string activationID = staticProjectTable.ActivationID;
			LuaInterface.LuaDLL.lua_pushstring(L, activationID);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ActivationID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IAPID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string d_IAPID = staticProjectTable.IAPID;
			LuaInterface.LuaDLL.lua_pushstring(L, d_IAPID);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index IAPID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SubPName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string subPName = staticProjectTable.SubPName;
			LuaInterface.LuaDLL.lua_pushstring(L, subPName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index SubPName on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PurchaseURL(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string purchaseURL = staticProjectTable.PurchaseURL;
			LuaInterface.LuaDLL.lua_pushstring(L, purchaseURL);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PurchaseURL on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MiniAppBundleCodeForProject(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			int miniAppBundleCodeForProject = staticProjectTable.MiniAppBundleCodeForProject;
			// MiniAppBundleCodeForProject is pushed as a Lua integer, like Index.
			LuaInterface.LuaDLL.lua_pushinteger(L, miniAppBundleCodeForProject);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index MiniAppBundleCodeForProject on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasIAP(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			bool hasIAP = staticProjectTable.HasIAP;
			// The C# bool becomes a Lua boolean, so Lua code can test it directly in an if
			// statement.
			LuaInterface.LuaDLL.lua_pushboolean(L, hasIAP);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index HasIAP on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SubActivationID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string subActivationID = staticProjectTable.SubActivationID;
			LuaInterface.LuaDLL.lua_pushstring(L, subActivationID);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index SubActivationID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OverseaPName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string overseaPName = staticProjectTable.OverseaPName;
			LuaInterface.LuaDLL.lua_pushstring(L, overseaPName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index OverseaPName on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PdfFileInfo(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			StaticFileInfo pdfFileInfo = staticProjectTable.PdfFileInfo;
			// PdfFileInfo is pushed as an object value. Lua code then reads its members through
			// whatever binding StaticFileInfo has.
			LuaInterface.ToLua.PushObject(L, pdfFileInfo);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PdfFileInfo on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			// The new value is taken from index 2, because an assignment t.ID = v arrives with t
			// at 1 and v at 2. CheckString raises a Lua error if v cannot be read as a string, and
			// the property keeps its old value in that case.
			string d_ID = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.ID = d_ID;
			// Setters return 0 because an assignment gives no values back to Lua.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Index(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			// luaL_checknumber returns a double and requires a number at index 2. The cast to int
			// truncates toward zero, so 3.7 is stored as 3 and -2.5 as -2. Values outside the int
			// range give an unspecified result under C#'s default unchecked conversion.
			int d_Index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			staticProjectTable.Index = d_Index;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Index on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Subs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			// CheckObject requires index 2 to hold this exact Dictionary<string, StaticSubTable>
			// type and raises a Lua error otherwise, leaving Subs unchanged.
			System.Collections.Generic.Dictionary<string, StaticSubTable> d_Subs = (System.Collections.Generic.Dictionary<string, StaticSubTable>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, StaticSubTable>));
			// Whatever dictionary reference Lua passed is the one assigned to the instance.
			staticProjectTable.Subs = d_Subs;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Subs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ActivationID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string activationID = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.ActivationID = activationID;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ActivationID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IAPID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string d_IAPID = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.IAPID = d_IAPID;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index IAPID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SubPName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string d_SubPName = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.SubPName = d_SubPName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index SubPName on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PurchaseURL(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string purchaseURL = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.PurchaseURL = purchaseURL;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PurchaseURL on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MiniAppBundleCodeForProject(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			// The same double-to-int truncation as set_Index applies here. For example, 12.9 is
			// stored as 12.
			int miniAppBundleCodeForProject = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			staticProjectTable.MiniAppBundleCodeForProject = miniAppBundleCodeForProject;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index MiniAppBundleCodeForProject on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HasIAP(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			// luaL_checkboolean requires a boolean at index 2, so a number such as 1 is rejected
			// instead of being treated as true.
			bool hasIAP = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			staticProjectTable.HasIAP = hasIAP;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index HasIAP on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SubActivationID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string subActivationID = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.SubActivationID = subActivationID;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index SubActivationID on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OverseaPName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			string d_OverseaPName = LuaInterface.ToLua.CheckString(L, 2);
			staticProjectTable.OverseaPName = d_OverseaPName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index OverseaPName on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PdfFileInfo(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			StaticProjectTable staticProjectTable = (StaticProjectTable)obj;
			// The value must be a StaticFileInfo object according to CheckObject. Any other type
			// raises a Lua error before the assignment happens.
			StaticFileInfo d_PdfFileInfo = (StaticFileInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(StaticFileInfo));
			staticProjectTable.PdfFileInfo = d_PdfFileInfo;
			result = 0;
		}
		catch (System.Exception e)
		{
			// Setters use the same nil-value message as the matching getters, so the error text
			// alone does not show whether a read or a write failed.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PdfFileInfo on a nil value" : e.Message);
		}
		return result;
	}
}
