using System;
using LuaInterface;

/// <summary>
/// Lua binding for MyZipHelper's ExtractZipFileSharp: a zip file into a folder (true when it worked),
/// or zip bytes or a stream into a MemoryStream or new bytes, the overload chosen by the arguments.
/// </summary>
public class MyZipHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MyZipHelper), typeof(System.Object));
		L.RegFunction("ExtractZipFileSharp", ExtractZipFileSharp);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExtractZipFileSharp(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two strings are a zip file and a folder; Lua hands bytes as a string too, so the bytes
			// overloads are tried after it.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
			{
				string arg0 = ToLua.ToString(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				bool o = MyZipHelper.ExtractZipFileSharp(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(byte[]), typeof(System.IO.MemoryStream)))
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				System.IO.MemoryStream arg1 = (System.IO.MemoryStream)ToLua.ToObject(L, 2);
				MyZipHelper.ExtractZipFileSharp(arg0, ref arg1);
				ToLua.PushObject(L, arg1);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.IO.Stream), typeof(System.IO.MemoryStream)))
			{
				System.IO.Stream arg0 = (System.IO.Stream)ToLua.ToObject(L, 1);
				System.IO.MemoryStream arg1 = (System.IO.MemoryStream)ToLua.ToObject(L, 2);
				MyZipHelper.ExtractZipFileSharp(arg0, ref arg1);
				ToLua.PushObject(L, arg1);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(byte[]), typeof(LuaOut<byte[]>)))
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				byte[] arg1 = null;
				MyZipHelper.ExtractZipFileSharp(arg0, out arg1);
				ToLua.Push(L, arg1);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MyZipHelper.ExtractZipFileSharp");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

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
}
