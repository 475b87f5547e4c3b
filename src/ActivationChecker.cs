/*
 * Checks and registers activation codes against a remote service over HTTP GET. _checklic_impl and
 * Activate each send one request, wait up to 15 seconds, and write the outcome into the public
 * fields that callers read afterwards, so each request overwrites the previous result. Those
 * fields are the network-error flags, the activation or registration result, the counts and the
 * error code. The CheckLic overloads chain several checks with fallback product IDs on a newly
 * created host object, and Checking turns the final fields into a CheckState. GetTips formats the
 * last error code and counts into a localized message.
 */
using UnityEngine;
using System.Collections;
using System;
using LuaInterface;

public class ActivationChecker : Singleton<ActivationChecker>
{
    /// <summary>
    /// 激活头套数
    /// </summary>
    public int AlreadyActive;
    /// <summary>
    /// 最多允许激活个数
    /// </summary>
    public int TotalActive;
    /// <summary>
    /// 服务器返回的错误代码
    /// </summary>
    public int returned_errorcode;
    
    public int SingleTotalActive;
    
    public int SingleAlreadActive;

    /// <summary>
    /// 激活标志
    /// </summary>
    public bool bActivated;

    /// <summary>
    /// 网络错误
    /// </summary>
    public bool bneterror;
    /// <summary>
    /// 注册结果
    /// </summary>
    public bool bregisted;

    /// <summary>
    /// 注册错误
    /// </summary>
    public bool bregistedError;

    /// <summary>
    /// Uses the fields written by the latest HandleJson call, so it only describes the most recent
    /// check or activation.
    /// </summary>
    public string GetTips()
    {
     
        string tips = ActivityTool.GetErrorCodeString(returned_errorcode, 
                                                       ExtendCSharp.ZhaozhaoLanguage, 
                                                       AlreadyActive, TotalActive,
                                                       SingleAlreadActive, 
                                                       SingleTotalActive);
        return tips;
    }
    
    public static string AVTCheckURLHTTPS
    {
        get
        {
            // The config key for the check endpoint depends on whether the current profile uses
            // quick registration; AVTRegURLHTTPS makes the same choice for the registration
            // endpoint.
            if (Singleton<ProfManager>.Instance.Profile.IsQuickRegister)
            {
                return StaticDatas.Data.GetInfoValue ("chk_url_cdn_https");
            }
            else
            {
                return StaticDatas.Data.GetInfoValue ("reg_chk_url_cdn_https");
            }
        }
    }

    public static string AVTRegURLHTTPS
    {
        get
        {
            if (Singleton<ProfManager>.Instance.Profile.IsQuickRegister)
            {
                return StaticDatas.Data.GetInfoValue ("avt_url_cdn_https");
            }
            else
            {
                return StaticDatas.Data.GetInfoValue ("reg_avt_url_cdn_https");
            }
        }
    }
    public enum CheckState
    {
        NetError = 0,
        NeedToActivate = 1,
        ActivateFailed = 2,
        ActivateSuccess = 3,
    }

    /// <summary>
    /// Tries the current project's activation ID first, and only if that fails checks the pair
    /// returned by KeyUtils.GetPidPname for a null key. ToActivateDreamboxBigCard ends true only
    /// when the first check succeeds. endDelegate runs in both cases without reporting which check
    /// passed.
    /// </summary>
    private IEnumerator _checkLic(System.Action endDelegate)
    {
        // CheckLic already runs this coroutine on a MonoEvent it created; one more GameObject is
        // created here to run the nested requests.
        MonoEvent me = (new GameObject()).AddComponent<MonoEvent>();
        string pid = KeyUtils.CurProjActivationID();
        string pname = StaticConst.CurrentState;
        yield return me.StartCoroutine(_checklic_impl(pid, pname));
        if(!bActivated)
        {
            KeyUtils.GetPidPname(null, out pid, out pname);
            yield return me.StartCoroutine(_checklic_impl(pid, pname));
            StaticConst.ToActivateDreamboxBigCard = false;            
        }
        else
        {
            StaticConst.ToActivateDreamboxBigCard = true;
        }

        endDelegate();
    }

