/*
 * Bridges Unity lifecycle, physics and application messages to a Lua table. Assigning LuaComponent
 * looks up each handler by its Unity message name once and caches the result. Each message method
 * then calls the cached function with the table as its first argument, so Lua handlers written as
 * methods receive it as self. A handler missing from the table stays null, and its message is
 * ignored.
 */
using LuaInterface;
using UnityEngine;

public class MonoEvent : MonoBehaviour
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
    /// <summary>
    /// Backing table that every forwarded call passes as its first argument; LuaComponent also
    /// reads it back.
    /// </summary>
    private LuaTable luaComponent;
    /// <summary>
    /// The setter indexes the table for every handler, so the assigned value must not be null.
    /// Lookup happens only here, so functions added to the table afterwards are not seen until the
    /// property is assigned again.
    /// </summary>
    public LuaTable LuaComponent
    {
        get
        {
            return luaComponent;
        }
        set
        {
            luaComponent = value;
            // A key that is missing, or that holds something other than a function, gives null
            // through the as cast, which turns off that message.
            LuaStart = luaComponent["Start"] as LuaFunction;
            LuaUpdate = luaComponent["Update"] as LuaFunction;
            LuaOnEnable = luaComponent["OnEnable"] as LuaFunction;
            LuaOnDisable = luaComponent["OnDisable"] as LuaFunction;
            LuaOnDestroy = luaComponent["OnDestroy"] as LuaFunction;
            // The Lua key is OnDrawGizmos while the field is LuaOnGizmos; the OnDrawGizmos message
            // method below reads this field.
            LuaOnGizmos = luaComponent["OnDrawGizmos"] as LuaFunction;
            onTriggerEnter = luaComponent["OnTriggerEnter"] as LuaFunction;
            onTriggerExit = luaComponent["OnTriggerExit"] as LuaFunction;
            onTriggerStay = luaComponent["OnTriggerStay"] as LuaFunction;
            onCollisionEnter = luaComponent["OnCollisionEnter"] as LuaFunction;
            onCollisionExit = luaComponent["OnCollisionExit"] as LuaFunction;
            onCollisionStay = luaComponent["OnCollisionStay"] as LuaFunction;
            LuaLateUpdate = luaComponent["LateUpdate"] as LuaFunction;
            LuaFixedUpdate = luaComponent["FixedUpdate"] as LuaFunction;
            LuaOnApplicationPause = luaComponent["OnApplicationPause"] as LuaFunction;
            LuaOnApplicationQuit = luaComponent["OnApplicationQuit"] as LuaFunction;
        }
    }
    /// <summary>
    /// These physics handlers are filled by the same LuaComponent setter as the lifecycle ones.
    /// </summary>
    private LuaFunction onTriggerEnter;
    private LuaFunction onTriggerExit;
    private LuaFunction onTriggerStay;
    private LuaFunction onCollisionEnter;
    private LuaFunction onCollisionExit;
    private LuaFunction onCollisionStay;
    /// <summary>
    /// Unity calls Start before the component's first Update, so a table assigned right after
    /// AddComponent still receives Start. OnEnable on an active object runs inside AddComponent,
    /// before any table can be set, and is skipped then.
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
    /// Passes Unity's pause flag as the second argument: true when the app pauses, false when it
    /// resumes.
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
    /// Trigger and collision handlers receive the table first and then the Unity Collider or
    /// Collision object.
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
