/*
 * Lets Lua code receive the physics messages of any GameObject. Get returns the object's existing
 * listener or adds one, and callers assign Lua functions to the public fields. Each Unity trigger
 * or collision message then calls its function with only the Collider or Collision and no table
 * argument. While a field is null, its message does nothing.
 */
using UnityEngine;
using LuaInterface;

public class PhysicsEventListener : MonoBehaviour
{
    public LuaFunction onTriggerEnter;
    public LuaFunction onTriggerExit;
    public LuaFunction onTriggerStay;
    public LuaFunction onCollisionEnter;
    public LuaFunction onCollisionExit;
    public LuaFunction onCollisionStay;

    /// <summary>
    /// Reuses an existing listener, so repeated calls on one GameObject share a single set of
    /// handler fields.
    /// </summary>
    public static PhysicsEventListener Get(GameObject go)
    {

        PhysicsEventListener listener = go.GetComponent<PhysicsEventListener>();

        if (listener == null)
        {
            listener = go.AddComponent<PhysicsEventListener>();
        }

        return listener;
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (onTriggerEnter != null)
        {
            onTriggerEnter.Call(collider);
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (onTriggerExit != null)
        {
            onTriggerExit.Call(collider);
        }
    }

    private void OnTriggerStay(Collider collider)
    {
        if (onTriggerStay != null)
        {
            onTriggerStay.Call(collider);
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Logs at error level on every collision enter, whether or not a handler is set.
        Debug.LogError("OnCollisionEnter");
        if (onCollisionEnter != null )
        {
            onCollisionEnter.Call(collision);
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        if (onCollisionExit != null)
        {
            onCollisionExit.Call( collision);
        }
    }

    private void OnCollisionStay(Collision collision)
    {
        if (onCollisionStay != null)
        {
            onCollisionStay.Call(collision);
        }
    }



}
