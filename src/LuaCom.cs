/*
 * Forwards Unity lifecycle, physics and application messages to functions held in a Lua table.
 * Assigning LuaComponent caches each named function once. Every message then calls its cached
 * function, if there is one, with the table as the first argument, so the Lua side receives it as
 * self, followed by the collider, collision or pause flag.
 */
using LuaInterface;
using UnityEngine;

public class LuaCom : MonoBehaviour
{
	public string luaname;

	private LuaFunction LuaStart;

	private LuaFunction LuaUpdate;

	private LuaFunction LuaOnEnable;

	private LuaFunction LuaOnDisable;

	private LuaFunction LuaOnDestroy;

	private LuaFunction LuaLateUpdate;

	private LuaFunction LuaFixedUpdate;

	private LuaFunction LuaOnApplicationPause;

	private LuaFunction LuaOnApplicationQuit;

	private LuaFunction LuaOnGizmos;

	private LuaTable luaComponent;

	private LuaFunction onTriggerEnter;

	private LuaFunction onTriggerExit;

	private LuaFunction onTriggerStay;

	private LuaFunction onCollisionEnter;

	private LuaFunction onCollisionExit;

	private LuaFunction onCollisionStay;

	public LuaTable LuaComponent
	{
		get
		{
			return luaComponent;
		}
		// value must not be null, since it is indexed directly. Reassigning replaces every cached
		// function, and any entry that is absent or not a function leaves its field null, so that
		// message is skipped.
		set
		{
			luaComponent = value;
			LuaStart = luaComponent["Start"] as LuaFunction;
			LuaUpdate = luaComponent["Update"] as LuaFunction;
			LuaLateUpdate = luaComponent["LateUpdate"] as LuaFunction;
			LuaFixedUpdate = luaComponent["FixedUpdate"] as LuaFunction;
			LuaOnEnable = luaComponent["OnEnable"] as LuaFunction;
			LuaOnDisable = luaComponent["OnDisable"] as LuaFunction;
			LuaOnDestroy = luaComponent["OnDestroy"] as LuaFunction;
			// The Lua key is OnDrawGizmos, but it is stored in LuaOnGizmos.
			LuaOnGizmos = luaComponent["OnDrawGizmos"] as LuaFunction;
			onTriggerEnter = luaComponent["OnTriggerEnter"] as LuaFunction;
			onTriggerExit = luaComponent["OnTriggerExit"] as LuaFunction;
			onTriggerStay = luaComponent["OnTriggerStay"] as LuaFunction;
			onCollisionEnter = luaComponent["OnCollisionEnter"] as LuaFunction;
			onCollisionExit = luaComponent["OnCollisionExit"] as LuaFunction;
			onCollisionStay = luaComponent["OnCollisionStay"] as LuaFunction;
			LuaOnApplicationPause = luaComponent["OnApplicationPause"] as LuaFunction;
			LuaOnApplicationQuit = luaComponent["OnApplicationQuit"] as LuaFunction;
		}
	}

	/// <summary>
	/// Until LuaComponent is set, every handler finds a null field and does nothing.
	/// </summary>
	private void Start()
	{
		if (LuaStart != null)
		{
			LuaStart.Call(luaComponent);
		}
	}

	private void Update()
	{
		if (LuaUpdate != null)
		{
			LuaUpdate.Call(luaComponent);
		}
	}

	/// <summary>
	/// When this component is added to an active GameObject, Unity calls OnEnable inside
	/// AddComponent, before the setter can run, so that first enable reaches no Lua function.
	/// </summary>
	private void OnEnable()
	{
		if (LuaOnEnable != null)
		{
			LuaOnEnable.Call(luaComponent);
		}
	}

	private void OnDisable()
	{
		if (LuaOnDisable != null)
		{
			LuaOnDisable.Call(luaComponent);
		}
	}

	private void OnDestroy()
	{
		if (LuaOnDestroy != null)
		{
			LuaOnDestroy.Call(luaComponent);
		}
	}

	private void LateUpdate()
	{
		if (LuaLateUpdate != null)
		{
			LuaLateUpdate.Call(luaComponent);
		}
	}

	private void FixedUpdate()
	{
		if (LuaFixedUpdate != null)
		{
			LuaFixedUpdate.Call(luaComponent);
		}
	}

	private void OnDrawGizmos()
	{
		if (LuaOnGizmos != null)
		{
			LuaOnGizmos.Call(luaComponent);
		}
	}

	/// <summary>
	/// state is Unity's pause flag: true when the application pauses and false when it resumes.
	/// </summary>
	private void OnApplicationPause(bool state)
	{
		if (LuaOnApplicationPause != null)
		{
			LuaOnApplicationPause.Call(luaComponent, state);
		}
	}

	private void OnApplicationQuit()
	{
		if (LuaOnApplicationQuit != null)
		{
			LuaOnApplicationQuit.Call(luaComponent);
		}
	}

	/// <summary>
	/// Trigger and collision messages pass Unity's Collider or Collision object through unchanged.
	/// </summary>
	private void OnTriggerEnter(Collider collider)
	{
		if (onTriggerEnter != null)
		{
			onTriggerEnter.Call(luaComponent, collider);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (onTriggerExit != null)
		{
			onTriggerExit.Call(luaComponent, collider);
		}
	}

	private void OnTriggerStay(Collider collider)
	{
		if (onTriggerStay != null)
		{
			onTriggerStay.Call(luaComponent, collider);
		}
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (onCollisionEnter != null)
		{
			onCollisionEnter.Call(luaComponent, collision);
		}
	}

	private void OnCollisionExit(Collision collision)
	{
		if (onCollisionExit != null)
		{
			onCollisionExit.Call(luaComponent, collision);
		}
	}

	private void OnCollisionStay(Collision collision)
	{
		if (onCollisionStay != null)
		{
			onCollisionStay.Call(luaComponent, collision);
		}
	}
}
