// Stand-in for tolua#'s LuaLooper and LuaCoroutine: the MonoBehaviour that hands each frame to the
// state's Lua, and the Lua coroutine helpers run through a MonoBehaviour.
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Each frame calls the global Lua functions Update(deltaTime), LateUpdate(deltaTime) and
    /// FixedUpdate(fixedDeltaTime) when the state defines them (a Lua error is a LuaException, which the
    /// engine logs). LateUpdate also disposes what DelayDispose queued.
    /// </summary>
    public class LuaLooper : MonoBehaviour
    {
        LuaState luaState;

        public void Init(LuaState state)
        {
            luaState = state;
        }

        void Beat(string name, float dt)
        {
            if (luaState == null || luaState.IsDisposed)
            {
                return;
            }
            luaState.CallGlobal(name, dt);
        }

        void Update()
        {
            Beat("Update", Time.deltaTime);
        }

        void LateUpdate()
        {
            if (luaState != null && !luaState.IsDisposed)
            {
                luaState.RunDelayedDispose();
            }
            Beat("LateUpdate", Time.deltaTime);
        }

        void FixedUpdate()
        {
            Beat("FixedUpdate", Time.fixedDeltaTime);
        }

        /// <summary>Stops the calls and removes the component.</summary>
        public void Destroy()
        {
            luaState = null;
            Destroy(this);
        }
    }

    public static class LuaCoroutine
    {
        /// <summary>
        /// Gives the state's Lua coroutine.start(f, ...), coroutine.wait(seconds), coroutine.step([frames]),
        /// coroutine.stop(co), and StartCoroutine/StopCoroutine/WaitForSeconds/WaitForEndOfFrame/Yield(x);
        /// the waits run as Unity coroutines of the behaviour.
        /// </summary>
        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            state.InstallCoroutines(behaviour);
        }
    }
}
