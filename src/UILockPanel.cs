/*
 * Shows a lock panel that runs a caller's action only after the user long-presses one of three
 * buttons, chosen at random. Enter stores the lock type and callback, then inside the Init
 * callback PromptInfo fills the texts and picks the target button before the panel is shown.
 * PromptInfo records the target's GameObject name in the static SetIsAction.Puk. Every long press
 * goes to OnClick_LongPress, which compares the pressed button's name with Puk. The back button
 * closes the panel without running the callback.
 */
using Assets.Scripts.Common.Manager.Asset;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UILockPanel : UIBase<UILockPanel>

{
    /// <summary>
    /// Puk is written by PromptInfo and read by OnClick_LongPress, so it holds the name of the
    /// button the user must currently hold.
    /// </summary>
    public static class SetIsAction
    {
        public static string Puk;
        public static ChirenLock clock;
    }

    GameObject _buttonBack;
    GameObject _buttonRound;
    GameObject _buttonSide;
    GameObject _buttonTriangle;
    Text _textLock;
    Text _textTitle;
    Text _textContent;

    /// <summary>
    /// Set by Enter and run by OnClick_LongPress only when the correct button is held.
    /// </summary>
    VoidDelegate _longPressDelegt;
    ChirenLock _locktype;

    public override string Name
    {
        get
        {
            return "ui/uipanellock";
        }
    }

    protected override void InitCore()
    {
        Singleton<AssetCreater>.Instance.SolidObjectFactory.AddHold(Name);
        // The paths must match the prefab's hierarchy, or FindChild returns null and the following
        // member access throws.
        _buttonBack = Transform.FindChild("UIInforLock/back").gameObject;
        _buttonRound = Transform.FindChild("UIInforLock/BtnList/y").gameObject;
        _buttonSide = Transform.FindChild("UIInforLock/BtnList/z").gameObject;
        _buttonTriangle = Transform.FindChild("UIInforLock/BtnList/s").gameObject;
        _textLock = Transform.FindChild("UIInforLock/content").GetComponent<Text>();
        _textTitle = Transform.FindChild("UIInforLock/header/content").GetComponent<Text>();
        _textContent = Transform.FindChild("UIInforLock/content2").GetComponent<Text>();
    }

    protected override void RegisterEvent()
    {
        UIEventListener.RegisterOnClick(_buttonBack, OnClick_Back);
        // All three buttons share one handler with the same 2.0f hold threshold, so only the name
        // check in the handler tells them apart.
        UIEventListener.RegisterOnLongPress(_buttonRound, 2.0f, OnClick_LongPress);
        UIEventListener.RegisterOnLongPress(_buttonSide, 2.0f, OnClick_LongPress);
        UIEventListener.RegisterOnLongPress(_buttonTriangle, 2.0f, OnClick_LongPress);
    }
    
    /// <summary>
    /// 长按调用
    /// </summary>
    /// <param name="locktype"></param>
    /// <param name="longPressAction">长按回掉事件</param>
    /// <param name="isBack">是否开启返回按钮</param>
    public void Enter(ChirenLock locktype, VoidDelegate longPressAction, bool isBack)
    {
        // These are stored before Init so that PromptInfo, running in the deferred callback, reads
        // the current values.
        _locktype = locktype;
        _longPressDelegt = longPressAction;
        Debug.LogError("!!!!!!!!!!!!!!@@@@@@@@@@@@@@@@@@@@");
        Init(() =>
        {
            Debug.LogError("@@@@@@@@@@@@@@@@@@@@");

            // The back button is shown or hidden on every call according to isBack.
            _buttonBack.SetActive(isBack);
            PromptInfo();
            Show();
            // Moving the panel to the last sibling draws it above the other UI under the same
            // parent.
            GameObject.transform.SetAsLastSibling();
        });
    }

    /// <summary>
    /// 提示信息
    /// </summary>
    private void PromptInfo()
    {
        // A lock type other than these three leaves the title and content texts as they were last
        // set.
        switch (_locktype)
        {
            case ChirenLock.Buy:
                _textTitle.text = ExtendCSharp.GetTermByLang("jianjie_goumai",ExtendCSharp.ZhaozhaoLanguage);
                _textContent.text = ExtendCSharp.GetTerm("goumaitishitmall");
                break;

            case ChirenLock.ReBuy:
                _textTitle.text = ExtendCSharp.GetTermByLang("shujia_huifugoumai",ExtendCSharp.ZhaozhaoLanguage);
                _textContent.text = ExtendCSharp.GetTermByLang("ertongsuo_huifugoumai",ExtendCSharp.ZhaozhaoLanguage);
                break;

            case ChirenLock.ChildLock:
                _textTitle.text = ExtendCSharp.GetTermByLang("ertongsuo_Title",ExtendCSharp.ZhaozhaoLanguage);
                _textContent.text = ExtendCSharp.GetTermByLang("fangchenmi",ExtendCSharp.ZhaozhaoLanguage);
                break;
        }

        // The integer Range excludes its upper bound, so i is 0, 1 or 2. Each case stores the
        // final path segment of one button, e.g. i = 2 stores "z", so only the BtnList/z button
        // passes.
        int i = UnityEngine.Random.Range(0, 3 );
        string str= string.Empty;
        switch (i)
        {
            case 1:
                str= "zhanghao_yuanxing";
                SetIsAction.Puk = "y";
                break;
            case 2:
                str = "zhanghao_zhengfangxing";
                SetIsAction.Puk = "z";
                break;
            case 0:
                str = "zhanghao_sanjiao";
                SetIsAction.Puk = "s";
                break;
        }
        Debug.LogError("!!!!!!!!!!!!!!!!");
        _textLock.text = ExtendCSharp.GetTermByLang(str,ExtendCSharp.ZhaozhaoLanguage);
    }
    
    /// <summary>
    /// Closing here skips the long-press callback entirely.
    /// </summary>
    private void OnClick_Back(GameObject sender, Vector2 pos)
    {
        Close();
    }
    
    private void OnClick_LongPress(GameObject sender)
    {
        // A press on the wrong button does nothing, so the panel stays open and the user can try
        // again; the callback may be null.
        if (sender.name == SetIsAction.Puk)
        {
            if (_longPressDelegt != null)
            {
                _longPressDelegt();
            }
            Close();
        }
    }
}
