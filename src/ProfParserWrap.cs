/// <summary>
/// Exposes ProfParser to Lua through the tolua binding. Register opens a class table and attaches
/// the static Load and Save calls, a zero-argument constructor named New and a __tostring
/// metamethod, then closes the table. Each callback reads its arguments from the Lua stack at L,
/// returns how many results it pushed, and turns a C# exception into a Lua error.
/// </summary>
public class ProfParserWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(ProfParser), typeof(object), null);
        L.RegFunction("Load", new LuaInterface.LuaCSFunction(Load));
        L.RegFunction("Save", new LuaInterface.LuaCSFunction(Save));
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateProfParser));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateProfParser(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Any argument, for example ProfParser.New(1), makes the count 1 and raises a Lua
            // error instead of building an object.
            if (count == 0)
            {
                ProfParser obj = new ProfParser();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ProfParser.New");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		try
        {
			// Zero arguments means Lua must call ProfParser.Load() with dot syntax; the colon form
			// passes the table as an argument and fails the count.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ProfParser.Load();
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Save(System.IntPtr L)
	{
		try
        {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ProfParser.Save();
			return 0;
		}
		catch(System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);	
		
		if(obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		
		return 1;
	}
}
