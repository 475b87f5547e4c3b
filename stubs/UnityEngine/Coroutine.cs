// Stand-in for UnityEngine's yield instructions: Coroutine, WaitForSeconds, WaitForEndOfFrame,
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

    /// A coroutine that yields one waits while keepWaiting is true.
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    /// An operation that finishes in the next frame, right after the posted actions (so one made by a posted
    /// action finishes in that same frame).
    public class AsyncOperation : YieldInstruction
    {
        internal Action work;
        public bool isDone { get; private set; }
        public float progress { get; private set; }

        internal AsyncOperation(Action work)
        {
            this.work = work;
            EngineLoop.AddOperation(this);
        }
        internal void Finish()
        {
            try { work?.Invoke(); }
            finally { progress = 1f; isDone = true; }
        }
    }
}
