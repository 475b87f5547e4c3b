/// <summary>
/// Lets Lua create Category objects and read or write their Albums dictionary, ID string and
/// IsVisible flag. Each property has a getter that reads the Category from stack slot 1 and pushes
/// the value. Each also has a setter that reads the new value from slot 2 and assigns it. Albums
/// travels as a C# Dictionary of string to Album, so its setter type-checks slot 2 against that
/// exact dictionary type. Errors in any accessor become Lua errors, with a nil-index message when
/// slot 1 held no object.
/// </summary>
public class CategoryWrap
{
	public CategoryWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Category), typeof(System.Object));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(CreateCategory));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Albums, ID and IsVisible all get setters, so each one is assignable from Lua.
		L.RegVar("Albums", new LuaInterface.LuaCSFunction(get_Albums), new LuaInterface.LuaCSFunction(set_Albums));
		L.RegVar("ID", new LuaInterface.LuaCSFunction(get_ID), new LuaInterface.LuaCSFunction(set_ID));
		L.RegVar("IsVisible", new LuaInterface.LuaCSFunction(get_IsVisible), new LuaInterface.LuaCSFunction(set_IsVisible));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateCategory(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Any argument to Category.New makes count non-zero and leads to the ctor error.
			if (count == 0)
			{
				Category obj = new Category();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Category.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Albums(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Category obj = (Category)o;
			System.Collections.Generic.Dictionary<string, Album> ret = obj.Albums;
			// PushObject is used because the dictionary has no primitive Lua form.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Albums on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Category obj = (Category)o;
			string ret = obj.ID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsVisible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Category obj = (Category)o;
			bool ret = obj.IsVisible;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsVisible on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Albums(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Category obj = (Category)o;
			// CheckObject raises an error when slot 2 does not hold a Dictionary<string, Album>.
			System.Collections.Generic.Dictionary<string, Album> arg0 = (System.Collections.Generic.Dictionary<string, Album>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, Album>));
			obj.Albums = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// o is set before slot 2 is checked, so a bad value reports its own message rather
			// than the nil-index one.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Albums on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Category obj = (Category)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsVisible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Category obj = (Category)o;
			// Only a Lua boolean passes luaL_checkboolean; any other value raises an error before
			// IsVisible changes.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsVisible = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsVisible on a nil value" : e.Message);
		}
	}
}
