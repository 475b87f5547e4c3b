/*
 * Owns the shared UI root and keeps the sibling order of UI panels under it. Init must run first:
 * it instantiates the root prefab, fixes the reference resolution and keeps the root across scene
 * loads, and the instance methods that check InitOk do nothing until then. Panels report creation
 * and teardown through AddUI and RemoveUI, and report showing and hiding through RegisterUI and
 * UnRegisterUI, which move their transforms so that top-flagged entries stay above the rest.
 * Static helpers open and close the message box and loading panel singletons.
 */
using Assets.Scripts.Common.Manager.Asset;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UGUIManager : Singleton<UGUIManager>
{
    /// <summary>
    /// Holds the instantiated uiroot object, not the prefab asset, and panels parent their content
    /// under its transform.
    /// </summary>
    public GameObject Root { get; private set; }

    public Transform UICamera { get; private set; }

    public Camera Camera { get; private set; }

    public CanvasScaler UICanvasScaler { get; private set; }

    /// <summary>
    /// Every panel whose instance was created, whether shown or not, and the list UnloadAllUI
    /// walks.
    /// </summary>
    private readonly BetterList<IUIBase> _allUIList = new BetterList<IUIBase>();

    /// <summary>
    /// Panels currently shown, in registration order, and the only list GetUIByName and
    /// GetShowingUICount read.
    /// </summary>
    private readonly BetterList<IUIBase> _regList = new BetterList<IUIBase>();

    /// <summary>
    /// Bare transforms registered without an IUIBase; _regList2_ext holds each one's top flag at
    /// the same index, so every add or removal must touch both lists together.
    /// </summary>
    private readonly BetterList<Transform> _regList2 = new BetterList<Transform>();
    private readonly BetterList<bool> _regList2_ext = new BetterList<bool>(); 

    public override bool Init()
    {
        if (InitOk)
        {
            return true;
        }

        Root = Resources.Load("uiroot") as GameObject;
        // Replaces the prefab reference with the live instance, so Root refers to the scene object
        // from here on.
        Root = (GameObject)Object.Instantiate(Root, Vector3.zero, Quaternion.identity);
        UICanvasScaler = Root.GetComponent<CanvasScaler>();
        UICanvasScaler.referenceResolution = new Vector2(1280, 720);
        Root.name = "obnotra-uiroot";
        UICamera = Root.transform.FindChild("Camera");
        Camera = UICamera.GetComponent<Camera>();
        // Keeps the root, and every panel parented under it, alive across scene changes.
        Object.DontDestroyOnLoad(Root);
        InitOk = true;
        return true;
    }

    public override void Uninit()
    {
        if (!InitOk)
        {
            return;
        }

        InitOk = false;
        Object.Destroy(Root);
    }

    public void AddUI(IUIBase ui)
    {
        if (!InitOk)
        {
            return;
        }

        if (_allUIList.Contains(ui))
        {
            return;
        }

        _allUIList.Add(ui);
    }

    public void RemoveUI(IUIBase ui)
    {
        if (!InitOk)
        {
            return;
        }

        if (!_allUIList.Contains(ui))
        {
            return;
        }

        _allUIList.Remove(ui);
    }

    /// <summary>
    /// Records a bare transform as shown and orders it by the same rule as RegisterUI(IUIBase); a
    /// repeated transform is ignored, so its top flag is fixed by the first call.
    /// </summary>
    public void RegisterUI(Transform transform, bool isTop)
    {
        if (!InitOk)
        {
            return;
        }

        if(_regList2.Contains(transform))
        {
            return;
        }

        _regList2.Add(transform);
        _regList2_ext.Add(isTop); 

        // A top entry simply goes last, drawing above every other child of its parent.
        if (isTop)
        {
            transform.SetAsLastSibling();
            
            return;
        }

        // Finds the highest sibling index among all non-top entries of both lists, including the
        // entry just added.
        var curIndex = -1;
        for (var i = 0; i < _regList.size; i++)
        {
            if (!_regList[i].IsTop)
            {
                var index = _regList[i].Transform.GetSiblingIndex();
                if (index > curIndex)
                {
                    curIndex = index;
                }
            }
        }

        for (var i = 0; i < _regList2.size; i++)
        {
            if (!_regList2_ext[i])
            {
                var index = _regList2[i].GetSiblingIndex();
                if (index > curIndex)
                {
                    curIndex = index;
                }
            }
        }

        if (curIndex == -1)
        {
            transform.SetAsLastSibling();
        }
        else
        {
            transform.SetSiblingIndex(curIndex);
        }
    }

    /// <summary>
    /// Adds a panel to the shown list and moves its transform. Example: children N(0), A(1, shown,
    /// not top), T(2, top); the highest non-top index is 1, so N moves to 1, giving A, N, T, which
    /// puts N above the other shown panels and still below the top ones.
    /// </summary>
    public void RegisterUI(IUIBase ui)
    {
        if (!InitOk)
        {
            return;
        }

        if (_regList.Contains(ui))
        {
            return;
        }

        _regList.Add(ui);

        if (ui.IsTop)
        {
            ui.Transform.SetAsLastSibling();

            return;
        }

        var curIndex = -1;
        for (var i = 0; i < _regList.size; i++)
        {
            if (!_regList[i].IsTop)
            {
                var index = _regList[i].Transform.GetSiblingIndex();
                if (index > curIndex)
                {
                    curIndex = index;
                }
            }
        }

        for (var i = 0; i < _regList2.size; i++)
        {
            if (!_regList2_ext[i])
            {
                var index = _regList2[i].GetSiblingIndex();
                if (index > curIndex)
                {
                    curIndex = index;
                }
            }
        }

        if (curIndex == -1)
        {
            ui.Transform.SetAsLastSibling();
        }
        else
        {
            ui.Transform.SetSiblingIndex(curIndex);
        }
    }

    public void UnRegisterUI(IUIBase ui)
    {
        if (!InitOk)
        {
            return;
        }

        if (!_regList.Contains(ui))
        {
            return;
        }

        var ind = _regList.IndexOf(ui);
        _regList.RemoveAt(ind);

        // Sending the hidden transform to the first sibling puts it behind every other child of
        // its parent.
        ui.Transform.SetAsFirstSibling();
    }

    public void UnRegisterUI(Transform ui)
    {
        if (!InitOk)
        {
            return;
        }

        if (!_regList2.Contains(ui))
        {
            return;
        }

        var ind = _regList2.IndexOf(ui);
        _regList2.RemoveAt(ind);
        _regList2_ext.RemoveAt(ind); 
        
        ui.SetAsFirstSibling();
    }

    /// <summary>
    /// Uninitialises every created panel whose shrunk asset name CacheSpawnObjects does not hold.
    /// The candidates are gathered first because Uninit calls RemoveUI, which would shrink
    /// _allUIList while this loop was still walking it.
    /// </summary>
    public void UnloadAllUI()
    {
        var unloadList = new BetterList<IUIBase>();

        for (var i = 0; i < _allUIList.size; i++)
        {
            var ui = _allUIList[i];
            var uiName = ExtendCSharp.ShrinkABName(ui.Name);
            if (!CacheSpawnObjects.Instance.HoldtHave(uiName))
            {
                unloadList.Add(ui);
            }
        }

        for (var i = 0; i < unloadList.size; i++)
        {
            var ui = unloadList[i];
            ui.Uninit();
        }
    }

    /// <summary>
    /// Matches only shown panels by their exact Name, so a panel that was created but then closed
    /// gives null.
    /// </summary>
    public IUIBase GetUIByName(string name)
    {
        if (!InitOk)
        {
            return null;
        }

        for (var i = 0; i < _regList.size; i++)
        {
            if (_regList[i].Name == name)
            {
                return _regList[i];
            }
        }

        return null;
    }

    public int GetShowingUICount()
    {
        return _regList.size;
    }

    /// <summary>
    /// Single-button box whose confirm action quits the application.
    /// </summary>
    public static void ShowFatalErrorUI(string title, string content)
    {
        Singleton<UIMessagePanel>.Instance.Enter(UIMessagePanel.MessageBoxType.Single, title, content, () =>
        {
            Application.Quit();
        }, null,string.Empty, string.Empty);
    }

    /// <summary>
    /// The wrapper checks confirm at click time, so with a null confirm the button just closes the
    /// box.
    /// </summary>
    public static void ShowSingleMessage(string title, string content, VoidDelegate confirm)
    {
        Singleton<UIMessagePanel>.Instance.Enter(UIMessagePanel.MessageBoxType.Single, title, content, () =>
        {
            if (confirm != null)
            {
                confirm();
            }
        }, null, string.Empty, string.Empty);
    }

    public static void ShowWaiting( )
    {
        Singleton<UIMessagePanel>.Instance.Enter(UIMessagePanel.MessageBoxType.Waiting);
    }

    public static void ShowDoubleMessage(string title, string content, VoidDelegate confirm, VoidDelegate cancel)
    {
        Singleton<UIMessagePanel>.Instance.Enter(UIMessagePanel.MessageBoxType.Double, title, content, () =>
        {
            if (confirm != null)
            {
                confirm();
            }
        }, () =>
        {
            if (cancel != null)
            {
                cancel();
            }
        }, string.Empty, string.Empty);
    }

    public static void CloseMessageBox()
    {
        Singleton<UIMessagePanel>.Instance.Close();
    }

    /// <summary>
    /// UILoadingPanel.Init runs the lambda at once when the panel is already loaded and otherwise
    /// after its asynchronous load, so showAction runs right after Show once the panel exists.
    /// </summary>
    public static void ShowLoadingUI(VoidDelegate showAction)
    {
        Singleton<UILoadingPanel>.Instance.Init(() =>
        {
            Singleton<UILoadingPanel>.Instance.Show();
            if (showAction != null)
            {
                showAction();
            }
        });
    }

    public static void CloseLoadingUI()
    {
        Singleton<UILoadingPanel>.Instance.Close();
    }
}
