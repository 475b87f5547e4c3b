// Stand-in for UnityEngine's yield instructions: Coroutine, WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate,
// CustomYieldInstruction and AsyncOperation (EngineLoop resumes the coroutines that yield them).
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal object wait;
        internal double until;
        internal int lastFrame;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    /// An operation that finishes at the start of a later frame (scene loads wait for allowSceneActivation).
    public class AsyncOperation : YieldInstruction
    {
        internal Action work;
        internal bool isScene;
        public bool isDone { get; private set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;

        internal AsyncOperation(Action work, bool isScene = false)
        {
            this.work = work;
            this.isScene = isScene;
            EngineLoop.AddOperation(this);
        }
        internal bool ReadyToFinish()
        {
            if (isScene && !allowSceneActivation) { progress = 0.9f; return false; }
            return true;
        }
        internal void Finish()
        {
            try { work?.Invoke(); }
            finally { progress = 1f; isDone = true; }
        }
    }
}
