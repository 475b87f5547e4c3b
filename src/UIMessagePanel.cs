/*
 * Modal message box with three layouts: a titled box with one button, a titled box with two
 * buttons, and a waiting indicator. Enter stores the requested layout, text, button labels and
 * actions, then loads the panel if needed and shows it; ShowCore reads that stored state to pick
 * child objects and fill in the text. The panel is flagged top, so the manager keeps it above
 * other panels. Each button closes the box before running its action, and a tap on the background
 * collider confirms a single-button box only after two seconds.
 */
using System;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;
using UnityEngine.UI;
public class UIMessagePanel : UIBase<UIMessagePanel>
{
    /// <summary>
    /// With None, ShowCore leaves every child as it is.
    /// </summary>
    public enum MessageBoxType
    {
        None,
        Single,
        Double,
        Waiting,
    }

    public override string Name
    {
        get
        {
            return "ui/uipanelmessagebox";
        } 
    }

    private GameObject _collider;
    private GameObject _doubleRoot;
    private GameObject _waitingRoot;
    private GameObject _doubleButtonRoot;
    private GameObject _singleButtonRoot;
    private GameObject _confirmButton;
    private GameObject _cancelButton;
    private GameObject _singleConfirmButton;
    private Text _title;
    private Text _content;

    private Action _confirmAction;
    private Action _cancelAction;

    protected override void InitCore()
    {
        Singleton<AssetCreater>.Instance.SolidObjectFactory.AddHold(Name);
        // The top flag makes UGUIManager place the box last among the root's children whenever it
        // is shown.
        IsTop = true;
        _collider = Transform.FindChild("collider").gameObject;
        _doubleRoot = Transform.FindChild("double").gameObject;
        _waitingRoot = Transform.FindChild("waitingbox").gameObject;
        _doubleButtonRoot = Transform.FindChild("double/double").gameObject;
        _singleButtonRoot = Transform.FindChild("double/single").gameObject;
        _confirmButton = Transform.FindChild("double/double/btn_ok").gameObject;
        _cancelButton = Transform.FindChild("double/double/btn_cancle").gameObject;
        _singleConfirmButton = Transform.FindChild("double/single/btn_ok").gameObject;
        _title = Transform.FindChild("double/title").GetComponent<Text>();
        _content = Transform.FindChild("double/content").GetComponent<Text>();

        // All three layouts start hidden until ShowCore picks one.
        _collider.SetActive(false);
        _doubleRoot.SetActive(false);
        _waitingRoot.SetActive(false);
    }

    protected override void RegisterEvent()
    {
        UIEventListener.RegisterOnClick(_collider, OnClickCollider);
        UIEventListener.RegisterOnClick(_confirmButton, OnClickConfirm);
        UIEventListener.RegisterOnClick(_cancelButton, OnClickCancel);
        UIEventListener.RegisterOnClick(_singleConfirmButton, OnClickConfirm1);
    }

    /// <summary>
    /// Real time of the last show, read by OnClickCollider's two-second delay; it is unscaled, so a
    /// changed time scale does not affect it.
    /// </summary>
    float _showTimeStamp;

    protected override void ShowCore()
    {
        _showTimeStamp = Time.realtimeSinceStartup;
        // The waiting layout disables the collider, so OnClickCollider cannot fire while it is
        // shown.
        if (_currentType == MessageBoxType.Waiting)
        {
            _collider.SetActive(false);
            _doubleRoot.SetActive(false);
            _waitingRoot.SetActive(true);
        }
        else if (_currentType == MessageBoxType.Double)
        {
            _collider.SetActive(true);
            _title.text = _currentTitle;
            _content.text = _currentContent;
            _waitingRoot.SetActive(false);
            _singleButtonRoot.SetActive(false);
            _doubleButtonRoot.SetActive(true);
            _doubleRoot.SetActive(true);

            var text = _confirmButton.transform.Find("content").GetComponent<Text>();
            // A null or empty button title falls back to a localized default term.
            text.text = string.IsNullOrEmpty(_button1Title) ? ExtendCSharp.GetTermByLang("tongyong_queding", ExtendCSharp.ZhaozhaoLanguage) : _button1Title;

            text = _cancelButton.transform.Find("content").GetComponent<Text>();
            text.text = string.IsNullOrEmpty(_button2Title) ? ExtendCSharp.GetTermByLang("tongyong_quxiao", ExtendCSharp.ZhaozhaoLanguage) : _button2Title;
        }
        else if (_currentType == MessageBoxType.Single)
        {
            _collider.SetActive(true);
            _title.text = _currentTitle;
            _content.text = _currentContent;
            _waitingRoot.SetActive(false);
            _singleButtonRoot.SetActive(true);
            _doubleButtonRoot.SetActive(false);
            _doubleRoot.SetActive(true);
            var text = _singleConfirmButton.transform.Find("content").GetComponent<Text>();
            text.text = string.IsNullOrEmpty(_button1Title) ? ExtendCSharp.GetTermByLang("tongyong_queding", ExtendCSharp.ZhaozhaoLanguage) : _button1Title;
        }
    }

    #region method

    private MessageBoxType _currentType = MessageBoxType.None;
    private string _currentTitle;
    private string _currentContent;
    private string _button1Title;
    private string _button2Title;

    /// <summary>
    /// State is stored before Init because Init may run the Show callback at once when the panel is
    /// already loaded, and ShowCore reads these fields.
    /// </summary>
    public void Enter(MessageBoxType boxType, string title = null, string content = null, Action confirmAction = null, Action cancelAction = null, string button1Title ="", string button2Title ="")
    {
        _currentType = boxType;
        _currentTitle = title;
        _currentContent = content;
        _button1Title = button1Title;
        _button2Title = button2Title;
        _confirmAction = confirmAction;
        _cancelAction = cancelAction;
        Init(() =>
        {
            Show();
        });
    }

    #endregion

    #region event

    private void OnClickConfirm(GameObject sender, Vector2 pos)
    {
        // Closing first lets the action open a new message through Enter, which would otherwise
        // find the box still shown and skip ShowCore.
        Close();
        if (_confirmAction != null)
        {
            _confirmAction();
        }
    }

    private void OnClickCancel(GameObject sender, Vector2 pos)
    {
        Close();
        if (_cancelAction != null)
        {
            _cancelAction();
        }
    }

    private void OnClickConfirm1(GameObject sender, Vector2 pos)
    {
        Close();
        if (_confirmAction != null)
        {
            _confirmAction();
        }
    }

    /// <summary>
    /// Only a single-button box is dismissed through the collider, and only after more than two
    /// seconds since it was shown: if it was shown at 10.0s, a tap at 11.5s is ignored and a tap at
    /// 12.1s confirms.
    /// </summary>
    private void OnClickCollider(GameObject sender, Vector2 pos)
    {
        if (_currentType == MessageBoxType.Single)
        {
            if (Time.realtimeSinceStartup - _showTimeStamp > 2f)
            {
                Close();
                if (_confirmAction != null)
                {
                    _confirmAction();
                }
            }
        }
    }
    #endregion
}
