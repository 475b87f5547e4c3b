/*
 * Registers MaterialFactory for Lua with RawFactory<Material> as its base. It adds only a
 * no-argument constructor and a tostring metamethod, and inherited members resolve through the
 * base class.
 */
using System;
using LuaInterface;

public class MaterialFactoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MaterialFactory), typeof(RawFactory<UnityEngine.Material>), null);
		L.RegFunction("New", new LuaCSFunction(MaterialFactoryWrap._CreateMaterialFactory));
		L.RegFunction("__tostring", new LuaCSFunction(MaterialFactoryWrap.Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMaterialFactory(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only the zero-argument form exists. MaterialFactory.New(1) goes to luaL_throw with
			// the constructor error message.
			if (num == 0)
			{
				MaterialFactory obj = new MaterialFactory();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MaterialFactory.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			// A null receiver yields nil instead. Either branch leaves exactly one result on the
			// stack.
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}
}
