/*
 * Loads a bundle once its dependencies have loaded. The static Request and RequestRaw succeed at
 * once when the name is already cached, attach the callbacks to an in-flight request of the same
 * name through CacheRequestBundles, or else create a RequestBundle and run its enumerator on the
 * first of the pumps Pump#RequestBundle@0 to @99 whose GetCount is below 10. The enumerator
 * requests each dependency that StaticBundles.GetInfo lists, waits until all have reported, fails
 * if any failed, and then loads the bundle itself with RequestRaw or RequestAsset, judging success
 * by whether the matching cache now holds the name.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common.Manager.Asset;

public class RequestBundle : AsynRequest
{
    /// <summary>
    /// Null when StaticBundles has no entry for the name or is not initialized, in which case the
    /// bundle loads without waiting.
    /// </summary>
    private readonly Info _dependenceInfo;
    /// <summary>
    /// Last progress reported per name, combined in DependenceCachedProgressAction.
    /// </summary>
    private readonly Dictionary<string, float> _cacheRefProgress = new Dictionary<string, float>();
    /// <summary>
    /// One entry per finished dependency, in completion order rather than list order.
    /// </summary>
    private readonly List<ResultState> _cacheRefState = new List<ResultState>();
    /// <summary>
    /// Stays None until every dependency has reported, then becomes Success or Failed.
    /// </summary>
    private ResultState _dependenceResultState;

    public RequestBundle(string rootDir, string abName, FloatStringDelegate progress, BoolStringDelegate end)
        : base(rootDir, abName, progress, end)
    {
        // Registered before any loading so a concurrent Request for the same name finds this
        // instance and joins it through PendingAction.
        Singleton<CacheRequestBundles>.Instance.Add(abName, this);

        // 获取这次请求的依赖关系
        _dependenceInfo = Singleton<StaticBundles>.Instance.GetInfo(abName);
    }

    public override IEnumerator GetEnumerator()
    {
        _cacheRefState.Clear();
        _cacheRefProgress.Clear();

        // 如果没有获取依赖列表,那么不用等待依赖资源加载完成,直接进入本资源加载
        // 这里不需要判断依赖资源是否已经在Cache里面,因为此情况在上一层已经判断
        if (_dependenceInfo != null)
        {
            var dependenceCount = _dependenceInfo.I2.Count;
            // Dependencies already cached call back synchronously inside Request, so they can be
            // counted before this loop ends.
            for (var i = 0; i < dependenceCount; i++)
            {
                //记录引用资源的加载状态
                Request(RootDir, _dependenceInfo.I2[i], DependenceCachedProgressAction, DependenceCachedEndAction);
            }

            //等待引用资源加载完成
            while (_dependenceResultState == ResultState.None)
            {
                yield return null;
            }

            //引用资源有失败的,本资源加载结果必为失败
            if (_dependenceResultState == ResultState.Failed)
            {
                RunEndAction(false);
                yield break;
            }
        }

        // 引用资源成功或这本资源没有引用,继续加载本资源
        if (ExtendCSharp.IsRawABName(this.ABName))
        {
            // global:: picks the RequestRaw class instead of this class's static RequestRaw
            // method; its end callback is null because success is read from CacheBytes afterwards.
            var asset = new global::RequestRaw(RootDir, ABName, DependenceCachedProgressAction, null);
            IEnumerator enumerator = asset.GetEnumerator();
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
            RunEndAction(Singleton<CacheBytes>.Instance.ContainsKey(ABName));
        }
        else
        {
            var asset = new RequestAsset(RootDir, ABName, DependenceCachedProgressAction, null);
            IEnumerator enumerator = asset.GetEnumerator();
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
            RunEndAction(Singleton<CacheAssets>.Instance.ContainsKey(ABName));
        }



    }

    /// <summary>
    /// Example with three dependencies reporting true, false, true: nothing is decided until the
    /// third report, which sets Failed.
    /// </summary>
    private void DependenceCachedEndAction(bool state, string abName)
    {
        if (_dependenceInfo == null)
        {
            return;
        }

        // 获取引用资源的加载状态
        _cacheRefState.Add(state ? ResultState.Success : ResultState.Failed);

        // 计算所有引用资源的加载状态
        var allIsSuccess = true;
        var count = _dependenceInfo.I2.Count;
        if (_cacheRefState.Count == count)
        {
            for (var i = 0; i < count; i++)
            {
                if (_cacheRefState[i] == ResultState.Failed)
                {
                    allIsSuccess = false;
                    break;
                }
            }
            _dependenceResultState = allIsSuccess ? ResultState.Success : ResultState.Failed;
        }

    }

    private void DependenceCachedProgressAction(float progress, string abName)
    {
        // Before any dependency finishes, progress is forwarded unchanged. Afterwards each name's
        // latest value is divided by the finished count plus one and summed: with one finished, A
        // at 1.0 and B at 0.4 give 0.5 + 0.2 = 0.7.
        if (_cacheRefState.Count == 0)
        {
            RunProgressAction(progress);
            return;
        }

        _cacheRefProgress[abName] = progress;
        var totalProgress = 0f;
        foreach (var kv in _cacheRefProgress)
        {
            // 缓存进度
            totalProgress += kv.Value / (_cacheRefState.Count + 1);
        }
        RunProgressAction(totalProgress);
    }

    protected override void RunEndAction(bool state)
    {
        // Callbacks run first; the registration is then removed so a later Request either hits the
        // cache or starts a new load.
        base.RunEndAction(state);

        if (Singleton<CacheRequestBundles>.Instance.ContainsKey(ABName))
        {
            Singleton<CacheRequestBundles>.Instance.Remove(ABName);
        }
        Dispose();
    }

    /// <summary>
    /// Checks only CacheBytes, whatever kind of name abName is.
    /// </summary>
    public static void RequestRaw(string rootDir, string abName, FloatStringDelegate progress, BoolStringDelegate end)
    {
        //如果缓存里面已经有了,直接返回成功
        if (Singleton<CacheBytes>.Instance.ContainsKey(abName))
        {
            if (end != null)
            {
                end(true, abName);
            }
            return;
        }

        //如果已经存在了同样的请求，那么不处理这次请求,直接把结束回调方法加载到请求类里面
        if (Singleton<CacheRequestBundles>.Instance.ContainsKey(abName))
        {
            Singleton<CacheRequestBundles>.Instance[abName].PendingAction(progress, end);
            return;
        }

        var back = new RequestBundle(rootDir, abName, progress, end);
        // Pumps are tried in order from @0; the first with a GetCount below 10 takes the
        // enumerator.
        for (var i = 0; i < 100; i++)
        {
            var pump = MonoBehaviourSingleton<Pumps>.Get("Pump#RequestBundle@" + i, true);
            if (pump.GetCount() < 10)
            {
                pump.Run(back.GetEnumerator(), null);
                break;
            }
        }
    }


    public static void Request(string rootDir, string abName, FloatStringDelegate progress, BoolStringDelegate end)
    {
        //如果缓存里面已经有了,直接返回成功
        if (ExtendCSharp.IsRawABName(abName))
        {
            if (Singleton<CacheBytes>.Instance.ContainsKey(abName))
            {
                if (end != null)
                {
                    end(true, abName);
                }
                return;
            }
        }
        else
        {
            if (Singleton<CacheAssets>.Instance.ContainsKey(abName))
            {
                if (end != null)
                {
                    end(true, abName);
                }
                return;
            }
        }

        //如果已经存在了同样的请求，那么不处理这次请求,直接把结束回调方法加载到请求类里面
        if (Singleton<CacheRequestBundles>.Instance.ContainsKey(abName))
        {
            Singleton<CacheRequestBundles>.Instance[abName].PendingAction(progress, end);
            return;
        }

        var back = new RequestBundle(rootDir, abName, progress, end);
        for (var i = 0; i < 100; i++)
        {
            var pump = MonoBehaviourSingleton<Pumps>.Get("Pump#RequestBundle@" + i, true);
            if (pump.GetCount() < 10)
            {
                pump.Run(back.GetEnumerator(), null);
                break;
            }
        }
    }
}
