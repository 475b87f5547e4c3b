/*
 * Binds GameObject's constructor, as New, and AddComponent(Type) to Lua, with UnityEngine.Object
 * as its Lua base. Each function pushes the GameObject it made or the Component it added, and
 * turns a C# exception into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.GameObject, as far as the books' Lua uses it: making an object and adding
/// a component by its Type (LuaFramework.LuaHelper.GetType gives the Type).
/// </summary>
public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object));
		L.RegFunction("AddComponent", AddComponent);
		L.RegFunction("New", _CreateUnityEngine_GameObject);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_GameObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor is chosen by argument count. With none, the GameObject has no name;
			// with one string, New("Panel") names it Panel. Any other arguments raise a Lua error.
			if (count == 0)
			{
				UnityEngine.GameObject obj = new UnityEngine.GameObject();
				ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject obj = new UnityEngine.GameObject(arg0);
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.GameObject.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// Argument 2 must be a System.Type object, not a type-name string.
			Type arg0 = (Type)ToLua.CheckObject(L, 2, typeof(Type));
			UnityEngine.Component o = obj.AddComponent(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
