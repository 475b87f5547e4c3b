/*
 * Decides how to enter the scene for the current state and sub-state. If their local resources are
 * ready, it shows the loading UI and switches scenes. If they need downloading or updating, it
 * opens the download panel first and enters the scene only from the panel's completion callback.
 */
using UnityEngine;
using System;

public static class AbstractEnterScene
{
    public static void ArbitrateEnterScene(Action restaySelfAction,Action nextEndAction)
    {
        CheckActStateThenTryEnterScene(restaySelfAction,nextEndAction);
    }

    public static void CheckActStateThenTryEnterScene(Action restaySelfAction,Action nextEndAction)
    {
        LocalStateForSubProject curLocalState= ExtendCSharp.GetSubResourceState(StaticConst.CurrentState,StaticConst.CurrentSubState);
        Debug.LogError("CheckActStateThenTryEnterScene :"+
                       StaticConst.CurrentState +"_"+StaticConst.CurrentSubState+
                       "->"+curLocalState);
        // Any other local state invokes neither callback and enters nothing.
        switch (curLocalState)
        {
            case LocalStateForSubProject.OK:
                DirectEnterScene(nextEndAction);
                break;
            case LocalStateForSubProject.NeedUpdate:
            case LocalStateForSubProject.NotDownload:
                EnterDownload(restaySelfAction, nextEndAction);
                break;
        }
    }

    public static void EnterDownload(Action cancelDownload,Action nextEndAction)
    {
        Singleton<UIDownPanel>.Instance.Enter(StaticConst.CurrentState, StaticConst.CurrentSubState, null, delegate()
        {             
            if (cancelDownload != null)
                cancelDownload();
        }, delegate() 
        {
            DirectEnterScene(nextEndAction);
        }, false);	
    }

    public static void DirectEnterScene(Action nextEndAction)
    {
        // nextEndAction runs inside the loading UI callback before SwithScene.Goto, so the
        // caller's work happens before the scene switch starts.
        UGUIManager.ShowLoadingUI(delegate() 
        {
            if(nextEndAction!=null)
                nextEndAction();
                
            SwithScene.Goto();            
        }); //2D的loading界面
    }
}
