/*
 * Download progress panel. Enter stores the project, the sub-resource and the callbacks; on a
 * carrier data network it first asks the user to accept the estimated size, and only then
 * initializes and shows the panel. ShowCore starts the download through DownloadFacade, which
 * reports progress, errors and completion back to this panel. On completion the panel closes after
 * 0.2 s and calls the next delegate; the cancel button, shown only after an error, stops the
 * download and calls the cancel delegate. The progress bar is an Image fill or a Slider depending
 * on IsMAGNEO.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class UIDownPanel : UIBase<UIDownPanel>
{
    public override string Name
    {
        get { return "ui/uipaneldown"; }
    }

    MaskableGraphic _background;
    Text _title,_pecentage;
    Transform _progress;
    GameObject _cancelButton;
    VoidDelegate _cancelDelegate;
    VoidDelegate _nextDelegate;
    string _projectName,_subName;
    /// <summary>
    /// Read by InitCore, so Enter sets it before calling Init; true hides the background and the
    /// title.
    /// </summary>
    bool _noBKG;

    protected override void UninitCore()
    {
        UGUIManager.CloseMessageBox();
    }

    protected override void InitCore()
    {
        _background = Transform.FindChild("background").GetComponent<MaskableGraphic>();
        _title = Transform.FindChild("DownSlider/progress").GetComponent<Text>();
        _pecentage = Transform.FindChild("DownSlider/Slider/progress").GetComponent<Text>();
        _pecentage.gameObject.SetActive(false);
        // The IsMAGNEO build uses an Image fill under "value" while others use the Slider itself;
        // each place that writes progress repeats the same check.
        _progress = ExtendCSharp.IsMAGNEO() ? Transform.FindChild("DownSlider/Slider/value") : Transform.FindChild("DownSlider/Slider");
        _cancelButton = Transform.FindChild("btn_Cancle").gameObject;
        _cancelButton.SetActive(false);
        if (ExtendCSharp.IsMAGNEO())
            _progress.GetComponent<Image>().fillAmount = 0f;
        else
            _progress.GetComponent<Slider>().value = 0f;
        _progress.gameObject.SetActive(true);
        if (_noBKG)
        {
            _background.gameObject.SetActive(false);
            _title.gameObject.SetActive(false);
        }
        else
        {
            _background.gameObject.SetActive(true);
            _title.gameObject.SetActive(true);
            _background.color = ExtendCSharp.GetBackgroundColor();
        }
    }

    protected override void ShowCore()
    {
        // The history state is recorded for every project except "zhaozhao".
        if (_projectName!="zhaozhao")
            ExtendCSharp.SetHistory=StaticConst.CurrentSubState;

        if (_showDelegate!=null)
        {
            _showDelegate();
        }

        Singleton<DownloadFacade>.Instance.StartDownload(_projectName, _subName, ShowProgressValue, ShowErrorHint, CallbackOfDownload);
    }

    protected override void RegisterEvent()
    {
        UIEventListener.RegisterOnClick(_cancelButton, OnClickCancel);
    }

    int _retryCounter;
    /// <summary>
    /// Set to 2 on an error and reduced by 0.2 on each progress report, so for about ten reports
    /// the error title gains a dot instead of showing progress.
    /// </summary>
    float _showErrorTimeStamp;

    private void ShowErrorHint(string name)
    {
        _cancelButton.SetActive(true);
        _title.text = ExtendCSharp.ToLang("download_failed_inretry")+"("+Path.GetFileNameWithoutExtension(name)+")";
        _showErrorTimeStamp = 2;
    }

    private void ShowProgressValue(float current, long max)
    {
        // Zero progress is ignored, so the bar keeps its initial value until real progress
        // arrives.
        if (Mathf.Approximately(current, 0)) return;

        if (_showErrorTimeStamp > 0f)
        {
            _showErrorTimeStamp -= 0.2f;
            _title.text = _title.text + ".";
            return;
        }

        if (ExtendCSharp.IsMAGNEO())
            _progress.GetComponent<Image>().fillAmount = current;
        else
            _progress.GetComponent<Slider>().value = current;
        // current is a fraction from 0 to 1; e.g. 0.25 shows "25.0%", and with max 8388608 bytes
        // the title shows 2.0 of 8.0 MB.
        _pecentage.text = current.ToString("#0.0%");
        _title.text = string.Format(ExtendCSharp.GetTerm("down_Size"), 
            ((max * current) / 1024f / 1024f).ToString("f1"), (max * 1f / 1024f / 1024f).ToString("f1"));
    }

    private VoidDelegate _showDelegate;

    private void CallbackOfDownload()
    {
        // The panel closes 0.2 s after completion, and only then is the next delegate called.
        AddTimer(0.2f, () =>
        {
            Uninit();
            if (_nextDelegate != null)
            {
                _nextDelegate();
            }
        });
    }

    public void Enter(string project, string sub, VoidDelegate showAction, VoidDelegate cancelAction, VoidDelegate nextDelegate, bool noBKG)
    {
        _noBKG = noBKG;
        _projectName = project;
        _subName = sub;
        _nextDelegate = nextDelegate;
        _cancelDelegate = cancelAction;
        _showDelegate = showAction;
        // On mobile data nothing is initialized until the user confirms; declining calls only the
        // cancel delegate, and the panel is never shown.
        if (StaticConst.CurrentNetwork == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            PullData.DownloadFilesInfo info = PullData.PreCalcDownloadData(_projectName, _subName);
            long downloadFilesSize = 0;
            if (info != null)
            {
                // Missing download info counts as zero bytes.
                downloadFilesSize = info.TotalTobeDownloadedBytesSize;
            }
            // The "XXMB" placeholder in the localized text becomes a line break followed by the
            // size in red, e.g. 5242880 bytes shows 5.0MB.
            UGUIManager.ShowDoubleMessage(string.Empty,
                ExtendCSharp.ToLang("xiazai_tishi1").Replace("XXMB", "\n<color=#FF0000>" + (downloadFilesSize * 1d / 1024d / 1024d).ToString("f1") + "MB</color>"),
                delegate
                {
                    Init(delegate
                    {
                        Show();
                    });
                }, delegate
                {
                    if (_cancelDelegate != null)
                    {
                        _cancelDelegate();
                    }
                });
        }
        else
        {
            Init(delegate
            {
                Show();
            });
        }
    }

    private void OnClickCancel(GameObject sender, Vector2 pos)
    {
        // The facade download is cancelled before the panel closes, and the cancel delegate runs
        // last.
        Singleton<DownloadFacade>.Instance.StartCancel();
        Uninit();
        if (_cancelDelegate != null)
        {
            _cancelDelegate();
        }
    }
}
