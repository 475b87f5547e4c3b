/// <summary>
/// Makes CRC32 usable from Lua with an instance constructor, two static checksum functions that
/// return strings, and read-write access to the static Crc32Table. The checksum callbacks call
/// static members, so there is no self and they take their input from slot 1. Each pushes the
/// string that CRC32 returns. GetBytesCRC32 chooses between a Stream overload and a byte array
/// overload by testing the argument's type.
/// </summary>
public class CRC32Wrap
{
	public CRC32Wrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CRC32), typeof(System.Object));
		L.RegFunction("GetFileCRC32", new LuaInterface.LuaCSFunction(GetFileCRC32));
		L.RegFunction("GetBytesCRC32", new LuaInterface.LuaCSFunction(GetBytesCRC32));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(CreateCRC32));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("Crc32Table", new LuaInterface.LuaCSFunction(get_Crc32Table), new LuaInterface.LuaCSFunction(set_Crc32Table));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateCRC32(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CRC32 obj = new CRC32();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CRC32.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileCRC32(System.IntPtr L)
	{
		try
		{
			// Only the file path is expected, and because the call is static there is no self, so
			// the path sits in slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string filePath = LuaInterface.ToLua.CheckString(L, 1);
			string o = CRC32.GetFileCRC32(filePath);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBytesCRC32(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Stream test runs first. A value that is neither a Stream nor a byte array falls
			// through to the Lua error.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.IO.Stream)))
			{
				System.IO.Stream inBuffer = (System.IO.Stream)LuaInterface.ToLua.ToObject(L, 1);
				string o = CRC32.GetBytesCRC32(inBuffer);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(byte[])))
			{
				byte[] inBuffer = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				string o = CRC32.GetBytesCRC32(inBuffer);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CRC32.GetBytesCRC32");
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
	static int get_Crc32Table(System.IntPtr L)
	{
		// Pushes the static table itself; the property belongs to the type, so no object is read
		// from the stack.
		LuaInterface.ToLua.Push(L, CRC32.Crc32Table);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Crc32Table(System.IntPtr L)
	{
		try
		{
			// The new table is read from slot 2. CheckNumberArray raises an error for a value it
			// cannot read as a uint array. Because the field is static, the assignment replaces
			// the table for all code that reads CRC32.Crc32Table.
			uint[] v = LuaInterface.ToLua.CheckNumberArray<uint>(L, 2);
			CRC32.Crc32Table = v;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
