/*
 * Switches to the scene named by StaticConst's main and sub state. Goto checks both, records
 * history, installs the lock-panel callback and starts GotoCore on the Pumps runner. GotoCore
 * closes the camera, unloads UI and assets, and reinitializes AssetCreater on ResourcePath. It
 * then waits a second and initializes the LogicDriver keyed by CurrentState.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common.Manager.Asset;

/// <summary>
/// 场景跳转类
/// </summary>
public static class SwithScene
{
    /// <summary>
    /// 真正的跳转函数
    /// </summary>
    public static bool Goto()
    {
        if (string.IsNullOrEmpty(StaticConst.CurrentState) || string.IsNullOrEmpty(StaticConst.CurrentSubState))
        {
            Debug.LogError("[ERROR]SwithScene Null");
            return false;
        }

        ExtendCSharp.SetHistory = StaticConst.CurrentSubState;

        RunLock();

        MonoBehaviourSingleton<Pumps>.Get().Run(GotoCore());

        // True means the coroutine started; failures inside GotoCore are only logged.
        return true;
    }

    /// <summary>
    /// 注册密级控制
    /// </summary>
    private static void RunLock()
    {
        var r = MonoBehaviourSingleton<NeoStart>.Get().GetComponent<ReventIndulgeSystemControl>();

        //1.4.5开始只做多级控制，不符合的车不主动限制
        r.uiEvent = (flag) =>
        {
            // true shows the child lock panel and false closes it; either way isShow mirrors the
            // flag.
            if (flag)
            {
                Singleton<UILockPanel>.Instance.Enter(ChirenLock.ChildLock, null, false);
            }
            else
            {
                Singleton<UILockPanel>.Instance.Close();
            }

            ReventIndulgeSystemControl.isShow = flag;
        };
    }

    //协程运行页面跳转过程
    static System.Collections.IEnumerator GotoCore()
    {
        //等待UGUI加载

        yield return ExtendCSharp.GapLoading();

        //关闭摄像头
        ExtendCSharp.EndWebCamera();

        //销毁UI
        Singleton<UGUIManager>.Instance.UnloadAllUI();

        Singleton<AssetCreater>.Instance.Uninit();

        Debug.Log("-----------------[Start]-----------------\n" + StaticConst.CurrentState + "->" + StaticConst.CurrentSubState);

        bool returnValue = Singleton<AssetCreater>.Instance.Init(StaticConst.ResourcePath);
        if (!returnValue)
        {
            Debug.LogError("[ERROR]AssetCreater Init: false");
            // Asset init failure stops the switch before the LogicDriver is initialized.
            yield break;
        }

        yield return new WaitForSeconds(1F);

        returnValue = MonoBehaviourSingleton<Assets.Scripts.Common.LogicDriver>.Get(StaticConst.CurrentState).Init();
        if (!returnValue)
        {
            Debug.LogError("[ERROR]LogicDriver Init: false");
        }
    }
}
