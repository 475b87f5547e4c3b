/*
 * Shows the startup ad screen, checks the server state, then makes sure base resources are present
 * before entering a scene. ShowCore hands BaseInit to the camera check, and BaseInit calls
 * StartCheck after two seconds; the result decides which prompts appear and whether the fetched
 * logic table is saved, and then leads on to ValidateBaseResource. That method downloads the
 * "zhaozhao/zhaozhao" base when its code differs from the local one, and then calls
 * DownloadBaseResource, which opens UIDownPanel if the sub-resource is not OK. DownBaseEnd closes
 * this panel and starts the base, whose completion runs TryNext.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class UIAdPanel : UIBase<UIAdPanel>
{
    public override string Name
    {
        get { return "ui/uipanelad"; }
    }

    private Text _netState;
    private GameObject _bkg;

    protected override void InitCore()
    {
        // Expects children named "Text" and "bg" under the panel root; the status text starts
        // hidden.
        _netState = Transform.Find("Text").GetComponent<Text>();
        _bkg = Transform.FindChild("bg").gameObject;

        _netState.gameObject.SetActive(false);
        // The Chinese ad image is used only when the language code is exactly "zh"; any other code
        // gets the English one.
        _bkg.SetRawTexture(Utils.GetLanguage() == "zh" ? "rawpng/ad_zh" : "rawpng/ad_en");
    }

    protected override void ShowCore()
    {
		Singleton<CamCheckPlugin>.Instance.ChkCam (BaseInit);
    }

    protected override void UninitCore()
    {
        _bkg.ClearRawTexture();
        // Clears any quit action registered while this panel was open.
        ExtendCSharp.SetApplicationQuitAction(ExtendCSharp.ApplicationQuitEnum.None);
    }

    private void BaseInit()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            _netState.gameObject.SetActive(true);
            _netState.text = ExtendCSharp.GetTerm("net_shortinfo_error");
        }else
        {
            _netState.gameObject.SetActive(false);
        }
        _netState.gameObject.SetActive(false);
        // The server check starts two seconds after the camera check calls back.
        AddTimer(2f, StartCheck);
    }

    private void ShowNetState(StaticDatas.State result)
    {
        _netState.gameObject.SetActive(true);
        // These four states mean the server answered, so the ok text shows even when an update is
        // pending.
        if (result == StaticDatas.State.Normal ||
            result == StaticDatas.State.ShouldUpdateBase ||
            result == StaticDatas.State.UpdateBase ||
            result == StaticDatas.State.ShouldUpdateApp)
        {
            _netState.text = ExtendCSharp.GetTerm("net_shortinfo_ok");
        }else
        {
            _netState.text = ExtendCSharp.GetTerm("net_shortinfo_error");
        }
    }

    private void StartCheck()
    {
        Debug.LogWarning("[Info]:StartAppCheck");
        Singleton<StaticDatas>.Instance.GetData(delegate(StaticDatas.State result)
        {
            Debug.LogWarning("[Info]:GetData->" + result);
			ShowNetState(result);

            // Loaded before the switch so the branches can save it or read the app URL; the save
            // branches check it for null.
            StaticLogicTable nft = StaticLogicTable.LoadNewFresh();
            switch (result)
            {
                 case StaticDatas.State.ShouldUpdateApp:
                    // Confirming records the upgrade quit action with the app URL and quits;
                    // declining carries on to the resource check.
                    UGUIManager.ShowDoubleMessage(string.Empty, ExtendCSharp.GetTerm("force_upgradeapp"),delegate 
                    {
                        ExtendCSharp.SetApplicationQuitAction(ExtendCSharp.ApplicationQuitEnum.UpgradeAPP,nft.GetAPPURL());
                        Application.Quit();
                    } , ValidateBaseResource);
                    break;
                case StaticDatas.State.UpdateBase:
                    UGUIManager.ShowDoubleMessage(string.Empty,ExtendCSharp.GetTerm("has_new_resource"),delegate
                    {
                        // Accepting clears the skip flag for "zhaozhao" and saves the new table;
                        // declining sets the flag; both then continue to the resource check.
                        StaticConst.SetSkipDownloadResource("zhaozhao",false);
                        if (nft!=null)
                        {
                            nft.Save();
                        }
                        ValidateBaseResource();
                    },delegate
                    {
                        StaticConst.SetSkipDownloadResource("zhaozhao", true);
                        ValidateBaseResource();
                    });
                    break;
                case StaticDatas.State.Normal:
                case StaticDatas.State.ShouldUpdateBase:
                    //考虑到变量的同步
                    if (nft != null)
                    {
                        nft.Save();
                    }
                    ValidateBaseResource();
                    break;
                case StaticDatas.State.Timeout:
                // Non-fatal failures go straight to the resource check without saving a table.
                case StaticDatas.State.Error:
                case StaticDatas.State.None:
                    ValidateBaseResource();
                    break;
                case StaticDatas.State.FatalError:
                case StaticDatas.State.FatalTimeout:
                    // Retry runs StartCheck again from the start; the other button quits the app.
                    Singleton<UIMessagePanel>.Instance.Enter(UIMessagePanel.MessageBoxType.Double,
                    string.Empty, ExtendCSharp.GetTerm("should_get_ip"), StartCheck,Application.Quit,
                    ExtendCSharp.GetTerm("re_try"), ExtendCSharp.GetTerm("quit"));
                    break;
            }
        });
    }

    private void ValidateBaseResource()
    {
        // 验证大数据是否已下载(不验证内部文件)
        if (StaticDatas.Data.LocalBaseCode != StaticDatas.Data.BaseFileInfo.Code)
        {
            // On completion the local base code is set to the server code before continuing, so a
            // later launch with matching codes skips this download; the other callback quits.
            Singleton<SpecifyDownload>.Instance.Start("base", "zhaozhao/zhaozhao",
                true, StaticDatas.Data.BaseFileInfo, Application.Quit,delegate
                {
                    StaticDatas.Data.SetLocalBaseCode(StaticDatas.Data.BaseFileInfo.Code);
                    DownloadBaseResource();
                });
        }
        else
        {
            DownloadBaseResource();
        }
    }

    private void DownloadBaseResource()
    {
        LocalStateForSubProject state = ExtendCSharp.GetSubResourceState("zhaozhao", "zhaozhao");
        if (state != LocalStateForSubProject.OK)
        {
            // No show action, quitting on cancel, DownBaseEnd as the next step, and the background
            // kept visible.
            Singleton<UIDownPanel>.Instance.Enter("zhaozhao",
                "zhaozhao",null,Application.Quit, DownBaseEnd, false);
        }else
        {
            DownBaseEnd();
        }
    }

    void DownBaseEnd()
    {
        // This panel closes before the base starts, and TryNext is passed as the start callback.
        Uninit();
        ExtendCSharp.StartBase(TryNext);
    }

    void TryNext()
    {
        Debug.Log("->>>>>TryNext->>>>>");
        // Fixed main and child IDs are set before the scene is chosen; quitting is the failure
        // path and Uninit the last callback.
        StaticConst.SetMainID("pocketvehicle");
        StaticConst.SetChildID("021611");
        AbstractEnterScene.ArbitrateEnterScene(Application.Quit,Uninit);
    }
}
