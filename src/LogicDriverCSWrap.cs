/*
 * Static entry points that address a LogicDriver by name. Each one fetches the driver with
 * MonoBehaviourSingleton.Get and forwards the call, returning quietly, or returning null, when no
 * driver comes back.
 */
using Assets.Scripts.Common;
using UnityEngine;

public static class LogicDriverCSWrap
{
	public static void Init(string logicName)
	{
		LogicDriver logicDriver = MonoBehaviourSingleton<LogicDriver>.Get(logicName, false);
		if (logicDriver == null)
		{
			return;
		}
		logicDriver.Init();
	}

	public static void Uninit(string logicName)
	{
		LogicDriver logicDriver = MonoBehaviourSingleton<LogicDriver>.Get(logicName, false);
		if (logicDriver == null)
		{
			return;
		}
		logicDriver.Uninit();
	}

	public static object[] DoFile(string logicName, string filename)
	{
		LogicDriver logicDriver = MonoBehaviourSingleton<LogicDriver>.Get(logicName, false);
		if (logicDriver == null)
		{
			return null;
		}
		return logicDriver.DoFile(filename);
	}

	/// <summary>
	/// Returns the Lua function's results, or null when the driver, its state or the function is
	/// missing.
	/// </summary>
	public static object[] CallFunction(string logicName, string funcName, params object[] args)
	{
		LogicDriver logicDriver = MonoBehaviourSingleton<LogicDriver>.Get(logicName, false);
		if (logicDriver == null)
		{
			return null;
		}
		return logicDriver.CallFunction(funcName, args);
	}

	public static void LuaGC(string logicName)
	{
		// Unlike the other wrappers, this one passes true as Get's second argument.
		LogicDriver logicDriver = MonoBehaviourSingleton<LogicDriver>.Get(logicName, true);
		if (logicDriver == null)
		{
			return;
		}
		logicDriver.LuaGC();
	}
}