    /// <summary>
    /// Extends the two-step check with a third attempt that uses the sub-project activation ID and
    /// the oversea product name. activate_album is true only when the first check passes.
    /// </summary>
    private IEnumerator _checkLic(BoolDelegate endDelegate)
    {
        bool activate_album = true;
        MonoEvent me = (new GameObject()).AddComponent<MonoEvent>();
        string pid = KeyUtils.CurProjActivationID();
        string pname = StaticConst.CurrentState;
        yield return me.StartCoroutine(_checklic_impl(pid, pname));
        if(!bActivated)
        {
            KeyUtils.GetPidPname(null, out pid, out pname);
            yield return me.StartCoroutine(_checklic_impl(pid, pname));
            activate_album = false;
            StaticConst.ToActivateDreamboxBigCard = false;
            pid = KeyUtils.CurProjectSubActivationID();
            pname = KeyUtils.CurOverseaPName();
            // The oversea flag for the current sub-state is recorded as true only when the third
            // check passes. When the second check already passed, it is recorded as false, and the
            // profile is saved in either case.
            if (!bActivated)
            {
                yield return me.StartCoroutine(_checklic_impl(pid, pname));
                if (bActivated)
                {
                    Singleton<ProfManager>.Instance.Profile.AddOversea(StaticConst.CurrentSubState, true);
                }
                else
                {
                    Singleton<ProfManager>.Instance.Profile.AddOversea(StaticConst.CurrentSubState, false);
                }
            }
            else
            {
                Singleton<ProfManager>.Instance.Profile.AddOversea(StaticConst.CurrentSubState, false);
            }
            ProfParser.Save();
        }
        else
        {
            StaticConst.ToActivateDreamboxBigCard = true;
        }
        endDelegate(activate_album);
    }

    private IEnumerator _checklic_impl(string pid, string pname)
    {
        string username = Singleton<ProfManager>.Instance.Profile.CurrentUser;
        string _devid = Utils.GetDeviceID();
        string baseurl = AVTCheckURLHTTPS;

        
        //check
        string url = string.Format("{0}?did={1}&pid={2}&pname={3}&bundleid={4}&username={5}&sysmodel={6}&devinfo={7}",
                                   baseurl , _devid, pid, pname, KeyUtils.BundleID, username, ExtendCSharp.GetPlatform(), ExtendCSharp.GetDeviceInfo());

        // Both flags are cleared before the request, so a timeout or error leaves bActivated false
        // and bneterror true.
        bneterror = false;
        bActivated = false;
        WWW www = new WWW(url);
        Debugger.Log("CheckLic URL:" + url);
        float starttime = Time.time;
        bool bw3error = false;
        // Polls once per frame and gives up after more than 15 seconds of Time.time, which is
        // scaled game time.
        while (!www.isDone)
        {
            float curtime = Time.time;
            if (curtime - starttime > 15.0f)
            {
                bw3error = true;
                break;
            }

            yield return null;
        }

        string message = string.Empty;
        string msg = string.Empty;

        // A timeout is treated like a transport error, and no response body is parsed on that
        // path.
        if(!string.IsNullOrEmpty(www.error) || bw3error)
        {
            Debugger.LogError("CheckLic: Error:" + www.error + "-->" +bw3error);
            www.Dispose();
            bneterror = true;
        }
        else
        {
            message = www.text;
            Debugger.Log("CheckLic message: " + message);

            // The count and error-code fields are rewritten only on a successful response; after a
            // network error they keep the values from the previous request.
            bActivated = ActivityTool.HandleJson(message, out msg, out AlreadyActive, out TotalActive,
                out returned_errorcode, out SingleAlreadActive, out SingleTotalActive);

            www.Dispose();
        }
    }

    bool CheckResult()
    {
        return ActivityTool.CheckResulte(returned_errorcode);
    }

