using System.Collections;

/// <summary>
/// Static facade over the named coroutine pumps: each call names its pump, so different names act
/// on separate runners.
/// </summary>
public static class PumpsCSWrap
{
    public static bool Init(string name)
    {
        return MonoBehaviourSingleton<Pumps>.Get(name).Init();
    }

    public static void Uninit(string name)
    {
        Pumps pumps = MonoBehaviourSingleton<Pumps>.Get(name, false);
        if (pumps != null)
        {
            pumps.Uninit();
        }
    }

    public static int Run(string name, IEnumerator routine, VoidDelegate end)
    {
        return MonoBehaviourSingleton<Pumps>.Get(name).Run(routine, end);
    }

    public static int GetCount(string name)
    {
        return MonoBehaviourSingleton<Pumps>.Get(name).GetCount();
    }

    public static void Stop(string name, int id)
    {
        MonoBehaviourSingleton<Pumps>.Get(name).Stop(id);
    }
}

/// <summary>
/// Static facade over PumpsLow: work on a worker thread, follow-ups on the main thread.
/// </summary>
public static class PumpsLowCSWrap
{
    public static bool Init()
    {
        return Singleton<PumpsLow>.Instance.Init();
    }

    public static void Uninit()
    {
        Singleton<PumpsLow>.Instance.Uninit();
    }

    /// <summary>
    /// Both run on the main thread, fun first.
    /// </summary>
    public static void RunOnMain(VoidDelegate fun, VoidDelegate postFunction)
    {
        Singleton<PumpsLow>.Instance.RunOnMain(() =>
        {
            fun();
            if (postFunction != null)
            {
                postFunction();
            }
        });
    }

    public static void RunOnThread(VoidDelegate fun, VoidDelegate postFunction)
    {
        Singleton<PumpsLow>.Instance.RunOnThread(() => fun(), postFunction == null ? null : new System.Action(postFunction));
    }

    /// <summary>
    /// fun and then postFunction on the worker thread, mainThreadPostFunction on the main thread.
    /// </summary>
    public static void RunOnThreadWithProgresss(VoidDelegate fun, VoidDelegate postFunction, VoidDelegate mainThreadPostFunction)
    {
        Singleton<PumpsLow>.Instance.RunOnThread(() =>
        {
            fun();
            if (postFunction != null)
            {
                postFunction();
            }
        }, mainThreadPostFunction == null ? null : new System.Action(mainThreadPostFunction));
    }
}
