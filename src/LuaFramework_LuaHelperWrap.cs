/*
 * Publishes a static Lua library named LuaHelper whose functions forward to the LuaHelper class.
 * Each callback first enforces an exact argument count and converts every argument with a typed
 * check. It then calls the helper and pushes the return value, returning 1, or pushes nothing for
 * void helpers, returning 0. Any exception, including a failed argument check, is routed through
 * toluaL_exception so that Lua sees an error.
 */
using System;
using UnityEngine;
using LuaFramework;
using LuaInterface;

public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs makes a plain table rather than a class, so Lua calls these as
		// LuaHelper.Name(...) with no self argument.
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("GetType", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetType));
		L.RegFunction("I2SetTerm", new LuaCSFunction(LuaFramework_LuaHelperWrap.I2SetTerm));
		L.RegFunction("GetAnimationStates", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetAnimationStates));
		L.RegFunction("GetAnimationStatesLength", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetAnimationStatesLength));
		L.RegFunction("LocalHeight", new LuaCSFunction(LuaFramework_LuaHelperWrap.LocalHeight));
		L.RegFunction("SetDefaultAnimClip", new LuaCSFunction(LuaFramework_LuaHelperWrap.SetDefaultAnimClip));
		L.RegFunction("GetColliderInChildren", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetColliderInChildren));
		L.RegFunction("IsTouchOnUI", new LuaCSFunction(LuaFramework_LuaHelperWrap.IsTouchOnUI));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetType(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount rejects any count other than one. For example, GetType("A", "B")
			// raises an error before the type lookup runs.
			ToLua.CheckArgsCount(L, 1);
			string typeName = ToLua.CheckString(L, 1);
			Type type = LuaHelper.GetType(typeName);
			ToLua.Push(L, type);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int I2SetTerm(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckUnityObject raises an error unless argument 1 is a GameObject, so the cast on
			// this line cannot fail on a wrong type.
			GameObject go = (GameObject)ToLua.CheckUnityObject(L, 1, typeof(GameObject));
			string term = ToLua.CheckString(L, 2);
			LuaHelper.I2SetTerm(go, term);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimationStates(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Animation anim = (Animation)ToLua.CheckUnityObject(L, 1, typeof(Animation));
			AnimationState[] animationStates = LuaHelper.GetAnimationStates(anim);
			// Lua can pass this same AnimationState array back to GetAnimationStatesLength to get
			// its count.
			ToLua.Push(L, animationStates);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimationStatesLength(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObjectArray requires argument 1 to convert to an AnimationState array. The
			// count then comes from the helper and is pushed as a Lua integer.
			AnimationState[] states = ToLua.CheckObjectArray<AnimationState>(L, 1);
			int n = LuaHelper.GetAnimationStatesLength(states);
			LuaDLL.lua_pushinteger(L, n);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LocalHeight(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Transform t = (Transform)ToLua.CheckUnityObject(L, 1, typeof(Transform));
			// Lua numbers arrive as doubles and are narrowed to float here. For example, 0.1
			// becomes 0.100000001490116.
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float heightOffset = (float)LuaDLL.luaL_checknumber(L, 3);
			LuaHelper.LocalHeight(t, x, heightOffset);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDefaultAnimClip(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Argument 1 must be an Animation and argument 2 a string; a failure in either check
			// stops the call before the helper runs.
			Animation anim = (Animation)ToLua.CheckUnityObject(L, 1, typeof(Animation));
			string clipName = ToLua.CheckString(L, 2);
			LuaHelper.SetDefaultAnimClip(anim, clipName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColliderInChildren(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject go = (GameObject)ToLua.CheckUnityObject(L, 1, typeof(GameObject));
			Collider collider = LuaHelper.GetColliderInChildren(go);
			ToLua.Push(L, collider);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTouchOnUI(IntPtr L)
	{
		int result;
		try
		{
			// Exactly zero arguments are required, so IsTouchOnUI(x) raises an error.
			ToLua.CheckArgsCount(L, 0);
			bool b = LuaHelper.IsTouchOnUI();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
