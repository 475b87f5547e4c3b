/*
 * Binds UIRegisterPanel.Enter for Lua, with UIBase<UIRegisterPanel> as the registered base type.
 * It picks the two-callback or three-callback C# overload from how many values the script passed.
 */
using System;
using LuaInterface;

/// <summary>
/// UIRegisterPanel as handed out by UIRegisterPanelCSWrap.Instance: Enter opens the sign-in panel
/// with its show, cancel and (optional) result callbacks.
/// </summary>
public class UIRegisterPanelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRegisterPanel), typeof(UIBase<UIRegisterPanel>));
		L.RegFunction("Enter", new LuaCSFunction(Enter));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Enter(IntPtr L)
	{
		try
		{
			// lua_gettop also counts self, so panel:Enter(show, cancel) gives 3 and
			// panel:Enter(show, cancel, result) gives 4. A dot call without self, or any other
			// count, reaches the luaL_throw below.
			int count = LuaDLL.lua_gettop(L);

			// resultAction is optional: panel:Enter(show, cancel) or panel:Enter(show, cancel, result).
			if (count == 3 || count == 4)
			{
				UIRegisterPanel obj = (UIRegisterPanel)ToLua.CheckObject(L, 1, typeof(UIRegisterPanel));
				VoidDelegate arg0 = null;
				LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

				if (funcType2 != LuaTypes.LUA_TFUNCTION)
				{
					 arg0 = (VoidDelegate)ToLua.CheckObject(L, 2, typeof(VoidDelegate));
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
				}

				VoidDelegate arg1 = null;
				LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

				if (funcType3 != LuaTypes.LUA_TFUNCTION)
				{
					 arg1 = (VoidDelegate)ToLua.CheckObject(L, 3, typeof(VoidDelegate));
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 3);
					arg1 = DelegateFactory.CreateDelegate(typeof(VoidDelegate), func) as VoidDelegate;
				}

				// Slots 2 and 3 are converted before this check, so both overloads share that
				// code, and slot 4 is read only when it exists.
				if (count == 3)
				{
					obj.Enter(arg0, arg1);
					return 0;
				}

				// The fourth callback is a BoolDelegate, converted by the same
				// function-or-delegate rule as slots 2 and 3.
				BoolDelegate arg2 = null;
				LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

				if (funcType4 != LuaTypes.LUA_TFUNCTION)
				{
					 arg2 = (BoolDelegate)ToLua.CheckObject(L, 4, typeof(BoolDelegate));
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 4);
					arg2 = DelegateFactory.CreateDelegate(typeof(BoolDelegate), func) as BoolDelegate;
				}

				obj.Enter(arg0, arg1, arg2);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: UIRegisterPanel.Enter");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// As __tostring, this pushes nil rather than raising an error when slot 1 holds no object.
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
