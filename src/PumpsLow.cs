using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

/// <summary>
/// Work on worker threads, and a queue of actions run on the main thread. Init (on the main
/// thread) makes the "PumpsLow" object whose Update drains the queue each frame.
/// </summary>
public class PumpsLow : Singleton<PumpsLow>
{
    private readonly ConcurrentQueue<Action> _mainQueue = new ConcurrentQueue<Action>();

    public override bool Init()
    {
        // Get finds the drainer again, or makes a new one if it is gone.
        MonoBehaviourSingleton<MainDrainer>.Get("PumpsLow");
        InitOk = true;
        return true;
    }

    /// <summary>
    /// Runs work on a new worker thread; once it ends, onMain is queued for the main thread. If
    /// work throws, the error is logged and onMain does not run.
    /// </summary>
    public void RunOnThread(Action work, Action onMain = null)
    {
        var thread = new Thread(() =>
        {
            try
            {
                work();
            }
            catch (Exception e)
            {
                Debug.LogError("[ERROR]PumpsLow RunOnThread: " + e);
                return;
            }
            if (onMain != null)
            {
                RunOnMain(onMain);
            }
        });
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Callable from any thread; the action runs on the main thread in a later frame.
    /// </summary>
    public void RunOnMain(Action action)
    {
        _mainQueue.Enqueue(action);
    }

    private void Drain()
    {
        Action action;
        // One at a time, so an action that throws leaves the rest for the next frame.
        while (_mainQueue.TryDequeue(out action))
        {
            action();
        }
    }

    private sealed class MainDrainer : MonoBehaviourSingleton<MainDrainer>
    {
        private void Update()
        {
            Instance.Drain();
        }
    }
}
