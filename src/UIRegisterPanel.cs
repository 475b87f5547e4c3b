/*
 * Runs a sign-in screen with four sub-panels: login, logon, forgotten password and third-party
 * binding. The register field tracks which sub-panel is active, and each one has its own input
 * group under the background transform. Enter stores show, cancel and result callbacks, InitCore
 * finds every widget by child path, and RegisterEvent wires clicks to handlers that switch panels,
 * choose phone or email input, request verification codes and submit forms. Each submission packs
 * its fields, plus success and fail actions, into a Hashtable for LoginCtroller, and server error
 * ids are turned into localisation term keys by Get_LoginMessage. The flags _isEnter and
 * _isGetCode block repeat requests until a fail action or the code countdown clears them, and
 * UninitCore reports isSuccessful to the result callback. A native Android callback can also
 * deliver a token, which HandleSuccess turns into a saved profile user through the Check
 * coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Vuforia;
using System.Collections.Generic;
using System;
using LitJson;
using I2.Loc;

public class UIRegisterPanel : UIBase<UIRegisterPanel>
{
	/// <summary>
	/// Back button. Its handler steps back to the logon panel from the forget or third-party
	/// panels, and closes the whole screen from the others.
	/// </summary>
	protected GameObject _buttonBacak;

    //登陆
    protected GameObject _objLogin;
    /// <summary>
    /// Buttons are compared by GameObject name in the click handlers, so every button routed
    /// through a shared handler must have a name unique among those it is compared against.
    /// </summary>
    private GameObject _buttonForget;
    private GameObject _buttonForgetAuthCode;
    private GameObject _buttonForgetChannel;
    private GameObject _buttonLogin;
    private GameObject _buttonLoginAuthCode;
    private GameObject _buttonLoginChannel;
    private GameObject _buttonLogon;
    private GameObject _buttonLogonChannel;
    private GameObject _buttonToForget;
    private GameObject _buttonToLogin;
    private GameObject _buttonToLogon;
    private GameObject _buttonEmail;
    private GameObject _buttonPhone;
    private GameObject _buttonCannelBack;
    private GameObject _buttonLoginWelderexAccount;
    private GameObject _buttonThird;

    protected GameObject _objForget;
    protected GameObject _objLogon;
    protected GameObject _objThird;
    private GameObject _objCannelList;

    private Text _textForgetAuthCode;
    private Text _textForgetChannel;
    private Text _textLoginAuthCode;
    private Text _textLoginChannel;
    private Text _textLogonChannel;
    private Transform _transformForgetInfo;
    private Transform _transformLoginInfo;
    private Transform _transformLogonInfo;
    /// <summary>
    /// Input group of the third-party binding panel, submitted through LoginCtroller.LogonThild.
    /// </summary>
    private Transform _transformThildInfo;
    /// <summary>
    /// Submit guard: cleared when a form is sent and set again only by a fail action or a local
    /// validation failure, so a second tap cannot send a duplicate request.
    /// </summary>
    private bool _isEnter;
    /// <summary>
    /// Code-request guard shared by the login and forget code buttons, so only one countdown runs
    /// at a time.
    /// </summary>
    private bool _isGetCode;
    /// <summary>
    /// Holds the name that last received a verification code. The login and forget forms are
    /// refused unless the typed name equals it, so a code must be requested, and must succeed,
    /// before those forms can be sent.
    /// </summary>
    private string _ActivateUser;
    /// <summary>
    /// Countdown in seconds shown on the code buttons after a successful request; it is reset to 60
    /// when it drops below zero.
    /// </summary>
    private float _GetCodeTimer = 60f;
    /// <summary>
    /// Phone or Email, set by SetInputParam and SetInputParam_logon. It chooses which message is
    /// shown when the typed name does not match _ActivateUser.
    /// </summary>
    private LoginState _loginState;
    private VoidDelegate _cancelDelegate;
    private BoolDelegate _ResultDelegt;
    private VoidDelegate _showDelegate;
    /// <summary>
    /// Last input type applied. The Show_ methods reapply it so a newly shown panel keeps the phone
    /// or email choice.
    /// </summary>
    private InputField.ContentType _currentType;

    FixedPointRawPNGPicker fixedTexureLogin;
    FixedPointRawPNGPicker fixedTexureLogon;

    /// <summary>
    /// Which sub-panel is currently shown. It drives OnClick_Back and decides which input group
    /// OnClick_SaveSwith reconfigures.
    /// </summary>
    private RegisterState register;
    private Animator _aimRoot;

    /// <summary>
    /// Selected option in the channel list: 0 for phone, 1 for email.
    /// </summary>
    private int channelIndex;
    /// <summary>
    /// Result handed to _ResultDelegt on uninit; it stays false unless a submit's success action
    /// ran.
    /// </summary>
    private bool isSuccessful;

    /// <summary>
    /// Shape of the user-info JSON read by Check; LitJson fills the fields by matching member
    /// names, and only nickname is used.
    /// </summary>
    private class TokenResult
    {
        public bool Status;
        public string nickname;
        public string headurl;
        public string Data;
    }

    private enum RegisterState
    {
        Login = 0,
        Logon = 1,
        Forget = 2,
        Thild = 3,
    }

	public static UIRegisterPanel CurInstance()
	{
		return Instance;
	}

	public override string Name
	{
		get { return "ui/uipanelregister"; }
	}

	protected override void InitCore()
	{
		// Each FindChild(...).gameObject below throws if the path is missing, so the prefab
		// hierarchy must contain every one of these paths.
		Transform trans = Transform.FindChild ("background");
        _aimRoot = trans.GetComponent<Animator>();


        _objLogin = trans.FindChild("loginPlane").gameObject;
        _objLogon = trans.FindChild("logonPlane").gameObject;
        _objForget = trans.FindChild("FindPasswdPlane").gameObject;
        _objThird = trans.FindChild("thirdLogonPlane").gameObject;
		_buttonBacak = trans.FindChild("back").gameObject;
		_objCannelList = trans.FindChild("channelList").gameObject;
		_buttonPhone = trans.FindChild("channelList/List/LoginChina").gameObject;
		_buttonEmail = trans.FindChild("channelList/List/LoginEmail").gameObject;
		_buttonCannelBack = trans.FindChild("channelList/List/btn_ok").gameObject;

        //登陆平面
        _buttonToLogon = trans.FindChild("loginPlane/btn_toLogon").gameObject;
        _buttonLogin = trans.FindChild("loginPlane/btn_login").gameObject;
        _buttonLoginAuthCode = trans.FindChild("loginPlane/loginInfo/code/btn_Logincode").gameObject;
        _buttonLoginChannel = trans.FindChild("loginPlane/loginInfo/contory/LoginInputcase/btn_LoginChannel").gameObject;
        _textLoginAuthCode = trans.FindChild("loginPlane/loginInfo/code/btn_Logincode/content").GetComponent<Text>();
        _textLoginChannel = trans.FindChild("loginPlane/loginInfo/contory/LoginInputcase/currentChannel").GetComponent<Text>();
        _transformLoginInfo = trans.FindChild("loginPlane/loginInfo");

        //注册平面
        _buttonToLogin = trans.FindChild("logonPlane/btn_toLogin").gameObject;
        _buttonToForget = trans.FindChild("logonPlane/btn_forget").gameObject;
        _buttonLogon = trans.FindChild("logonPlane/btn_logon").gameObject;
        _buttonLogonChannel = trans.FindChild("logonPlane/logonInfo/contory/LoginInputcase/btn_LoginChannel").gameObject;
        _textLogonChannel = trans.FindChild("logonPlane/logonInfo/contory/LoginInputcase/currentChannel").GetComponent<Text>();
        _transformLogonInfo = trans.FindChild("logonPlane/logonInfo");
        // In WELDEREX builds this field points at a different button, and
        // OnClick_LoginWelderexAccount does nothing in those builds, so that click has no effect
        // there.
        if (ExtendCSharp.IsWELDEREX())
        {
            _buttonLoginWelderexAccount = trans.FindChild("logonPlane/3rdparty/welderex_button").gameObject;
        }
        else
        {
            _buttonLoginWelderexAccount = trans.FindChild("logonPlane/btn_third").gameObject;
        }

        //找回密码平面
        _buttonForget = trans.FindChild("FindPasswdPlane/btn_forget").gameObject;
        _buttonForgetChannel = trans.FindChild("FindPasswdPlane/forgetInfo/contory/LoginInputcase/btn_LoginChannel").gameObject;
        _buttonForgetAuthCode = trans.FindChild("FindPasswdPlane/forgetInfo/code/btn_forgetcode").gameObject;
        _textForgetAuthCode = trans.FindChild("FindPasswdPlane/forgetInfo/code/btn_forgetcode/content").GetComponent<Text>();
        _textForgetChannel = trans.FindChild("FindPasswdPlane/forgetInfo/contory/LoginInputcase/currentChannel").GetComponent<Text>();
        _transformForgetInfo = trans.FindChild("FindPasswdPlane/forgetInfo");

        //第三方账号绑定平面
        _buttonThird = trans.FindChild("thirdLogonPlane/btn_thild").gameObject;
        _transformThildInfo = trans.FindChild("thirdLogonPlane/logonInfo");



        // Initial state: both guards open, phone input, login panel, full countdown and the phone
        // option selected.
        _isEnter = true;
        _isGetCode = true;
        _ActivateUser = "!@#$%^&**";
        _loginState = LoginState.Phone;
        _currentType = InputField.ContentType.IntegerNumber;
        register = RegisterState.Login;
        _GetCodeTimer = 60f;
        channelIndex = 0;

        if (ExtendCSharp.IsWELDEREX())
        {
            // Font sizes are only rewritten for WELDEREX builds, across the whole panel hierarchy.
            CheckTreeNode(Transform);
        }
    }

    /// <summary>
    /// Depth-first walk over every descendant of tr. Each Text gets font size and max resize size
    /// 25 when the language is not zh, and 38 when it is.
    /// </summary>
    private void CheckTreeNode(Transform tr)
    {
        for (int i = 0; i < tr.childCount; i++)
        {
            Text t = tr.GetChild(i).GetComponent<Text>();
            if (t)
            {
                if (ExtendCSharp.GetLang () != "zh")
                {
                    t.fontSize = 25;
                    t.resizeTextMaxSize = 25;
                }
                else
                {
                    t.fontSize = 38;
                    t.resizeTextMaxSize = 38;
                }
            }
            CheckTreeNode(tr.GetChild(i));
        }
    }

    protected override void UninitCore()
    {
        // The result callback runs on every uninit, whether the screen was cancelled or finished,
        // and receives isSuccessful as it stands at that moment.
        fixedTexureLogin = null;
        fixedTexureLogon = null;

        if (_ResultDelegt != null)
        {
            _ResultDelegt(isSuccessful);
        }
    }

	protected override void RegisterEvent()
	{
        //返回按钮
        UIEventListener.RegisterOnClick(_buttonBacak, OnClick_Back);

        //登陆切换注册按钮
        UIEventListener.RegisterOnClick(_buttonToLogon, OnClick_SwithPanel);

        //登陆按钮
        UIEventListener.RegisterOnClick(_buttonLogin, OnClick_Enter);

        //登陆验证码
        UIEventListener.RegisterOnClick(_buttonLoginAuthCode, OnClick_GetCode);

        //登陆国际菜单
        UIEventListener.RegisterOnClick(_buttonLoginChannel, OnClick_SwithType);

        // 切换注册类别
        UIEventListener.RegisterOnClick(_buttonPhone, OnClick_SwithChannel);
        // Both channel options share one handler, which highlights the tapped option and dims the
        // other.
        UIEventListener.RegisterOnClick(_buttonEmail, OnClick_SwithChannel);
        // The confirm button applies the phone or email choice to the active panel and then closes
        // the list.
        UIEventListener.RegisterOnClick(_buttonCannelBack, OnClick_SaveSwith);
        // Clicks that land on the list object itself close it without applying a choice.
        UIEventListener.RegisterOnClick(_objCannelList, OnClick_CloseSwith);

        //注册按钮
        UIEventListener.RegisterOnClick(_buttonToLogin, OnClick_SwithPanel);
        //注册遗忘密码
        UIEventListener.RegisterOnClick(_buttonToForget, OnClick_SwithPanel);
        //注册按钮
        UIEventListener.RegisterOnClick(_buttonLogon, OnClick_Enter);
        //注册国际菜单
        UIEventListener.RegisterOnClick(_buttonLogonChannel, OnClick_SwithType);

		// Only acts in builds where ExtendCSharp.IsWELDEREX() is false; then it opens the
		// third-party binding panel.
		UIEventListener.RegisterOnClick (_buttonLoginWelderexAccount, OnClick_LoginWelderexAccount);

        //忘记密码 进入按钮
        UIEventListener.RegisterOnClick(_buttonForget, OnClick_Enter);

        UIEventListener.RegisterOnClick(_buttonForgetChannel, OnClick_SwithType);

        //忘记密码验证码
        UIEventListener.RegisterOnClick(_buttonForgetAuthCode, OnClick_GetCode);

        //第三方账号绑定按钮
        UIEventListener.RegisterOnClick(_buttonThird, OnClick_Enter);

    }

    /// <summary>
    /// Public entry point. The callbacks are stored before Init, and the show callback runs before
    /// Show() inside Init's completion delegate, so the caller can prepare state before the panel
    /// appears.
    /// </summary>
    public void Enter(VoidDelegate showAction, VoidDelegate cancelAction, BoolDelegate resultAction = null)
    {
        _showDelegate = showAction;
        _cancelDelegate = cancelAction;
        _ResultDelegt = resultAction;

        Init(delegate
        {
            if (_showDelegate != null)
            {
                _showDelegate();
            }
            Show();
        });

    }

    //返回按钮
    void OnClick_Back(GameObject sender, Vector2 pos)
    {
        // From the third-party or forget panels, back returns to the logon panel instead of
        // closing.
        if (register == RegisterState.Thild)
        {
            Un_Third();
            Show_Logon();
            register = RegisterState.Logon;
        }
        else if(register == RegisterState.Forget)
        {
            Un_Forget();
            Show_Logon();
            register = RegisterState.Logon;
        }
        else
        {
            // The cancel callback runs immediately, but Uninit (and so the result callback) waits
            // until the close animation time has passed.
            if (_cancelDelegate != null)
            {
                _cancelDelegate();
            }
     
            _aimRoot.SetTrigger("Close");
            // The delay is the length of whatever state layer 0 reports right after the trigger is
            // set.
            AddTimer(_aimRoot.GetCurrentAnimatorStateInfo(0).length, () =>
            {
                Uninit();
            }, false);
        }
    }

    void OnClick_SwithPanel(GameObject sender, Vector2 pos)
    {
        // Each branch shows the target panel, hides the source panel and records the new state.
        // The forget branch hides the logon panel because the forget button sits on the logon
        // panel.
        if (sender.name == _buttonToLogon.name)
        {
            Show_Logon();
            Un_Login();//登陆平面置灰
            register = RegisterState.Logon;
        }
        else if (sender.name == _buttonToLogin.name)
        {
            Show_Login();
            Un_Logon();//注册平面置灰
            register = RegisterState.Login;
        }
        else if (sender.name == _buttonToForget.name)
        {
            Show_Forget();
            Un_Logon();//遗忘密码平面置灰
            register = RegisterState.Forget;
        }
    }

    void OnClick_SwithType(GameObject sender, Vector2 pos)
    {
        // Opens the channel list and re-dims whichever option is not currently selected.
        _objCannelList.SetActive(true);
        ShowChannel(channelIndex);
    }

    void OnClick_CloseSwith(GameObject sender, Vector2 pos)
    {
        // Deactivation waits for the list's close animation so the list is not hidden
        // mid-animation.
        Animator aim = _objCannelList.GetComponent<Animator>();
        aim.SetTrigger("Close");
        float clipTime = aim.GetCurrentAnimatorStateInfo(0).length;
        AddTimer(clipTime, () =>
        {
            _objCannelList.SetActive(false);
        }, false);
    }

    void OnClick_SaveSwith(GameObject sender, Vector2 pos)
    {
        // The phone Toggle decides the type: on means IntegerNumber for phone, otherwise
        // EmailAddress. A Thild state matches no case, so only the list is closed.
        if (_buttonPhone.GetComponent<Toggle>().isOn)
        {
            switch (register)
            {
                case RegisterState.Login:
                    // Login and forget groups go through SetInputParam, which also relabels the
                    // name field and sets its length limit. The logon group uses
                    // SetInputParam_logon, which only relabels the channel text.
                    SetInputParam(_transformLoginInfo, _textLoginChannel.transform, InputField.ContentType.IntegerNumber);
                    break;
                case RegisterState.Logon:
                    SetInputParam_logon(_transformLogonInfo, _textLogonChannel.transform, InputField.ContentType.IntegerNumber);
                    break;
                case RegisterState.Forget:
                    SetInputParam(_transformForgetInfo, _textForgetChannel.transform, InputField.ContentType.IntegerNumber);
                    break;
            }

        }
        else
        {
            switch (register)
            {
                case RegisterState.Login:
                    SetInputParam(_transformLoginInfo, _textLoginChannel.transform, InputField.ContentType.EmailAddress);
                    break;
                case RegisterState.Logon:
                    SetInputParam_logon(_transformLogonInfo, _textLogonChannel.transform, InputField.ContentType.EmailAddress);
                    break;
                case RegisterState.Forget:
                    SetInputParam(_transformForgetInfo, _textForgetChannel.transform, InputField.ContentType.EmailAddress);
                    break;
            }
        }

        // Reuses the close handler with a null sender, which is safe because that handler never
        // reads sender.
        OnClick_CloseSwith(null, Vector2.zero);
    }

    void OnClick_SwithChannel(GameObject sender, Vector2 pos)
    {
        // Requires the option to have children named icon and content; the tapped option is shown
        // fully opaque with its icon on.
        GameObject objIcon = sender.transform.FindChild("icon").gameObject;
        Text objContent = sender.transform.FindChild("content").GetComponent<Text>();

        objIcon.SetActive(true);
        objContent.color = new Color(1f, 1f, 1f, 1f);

        if (sender.name == _buttonPhone.name)
        {
            channelIndex = 0;
            ShowChannel(channelIndex);
        }
        else if (sender.name == _buttonEmail.name)
        {
            channelIndex = 1;
            ShowChannel(channelIndex);
        }
    }

    /// <summary>
    /// Dims the option that is not selected: 0 dims email and 1 dims phone, with half alpha and the
    /// icon hidden. Any other number changes nothing.
    /// </summary>
    void ShowChannel(int number)
    {
        if (number == 0)
        {
            GameObject objIcon = _buttonEmail.transform.FindChild("icon").gameObject;
            Text objContent = _buttonEmail.transform.FindChild("content").GetComponent<Text>();
            objIcon.SetActive(false);
            objContent.color = new Color(1f, 1f, 1f, 0.5f);
        }
        else if (number == 1)
        {
            GameObject objIcon = _buttonPhone.transform.FindChild("icon").gameObject;
            Text objContent = _buttonPhone.transform.FindChild("content").GetComponent<Text>();
            objIcon.SetActive(false);
            objContent.color = new Color(1f, 1f, 1f, 0.5f);
        }
    }

    void OnClick_Enter(GameObject sender, Vector2 pos)
    {
        // Chooses the input group matching the tapped submit button; the form itself is handled by
        // the private Enter overload.
        if (sender.name == _buttonLogin.name)
        {
            Enter(sender, _transformLoginInfo);
        }
        else if (sender.name == _buttonLogon.name)
        {
            Enter(sender, _transformLogonInfo);
        }
        else if (sender.name == _buttonForget.name)
        {
            Enter(sender, _transformForgetInfo);
        }
        else if (sender.name == _buttonThird.name)
        {
            Enter(sender, _transformThildInfo);
        }
    }

	void OnClick_LoginWelderexAccount(GameObject sender, Vector2 pos)
	{
		// Swaps the logon panel for the third-party panel only in builds where
		// ExtendCSharp.IsWELDEREX() is false.
		if (!ExtendCSharp.IsWELDEREX())
		{
            Un_Logon();
            Show_Third();
			register = RegisterState.Thild;
		}
	}

    void OnClick_GetCode(GameObject sender, Vector2 pos)
    {
        // Both code buttons are disabled together so a second code cannot be requested while one
        // is pending or counting down.
        if (_isGetCode)
        {
            _isGetCode = false;
            _buttonLoginAuthCode.GetComponent<Button>().interactable = false;
            if (_buttonForgetAuthCode != null)
            {
                _buttonForgetAuthCode.GetComponent<Button>().interactable = false;
            }
            Hashtable codePm = new Hashtable();
            string userName = string.Empty;
            string source = string.Empty;
            string flag = string.Empty;

            // flag 1 is for the login panel's code and flag 2 for the forget panel's, matching the
            // flags Enter sends with those forms.
            if (sender.name == _buttonLoginAuthCode.name)
            {
                userName = _transformLoginInfo.FindChild("name/InputName").GetComponent<InputField>().text;
                flag = "1";
            }
            else if (sender.name == _buttonForgetAuthCode.name)
            {
                userName = _transformForgetInfo.FindChild("name/InputName").GetComponent<InputField>().text;
                flag = "2";
            }

            // On success the requested name becomes _ActivateUser, and a one-second timer callback
            // starts the countdown.
            Action successAction = () =>
            {
                _ActivateUser = userName;
                String codeinfo = ExtendCSharp.GetTerm("zhuce_chongxinhuoqu");
                AddTimer(1f, () =>
                {
                    // Each tick shows the count and then decrements it. After the tick that shows
                    // 0 the count is -1, so the next tick resets everything: 60 shown ticks plus
                    // one reset tick.
                    if (_GetCodeTimer < 0)
                    {
                        ResetTimer();
                        _isGetCode = true;
                        _GetCodeTimer = 60f;
                        _buttonLoginAuthCode.GetComponent<Button>().interactable = true;
                        _textLoginAuthCode.text = ExtendCSharp.GetTerm("zhuce_huoqu");
                        if (_buttonForgetAuthCode != null)
                        {
                            _buttonForgetAuthCode.GetComponent<Button>().interactable = true;
                            _textForgetAuthCode.text = ExtendCSharp.GetTerm("zhuce_huoqu");
                        }
                    }
                    else
                    {
                        _textLoginAuthCode.text = codeinfo + "(" + _GetCodeTimer.ToString() + ")";
                        if (_buttonForgetAuthCode != null)
                        {
                            _textForgetAuthCode.text = codeinfo + "(" + _GetCodeTimer.ToString() + ")";
                        }
                        _GetCodeTimer--;
                    }
                }, true);
            };
            // On failure the guard and both buttons are restored at once, and the server's error
            // id is turned into a term key for the message.
            Action<string> failAction = (string args) =>
            {
                _isGetCode = true;
                _buttonLoginAuthCode.GetComponent<Button>().interactable = true;
                if (_buttonForgetAuthCode != null)
                {
                    _buttonForgetAuthCode.GetComponent<Button>().interactable = true;
                }
				UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.GetTerm(Get_LoginMessage(args)), null);
            };

            // The server receives cn when the app language is zh and en for every other language.
            if (Singleton<LangManager>.Instance.Lang == "zh")
            {
                source = "cn";
            }
            else
            {
                source = "en";
            }
            codePm.Add("name", userName);
            codePm.Add("lang", source);
            codePm.Add("flag", flag);
            codePm.Add("successAction", successAction);
            codePm.Add("failAction", failAction);
            // Callbacks travel inside the Hashtable under successAction and failAction, next to
            // the request fields.
            LoginCtroller.GetCode(codePm);
        }
    }

    /// <summary>
    /// The Show_ methods activate a panel and reapply _currentType, which also clears that panel's
    /// input fields.
    /// </summary>
    void Show_Login()
    {
        _objLogin.SetActive(true);
        SetInputParam(_transformLoginInfo, _textLoginChannel.transform, _currentType);
    }

    void Show_Logon()
    {
        _objLogon.SetActive(true);
        SetInputParam_logon(_transformLogonInfo, _textLogonChannel.transform, _currentType);
    }

    void Show_Forget()
    {
        _objForget.SetActive(true);
        SetInputParam(_transformForgetInfo, _textForgetChannel.transform, _currentType);
    }

    void Show_Third()
    {
        _objThird.SetActive(true);
        // The third-party panel is always set to phone input and shares the logon panel's channel
        // label.
        SetInputParam_logon(_transformThildInfo, _textLogonChannel.transform, InputField.ContentType.IntegerNumber);
    }

    void Un_Login()
    {
        _objLogin.SetActive(false);
    }

    void Un_Logon()
    {
        _objLogon.SetActive(false);
    }

    void Un_Forget()
    {
        _objForget.SetActive(false);
    }

    void Un_Third()
    {
        _objThird.SetActive(false);
    }

    /// <summary>
    /// Sets the Localize term on t, so t must carry a Localize component.
    /// </summary>
    void GetTerm(Transform t, string key)
    {
        t.GetComponent<Localize>().SetTerm(key, null);
    }

    /// <summary>
    /// Configures one panel for phone or email: it relabels the name field, placeholder and channel
    /// label, limits the name to 32 characters for email or 11 for phone, and sets the content
    /// type.
    /// </summary>
    void SetInputParam(Transform info, Transform channel, InputField.ContentType type)
    {
        int nameCharLength = 0;
        if (type == InputField.ContentType.EmailAddress)
        {
            GetTerm(info.FindChild("name"), "zhuce_youxiang");
            GetTerm(channel, "zhuce_qitaguojia");
            GetTerm(info.FindChild("name/InputName/Placeholder"), "zhuce_shuruyouxiang");
            nameCharLength = 32;
        }
        else
        {
            GetTerm(info.FindChild("name"), "zhuce_shoujihao");
            GetTerm(channel, "zhuce_zhongguo");
            GetTerm(info.FindChild("name/InputName/Placeholder"), "zhuce_shurushoujihao");
            nameCharLength = 11;
        }

        InputField t = info.FindChild("name/InputName").GetComponent<InputField>();

        // Clears the first child's InputField under every child of info. Each child must have at
        // least one child, or GetChild(0) throws.
        for (int i = 0; i < info.childCount; i++)
        {
            if (info.GetChild(i).GetChild(0).GetComponent<InputField>() != null)
            {
                info.GetChild(i).GetChild(0).GetComponent<InputField>().text = string.Empty;
            }
        }

        t.characterLimit = nameCharLength;
        t.contentType = type;

        if (type == InputField.ContentType.EmailAddress)
        {
            _loginState = LoginState.Email;
        }
        else
        {
            _loginState = LoginState.Phone;
        }

        // Saving the type here makes the next Show_ call restore the same choice on another panel.
        _currentType = type;
    }

    /// <summary>
    /// Logon variant: it changes only the channel label, not the name field's labels, limit or
    /// content type, and it clears fields starting from the second child of info.
    /// </summary>
    void SetInputParam_logon(Transform info, Transform channel, InputField.ContentType type)
    {
        if (type == InputField.ContentType.EmailAddress)
        {
            GetTerm(channel, "zhuce_qitaguojia");
        }
        else
        {
            GetTerm(channel, "zhuce_zhongguo");
        }

        InputField t = info.FindChild("name/InputName").GetComponent<InputField>();

        for (int i = 1; i < info.childCount; i++)
        {
            if (info.GetChild(i).GetChild(0).GetComponent<InputField>() != null)
            {
                info.GetChild(i).GetChild(0).GetComponent<InputField>().text = string.Empty;
            }
        }

        if (type == InputField.ContentType.EmailAddress)
        {
            _loginState = LoginState.Email;
        }
        else
        {
            _loginState = LoginState.Phone;
        }

        _currentType = type;
    }

	/// <summary>
	/// Posts the token, looks up the returned nickname, adds it to the profile's users if it is
	/// new, makes it the current user and saves. A request error is logged and ends the coroutine
	/// with no change.
	/// </summary>
	IEnumerator Check(string token)
	{
		WWWForm form = new WWWForm();

		form.AddField("infotoken", token);
        form.AddField("magneoinfo", "false");
		string base_url = "https://account-service.example";

		string url = string.Format("{0}/api/oauth2/getuserinfo", base_url);
		using (WWW www = new WWW(url, form))
		{
			yield return www;

			if (www.error != null) 
			{
				Debug.LogError("[err] check for welderex user info failed");
				yield break;
			}

			string result = www.text;
			Debug.Log(result);

			// An empty response is ignored; a non-empty one is expected to deserialize into
			// TokenResult.
			if (!String.IsNullOrEmpty(result))
			{

				TokenResult tr = JsonMapper.ToObject<TokenResult>(result);

				string userName = tr.nickname;
				Debug.Log("[info] user name = " + userName);

				var usernames = Singleton<ProfManager>.Instance.Profile.Users;

				// New users are appended and the list is assigned back. The quick-register flag is
				// cleared only when a user is added, and the current user is set in both cases.
				if (!Singleton<ProfManager>.Instance.Profile.HasUser(userName))
				{
					usernames.Add(userName);
					Singleton<ProfManager>.Instance.Profile.Users = usernames;
					Singleton<ProfManager>.Instance.Profile.IsQuickRegister = false;
				}

				Singleton<ProfManager>.Instance.Profile.CurrentUser = userName;
				ProfParser.Save();
			}
		}
	}

	private void HandleSuccess(string token)
	{
		// The success dialog is shown first; its dismissal callback uninitialises this panel.
		ShowSuccessResult ("zhuce_chenggong2");

		// The coroutine runs on a new GameObject so it does not depend on this panel, which may be
		// uninitialised when the dialog closes.
		MonoEvent monoEvent = new GameObject ().AddComponent<MonoEvent>();

		monoEvent.StartCoroutine(Check(token));
	}

	/// <summary>
	/// Shows the success term; on dismissal it runs the cancel callback and then Uninit, which
	/// reports isSuccessful through the result callback.
	/// </summary>
	void ShowSuccessResult(string loginEndinfo)
	{
		UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.GetTerm(loginEndinfo), delegate
			{
				if (_cancelDelegate != null)
				{
					_cancelDelegate();
				}
                
				Uninit();
			});
	}

    void Enter(GameObject sender, Transform info)
    {
        // With no network the request is refused before the guard is touched, so the button stays
        // enabled.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.GetTerm(Get_LoginMessage("zhuce_cuowu8")), null);
            return;
        }

        if (_isEnter)
        {
            _isEnter = false;
            sender.GetComponent<Button>().interactable = false;
            string sucessInfo = string.Empty;
            string loginEndinfo = string.Empty;

            // Picks the success term for each button. sucessInfo is set here but not read later in
            // this method.
            if (sender.name == _buttonLogin.name)
            {
                sucessInfo = "zhuce_zhucezhong";
                loginEndinfo = "zhuce_chenggong1";
            }
            else if (sender.name == _buttonLogon.name)
            {
                sucessInfo = "zhuce_dengluzhong";
                loginEndinfo = "zhuce_chenggong2";
            }
            else if (sender.name == _buttonForget.name)
            {
                sucessInfo = "zhuce_dengluzhong";
                loginEndinfo = "zhuce_chenggong3";
            }
            else if (sender.name == _buttonThird.name)
            {
                sucessInfo = "zhuce_dengluzhong";
                loginEndinfo = "zhuce_chenggong2";
            }

            InputField name = info.FindChild("name/InputName").GetComponent<InputField>();
            InputField passWord = info.FindChild("passWord/InputPswd").GetComponent<InputField>();
            InputField affirmPassWord = null;
            InputField code = null;

            // Only the login and forget groups have code and confirm-password fields; for logon
            // and third-party these stay null, and those paths never reach loginAction.
            if (sender.name != _buttonLogon.name && sender.name != _buttonThird.name)
            {
                code = info.FindChild("code/InputCode").GetComponent<InputField>();
                affirmPassWord = info.FindChild("AffirmPassWord/InputPswds").GetComponent<InputField>();
            }

            // The success and fail actions capture sender. A failure re-enables that exact button,
            // and a success keeps it disabled until the screen closes.
            Action successAction = () =>
            {
                isSuccessful = true;
                ShowSuccessResult(loginEndinfo);
            };
            Action<string> failAction = (string args) =>
            {
                isSuccessful = false;
                _isEnter = true;
                sender.GetComponent<Button>().interactable = true;
                UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.GetTerm(Get_LoginMessage(args)), null);
            };
            string flag = string.Empty;
            string authCode = string.Empty;
            string source = string.Empty;
            string messageInfo = string.Empty;
            bool loginFaild = false;

            Hashtable loginParams = new Hashtable();
            // Validation for the login and forget forms runs in order: the name must equal the one
            // that got a code, the two passwords must match, and the password needs at least 6
            // characters. For example, a 5-character password that matches its confirmation fails
            // with zhuce_cuowu9.
            Action loginAction = () =>
            {
                if (name.text != _ActivateUser)
                {
                    loginFaild = true;
                    // A name mismatch gives zhuce_cuowu6 for phone input and error_fasongshibai
                    // for email input.
                    if (_loginState == LoginState.Phone)
                    {
                        messageInfo = "zhuce_cuowu6";
                    }
                    else if (_loginState == LoginState.Email)
                    {
                        messageInfo = "error_fasongshibai";
                    }
                }
                else if (passWord.text != affirmPassWord.text)
                {
                    loginFaild = true;
                    messageInfo = "zhuce_cuowu4";
                }
                else if (passWord.text.Length < 6)
                {
                    loginFaild = true;
                    messageInfo = "zhuce_cuowu9";
                }
                else
                {
                    authCode = code.text;
                    if (sender.name == _buttonLogin.name)
                    {
                        flag = "1";
                    }
                    else if (sender.name == _buttonForget.name)
                    {
                        flag = "2";
                    }

                    //登陆传参
                    loginParams.Add("name", name.text);
                    loginParams.Add("passWord", passWord.text);
                    loginParams.Add("successAction", successAction);
                    loginParams.Add("failAction", failAction);
                    loginParams.Add("authCode", authCode);
                    loginParams.Add("flag", flag);
					// lgonUrl is 0 for the login and forget forms, 1 for logon and 4 for
					// third-party, and LoginCtroller receives it in the Hashtable.
					loginParams.Add("lgonUrl",0);
                    LoginCtroller.Logon(loginParams);
                    return;
                }

                // A local failure reopens the guard and button directly, because no fail action
                // will come back from the server.
                if (loginFaild)
                {
                    UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.GetTerm(messageInfo), null);
                    _isEnter = true;
                    sender.GetComponent<Button>().interactable = true;
                }
            };
            if (sender.name == _buttonLogon.name)
            {
                // Logon sends name and password with no local checks; authCode and flag are still
                // empty strings here.
                Hashtable logonParams = new Hashtable();
                logonParams.Add("name", name.text);
                logonParams.Add("passWord", passWord.text);
                logonParams.Add("successAction", successAction);
                logonParams.Add("failAction", failAction);
                logonParams.Add("authCode", authCode);
                logonParams.Add("flag", flag);
                logonParams.Add("lgonUrl", 1);
                LoginCtroller.Logon(logonParams);
            }
            else if (sender.name == _buttonThird.name)
            {
                Hashtable tParams = new Hashtable();
                tParams.Add("name", name.text);
                tParams.Add("passWord", passWord.text);
                tParams.Add("successAction", successAction);
                tParams.Add("failAction", failAction);
                tParams.Add("lgonUrl", 4);
                // The third-party form goes to LogonThild with only name, password, callbacks and
                // lgonUrl.
                LoginCtroller.LogonThild(tParams);
            }
            else
            {
                loginAction();
            }
        }
    }

    /// <summary>
    /// Maps a server error id to a term key. Any id without a case falls back to zhuce_cuowu8:
    /// "10001" gives error_zhanghucunzai, while "99999" (or a term key such as "zhuce_cuowu8"
    /// passed straight in) ends as zhuce_cuowu8.
    /// </summary>
    public string Get_LoginMessage(string messageId)
    {
        string messageInfo = messageId;
        switch (messageId)
        {
            case "1":
                messageInfo = "zhuce_cuowu8";
                break;
            case "2":
                messageInfo = "zhuce_cuowu8";
                break;
            case "3":
                messageInfo = "zhuce_cuowu8";
                break;
            case "11":
                messageInfo = "zhuce_cuowu2";
                break;
            case "10001":
                messageInfo = "error_zhanghucunzai";
                break;
            case "10002":
                messageInfo = "zhuce_cuowu8";
                break;
            case "10003":
                messageInfo = "zhuce_cuowu8";
                break;
            case "10004":
                messageInfo = "zhuce_cuowu2";
                break;
            case "10005":
                messageInfo = "zhuce_cuowu3";
                break;
            case "10006":
                messageInfo = "zhuce_cuowu8";
                break;
            case "10007":
                messageInfo = "zhuce_cuowu8";
                break;
            case "20001":
                messageInfo = "zhuce_chaoshi";
                break;
            case "30001":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30002":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30003":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30004":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30005":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30006":
                messageInfo = "zhuce_cuowu6";
                break;
            case "30007":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30008":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30009":
                messageInfo = "zhuce_cuowu8";
                break;
            case "30010":
                messageInfo = "zhuce_cuowu8";
                break;
            case "40001":
                messageInfo = "zhuce_chaoshi";
                break;
            case "40002":
                messageInfo = "zhuce_chaoshi";
                break;
            case "10086":
                messageInfo = "zhuce_cuowu8";
                break;
        }
        // Each case sets a value different from its id, so equality here means no case matched.
        if (messageInfo == messageId)
        {
            messageInfo = "zhuce_cuowu8";
        }
        return messageInfo;
    }


    /// <summary>
    /// A Java interface proxy: onSuccess and onError are found by name when the Java side calls
    /// them, so these method names and signatures must match that interface.
    /// </summary>
    private class AndroidPluginCallback : AndroidJavaProxy
    {
        public AndroidPluginCallback() : base("com.telnefen.accountutils.PluginCallback") { }
        public void onSuccess(string token, string did)
        {
            Debug.Log("ENTER callback onSuccess: did = " + did);
			// The token goes to the singleton panel instance, not to whoever created this proxy;
			// did is only logged.
			Singleton<UIRegisterPanel>.Instance.HandleSuccess(token);
        }

        public void onError(string errorMessage)
        {
            Debug.Log("ENTER callback onError: " + errorMessage);
            // Any Android error shows the same denglu_shibai message, and the errorMessage text is
            // only logged.
            UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.GetTerm("denglu_shibai"), null);
        }
    }
}
