/*
 * Makes FMOD.CHANNELCONTROL_DSP_INDEX constructible and printable from Lua and attaches four fixed
 * integer constants to its class table.
 */
using System;
using LuaInterface;

public class FMOD_CHANNELCONTROL_DSP_INDEXWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.CHANNELCONTROL_DSP_INDEX), null);
		L.RegFunction("New", new LuaCSFunction(_CreateFMOD_CHANNELCONTROL_DSP_INDEX));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// These are plain numbers fixed here, HEAD -1 down to TAIL -4, not read from the FMOD
		// type, so Lua keeps seeing them as written even if the C# definition differs.
		L.RegConstant("HEAD", -1);
		L.RegConstant("FADER", -2);
		L.RegConstant("PANNER", -3);
		L.RegConstant("TAIL", -4);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFMOD_CHANNELCONTROL_DSP_INDEX(IntPtr L)
	{
		ToLua.PushValue(L, default(FMOD.CHANNELCONTROL_DSP_INDEX));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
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
