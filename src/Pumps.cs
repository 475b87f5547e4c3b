using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A named coroutine runner: each Get(name) is its own pump. Run starts a routine on the engine's
/// coroutines (routines it yields run nested) and returns an id for Stop; end runs when the
/// routine finishes, not when it is stopped.
/// </summary>
public class Pumps : MonoBehaviourSingleton<Pumps>
{
    private readonly Dictionary<int, Coroutine> _running = new Dictionary<int, Coroutine>();
    private readonly Dictionary<int, IEnumerator> _routines = new Dictionary<int, IEnumerator>();
    private int _lastID;

    public int Run(IEnumerator routine, VoidDelegate end = null)
    {
        var id = ++_lastID;
        _routines[id] = routine;
        var coroutine = StartCoroutine(RunCore(id, routine, end));
        // A routine that ends without yielding is already gone here.
        if (_routines.ContainsKey(id))
        {
            _running[id] = coroutine;
        }
        return id;
    }

    private IEnumerator RunCore(int id, IEnumerator routine, VoidDelegate end)
    {
        yield return routine;
        _running.Remove(id);
        _routines.Remove(id);
        if (end != null)
        {
            end();
        }
    }

    public void Stop(int id)
    {
        Coroutine coroutine;
        if (_running.TryGetValue(id, out coroutine))
        {
            StopCoroutine(coroutine);
        }
        IEnumerator routine;
        if (_routines.TryGetValue(id, out routine))
        {
            // The nested routine too, wherever the engine runs it.
            StopCoroutine(routine);
        }
        _running.Remove(id);
        _routines.Remove(id);
    }

    public int GetCount()
    {
        return _routines.Count;
    }
}