    public override bool Init ()
    {
        return false;
    }

    public override void Uninit ()
    {
    }

    public IEnumerator Activate(string _key)
    {
        string username = Singleton<ProfManager>.Instance.Profile.CurrentUser;
        string _devid = Utils.GetDeviceID();
        string _card = string.Empty;
        string pname = string.Empty;

        // Derives the product ID and name from the entered key; empty results are only logged, and
        // the request is still sent with them.
        KeyUtils.GetPidPname(_key, out _card, out pname);

        if (string.IsNullOrEmpty(_card))
        {
            Debugger.LogWarning("[warn] pid is empty");
        }
        if (string.IsNullOrEmpty(pname))
        {
            Debugger.LogWarning("[warn] pname is empty");
        }

        string baseurl = AVTRegURLHTTPS;
        string url = string.Format("{0}?did={1}&key={2}&pid={3}&pname={4}&bundleid={5}&username={6}&sysmodel={7}",
                                   baseurl ,_devid, _key, _card, pname, KeyUtils.BundleID, username, ExtendCSharp.GetPlatform());

        // bregisted stays false on a network error or timeout, so callers that check only
        // bregisted treat those like a rejected key.
        bregistedError = false;
        bregisted = false;
        url = Utils.ToAnsiString(url);
        WWW www = new WWW(url);
        // Only the base URL is logged, not the query that carries the key.
        Debugger.Log("Activite URL:" + baseurl);
        float starttime = Time.time;
        bool bw3error = false;

        while (!www.isDone)
        {
            float curtime = Time.time;
            if (curtime - starttime > 15.0f)
            {
                bw3error = true;
                break;
            }

            yield return 0;
        }
  
        string msg = string.Empty;
        if(!string.IsNullOrEmpty(www.error) || bw3error)
        {
            Debugger.LogError("Activate Error" + www.error);
            bregistedError = true;
            www.Dispose();
        }
        else
        {
            string message = www.text;
            Debugger.Log("Activate message: " + message);
            bool bresult = ActivityTool.HandleJson(message, out msg, out AlreadyActive, 
                                                   out TotalActive, out returned_errorcode, 
                                                   out SingleAlreadActive, out SingleTotalActive);
            
            bregisted = bresult;	
            www.Dispose();
        }
    }

    public void CheckLic(System.Action endDelegate)
    {
        MonoEvent me = (new GameObject()).AddComponent<MonoEvent>();
        me.StartCoroutine(_checkLic(endDelegate));
    }

    public void CheckLic(BoolDelegate endDelegate)
    {
        MonoEvent me = (new GameObject()).AddComponent<MonoEvent>();
        me.StartCoroutine(_checkLic(endDelegate));
    }

    /// <summary>
    /// The parameterless lambda selects the Action overload, so this runs the two-step check
    /// without the oversea attempt.
    /// </summary>
    public void Checking(Action<CheckState> resultDelegate)
    {
        CheckLic(() =>
                {
                    if (bneterror)
                    {
                        resultDelegate(CheckState.NetError);
                    }
                    else
                    {
                        // Error codes 12 and 15 are tested before bActivated, so they report
                        // NeedToActivate even when the check itself succeeded.
                        if (CheckResult())
                        {
                            resultDelegate(CheckState.NeedToActivate);
                        }
                        else
                        {
                            if (!bActivated)
                            {
                                resultDelegate(CheckState.ActivateFailed);
                            }
                            else
                            {
                                //激活成功
                                KeyUtils.ActivateCur(StaticConst.ToActivateDreamboxBigCard, null);
                                // The flag just passed to ActivateCur is cleared after use, so a
                                // later check starts from false.
                                if(StaticConst.ToActivateDreamboxBigCard)
                                {
                                    StaticConst.ToActivateDreamboxBigCard = false;
                                }
                                resultDelegate(CheckState.ActivateSuccess);
                            }
                        }

                    }
                });
    }
}
