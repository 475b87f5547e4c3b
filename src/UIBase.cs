/*
 * Base for singleton UI panels that load their prefab asynchronously by Name and attach it to the
 * UGUIManager root. Init(callback) starts the load; the completion handler moves the prefab's core
 * child under the root, and OnCreateInstance stores it, adds the panel to the manager, runs
 * InitCore and RegisterEvent, sets InitOk and calls the callback. Show and Close toggle the
 * object, register or unregister it as shown, and call ShowCore or CloseCore. Uninit undoes all of
 * this: the core goes back under its cache root, unheld dependency assets are unloaded and the
 * prefab is released.
 */
using System.Collections;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;

public class UIBase<T> : Singleton<T>, IUIBase where T : class,new()
{
    public GameObject CacheRoot { get; private set; }

    public Transform Parent { get; protected set; }

    /// <summary>
    /// Asset name used to load, unload and report the panel; subclasses override it, and the base
    /// returns null.
    /// </summary>
    public virtual string Name
    {
        get { return null; }
    }

    public Transform Transform { get; protected set; }

    public GameObject GameObject { get; protected set; }

    /// <summary>
    /// True while an asynchronous load is pending, which keeps a second load from starting.
    /// </summary>
    public bool InInit { get; protected set; }

    public bool IsShow { get; protected set; }

    /// <summary>
    /// When true, the manager puts this panel last among the root's children each time it is shown.
    /// </summary>
    public bool IsTop { get; protected set; }
    
    private VoidDelegate _initCallback;

    public bool Init(VoidDelegate callback)
    {
        if (InitOk)
        {
            // InitOk with a null Transform means the instance was destroyed, since Unity's null
            // check also matches destroyed objects, so the panel tears down and then reloads.
            if (Transform == null)
            {
                Uninit();
            }
            else
            {
                if (callback != null)
                {
                    callback();
                }

                return true;
            }
        }

        // A call made while a load is pending returns false and its callback is not kept, so only
        // the first caller's callback runs.
        if (InInit)
        {
            return false;
        }

        InInit = true;
        Parent = Singleton<UGUIManager>.Instance.Root.transform;
        _initCallback = callback;
        Singleton<AssetCreater>.Instance.SolidObjectFactory.AsynLoad(Name, 1, null, (state, returnName) =>
        {
            Debug.Log("UI Init: " + Name + "->" + state);
            InInit = false;
            if (state)
            {
                CacheRoot = Singleton<AssetCreater>.Instance.SolidObjectFactory.Retrive(returnName);
                // Only the core child goes under the root, and CacheRoot keeps the rest of the
                // prefab and takes the core back in Uninit. Appending the instance id to the name
                // gives each copy a distinct name.
                var trans = CacheRoot.transform.FindChild("core");
                trans.name = returnName + "#" + trans.GetInstanceID();
                trans.gameObject.SetGameObjectIdentityWithParent(Parent);
                // A zero sizeDelta makes the rect span exactly its anchors.
                trans.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                // Starts hidden until Show activates it.
                trans.gameObject.SetActive(false);
                OnCreateInstance(true, trans.gameObject);

            }
            else
            {
                OnCreateInstance(false, null);
            }
        });

        return true;
    }

    public override void Uninit()
    {
        if (!InitOk)
        {
            return;
        }

        UninitCore();
        Singleton<UGUIManager>.Instance.UnRegisterUI(this);
        Singleton<UGUIManager>.Instance.RemoveUI(this);
        if (GameObject != null)
        {
            GameObject.SetActive(false);
            GameObject.SetGameObjectIdentityWithParent(CacheRoot.transform);
        }

        // Unloads each dependency listed in I2 of the bundle info that CacheAssets does not hold,
        // and collects those names for the log line.
        var nameInfo = Singleton<StaticBundles>.Instance.GetInfo(Name.ShrinkABName());
        var outputStr = string.Empty;
        if (nameInfo != null && nameInfo.I2 != null)
        {
            for (var i = 0; i < nameInfo.I2.Count; i++)
            {
                if (!Singleton<CacheAssets>.Instance.HoldHave(nameInfo.I2[i]))
                {
                    outputStr += "->" + nameInfo.I2[i];
                    Singleton<AssetCreater>.Instance.AssetFactory.Unload(nameInfo.I2[i]);
                }
            }
        }

        Debug.LogWarning("UI Uninit: " + Name + "\n" + outputStr);
        Singleton<AssetCreater>.Instance.SolidObjectFactory.Unload(Name);
        InitOk = false;
        IsShow = false;
    }

    public bool Show()
    {
        if (!InitOk)
        {
            return false;
        }

        if (IsShow)
        {
            return true;
        }

        IsShow = true;
        Singleton<UGUIManager>.Instance.RegisterUI(this);
        GameObject.SetActive(true);
        ShowCore();
        return true;
    }

    public bool Close()
    {
        if (!InitOk)
        {
            return false;
        }

        if (!IsShow)
        {
            return true;
        }

        IsShow = false;
        CloseCore();
        GameObject.SetActive(false);
        Singleton<UGUIManager>.Instance.UnRegisterUI(this);

        return false;
    }

    void RunInitCallback()
    {
        if (_initCallback != null)
        {
            _initCallback();
        }
    }

    /// <summary>
    /// The parameterless Init is not a load path for panels and always returns false.
    /// </summary>
    public override bool Init()
    {
        return false;
    }

    protected void OnCreateInstance(bool flag, GameObject instance)
    {
        // A failed load shows a fatal error box whose confirm quits the application.
        if (!flag || instance == null)
        {
            Debug.LogError("[ERROR]UI OnCreateInstance: " + Name);
            UGUIManager.ShowFatalErrorUI("fatal ui", "create ui error \n" + Name);
            return;
        }

        try
        {
            GameObject = instance;
            Transform = GameObject.transform;
            Singleton<UGUIManager>.Instance.AddUI(this);
            InitCore();
            RegisterEvent();
        }
        catch (System.Exception ex)
        {
            Debug.LogError("[Exception]UI InitCore: " + Name + "\n@" + ex);
            UGUIManager.ShowFatalErrorUI("fatal ui", "init ui error \n" + Name);
            return;
        }

        InitOk = true;
        RunInitCallback();
    }

    readonly BetterList<int> _times = new BetterList<int>();

    protected void AddTimer(float waitTimer, System.Action end, bool loop = false)
    {
        // Negative delays are clamped to zero.
        if (waitTimer <= 0f)
        {
            waitTimer = 0f;
        }

        // The Pump#Timer runner returns an index that ResetTimer later passes to Stop.
        int timerIndex = MonoBehaviourSingleton<Pumps>.Get("Pump#Timer").Run(RunTimer(waitTimer, end, loop));
        _times.Add(timerIndex);
    }

    protected void ResetTimer()
    {
        for (var i = 0; i < _times.size; i++)
        {
            MonoBehaviourSingleton<Pumps>.Get("Pump#Timer").Stop(_times[i]);
        }
    }

    IEnumerator RunTimer(float seconds, System.Action endAction, bool loop)
    {
        while (true)
        {
            yield return new WaitForSeconds(seconds);
            // Exits once the panel has been uninitialised, so a pending timer does not call into a
            // torn-down panel.
            if (!InitOk)
            {
                yield break;
            }

            if (endAction != null)
            {
                endAction();
            }
            if (!loop)
            {
                yield break;
            }
        }
    }

    protected virtual void InitCore()
    {
    }

    protected virtual void RegisterEvent()
    {
    }

    protected virtual void ShowCore()
    {
    }

    protected virtual void CloseCore()
    {
    }

    protected virtual void UninitCore()
    {
    }
}
