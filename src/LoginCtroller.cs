/*
 * Runs login, verification-code and user-sync requests for callers that pass a Hashtable of
 * arguments and callbacks. Each public entry point creates an empty GameObject and adds a
 * LoginCtroller to it only to run the request coroutine, which destroys that object when finished.
 * Replies are parsed with LitJson, success means the reply text contains "true", and failures
 * reach args["failAction"] with a server code or "10086" for a transport error. After a successful
 * login the stored profile is updated and UserChangeCheck sends a blocking sync request to the
 * Get_URL(3) address.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using LitJson;
using LuaInterface;

//用户登录账户
public class LoginCtroller : MonoBehaviour {



    //输入用户账户
    public static void Logon(Hashtable args)
    {
        // args must hold passWord and name strings, lgonUrl as a boxed int, and successAction and
        // failAction as System.Action and System.Action<string>; authCode and flag are sent only
        // when present as strings.
        MD5Manager mdmanager = new MD5Manager();
        string mdstring = string.Empty;
        string url = string.Empty;

        // The password field carries the MD5Manager.MD5Encrypt output of the password, not its
        // plain text.
        mdstring = mdmanager.MD5Encrypt(args["passWord"] as string);

        url = Get_URL((int)args["lgonUrl"]);
        string userName = args["name"] as string;
        WWWForm form = new WWWForm();
        form.AddField("username", userName);
        form.AddField("password", mdstring);

        if (args["authCode"] is string)
        {
            form.AddField("verify", args["authCode"] as string);
        }

        if (args["flag"] is string)
        {
            form.AddField("flag", args["flag"] as string);
        }

        form.AddField("bundleid", "popupworld");

        GameObject temp = new GameObject();
        // The temporary GameObject only hosts the coroutine; waitforrequestusernamelogin destroys
        // it when the request ends.
        temp.AddComponent<LoginCtroller>().StartCoroutine(waitforrequestusernamelogin(temp, url, form, args));
        mdmanager = null;

    }


    /// <summary>
    /// Same request as Logon but without the verify, flag and bundleid fields.
    /// </summary>
    public static void LogonThild(Hashtable args)
    {
        MD5Manager mdmanager = new MD5Manager();
        string mdstring = string.Empty;
        string url = string.Empty;

        mdstring = mdmanager.MD5Encrypt(args["passWord"] as string);

        url = Get_URL((int)args["lgonUrl"]);
        string userName = args["name"] as string;
        WWWForm form = new WWWForm();
        form.AddField("username", userName);
        form.AddField("password", mdstring);
        GameObject temp = new GameObject();
        temp.AddComponent<LoginCtroller>().StartCoroutine(waitforrequestusernamelogin(temp, url, form, args));
        mdmanager = null;

    }

    //获取验证码
    public static void GetCode(Hashtable args)
    {
        // args needs lang, flag and name strings plus the two callbacks; see Get_Email.
        GameObject temp = new GameObject();
        temp.AddComponent<LoginCtroller>().StartCoroutine(Get_Email(temp, args));
    }


    private static IEnumerator waitforrequestusernamelogin(GameObject obj, string url, WWWForm form, Hashtable args)
    {
        // messId starts empty and isfaild true; only the success branch clears isfaild, so other
        // outcomes end in failAction(messId) after the using block.
        var messId = string.Empty;
        var isfaild = true;

        using (WWW www = new WWW(url, form))
        {
            yield return www;
            if(!string.IsNullOrEmpty(www.error))
            {
                // A transport error sets code 10086, which failAction receives after the using
                // block.
                Debugger.Log("dev: url is empty, will not do online verify. quit. " + www.error);
                // 网络环境不良，服务器不可用
                messId = "10086";
            }
            else
            {
                Debugger.Log(url);
                var json = LitJson.JsonMapper.ToObject(www.text);

                // ErrorCode takes precedence over MessageId when the reply has both.
                if (((IDictionary)json).Contains("ErrorCode"))
                {
                    messId = json["ErrorCode"].ToString();
                }
                else if (((IDictionary)json).Contains("MessageId"))
                {
                    messId = json["MessageId"].ToString();
                }

                string dynamicKey = ((IDictionary)json).Contains("DynamicKey") ? json["DynamicKey"].ToString() : string.Empty;
                string access_token = ((IDictionary)json).Contains("Access_token") ? json["Access_token"].ToString() : string.Empty;
                string refresh_token = ((IDictionary)json).Contains("Refresh_token") ? json["Refresh_token"].ToString() : string.Empty;


                if (www.isDone)
                {

                    // The pattern is a plain substring, so "true" anywhere in the reply text, not
                    // in a specific field, counts as success.
                    var regulr = "true";
                    var m = Regex.Match(www.text, regulr);
                    if (m.Success)
                    {

                        //方便测试，设置成账号就是以前的角色账号
                        string userName = args["name"] as string;

                        // profile操作
                        // 保存用户资料信息
                        if (System.IO.File.Exists(Utils.ProfileIOPath))
                        {
                            // Runs only when the profile file already exists; a new user is
                            // appended and takes this reply's DynamicKey, while a known user keeps
                            // the stored key and just becomes CurrentUser.
                            List<string> usernames = ProfManager.Instance.Profile.Users;
                            if (!ProfManager.Instance.Profile.HasUser(userName))
                            {
                                usernames.Add(userName);
                                ProfManager.Instance.Profile.Users = usernames;
                                ProfManager.Instance.Profile.DynamicKey = dynamicKey;
                                ProfManager.Instance.Profile.IsQuickRegister = false;
                            }
                            ProfManager.Instance.Profile.CurrentUser = userName;
                            ProfParser.Save();
                        }

                        // user sync
                        UserChangeCheck(Get_URL(3), userName);

                        (args["successAction"] as System.Action)();


                        isfaild = false;
                    }





                }
                else
                {
                    (args["failAction"] as System.Action<string>)("10086");
                }

            }

        }

        // A reply with neither code still reaches failAction, with an empty string.
        if (messId != null && isfaild)
        {
            (args["failAction"] as System.Action<string>)(messId);
        }
        Destroy(obj);
    }


    /// <summary>
    /// Keeps at most the first 8 characters of the key (a 12-character key is cut to its first 8),
    /// then does the same profile update and sync as a successful login; dynamickey must not be
    /// null.
    /// </summary>
    public static void loginSucced(string username, string dynamickey)
    {
        string userName = username;
        string dynamicKey = dynamickey.Length > 8 ? dynamickey.Substring(0, 8) : dynamickey;

        // profile操作
        // 保存用户资料信息
        if (System.IO.File.Exists(Utils.ProfileIOPath))
        {
            List<string> usernames = ProfManager.Instance.Profile.Users;
            if (!ProfManager.Instance.Profile.HasUser(userName))
            {
                usernames.Add(userName);
                ProfManager.Instance.Profile.Users = usernames;
                ProfManager.Instance.Profile.DynamicKey = dynamicKey;
                ProfManager.Instance.Profile.IsQuickRegister = false;
            }
            ProfManager.Instance.Profile.CurrentUser = userName;
            ProfParser.Save();
        }

        // 同步数据，新用户还是旧用户均判定
        UserChangeCheck(Get_URL(3), userName);
    }

    /// <summary>
    /// Posts lang, flag and name to the Get_URL(2) address; the same substring check decides
    /// success, a failed reply passes its ErrorCode or an empty string, and a transport error
    /// passes 10086.
    /// </summary>
    private static IEnumerator Get_Email(GameObject _obj, Hashtable args)
    {
        string url = Get_URL(2);
		Debugger.Log( url );

        WWWForm form = new WWWForm();
        form.AddField("language", args["lang"] as string);
        form.AddField("flag", args["flag"] as string);
        form.AddField("username", args["name"] as string);

        using (WWW www = new WWW(url, form))
        {
            yield return www;
            if(!string.IsNullOrEmpty(www.error))
            {
                Debugger.Log("哈哈 出错了");
                (args["failAction"] as System.Action<string>)("10086");
            }
            else
            {
                Debugger.Log(www.text + string.Empty + url);
                JsonData json = LitJson.JsonMapper.ToObject(www.text);
                string messId = ((IDictionary)json).Contains("ErrorCode") ? json["ErrorCode"].ToString() : string.Empty;
                if (www.isDone)
                {
                    string regulr = "true";
                    Match m = Regex.Match(www.text, regulr);
                    if (m.Success)
                    {
                        (args["successAction"] as System.Action)();
                    }
                    else
                    {
                        (args["failAction"] as System.Action<string>)(messId);
                    }
                }
                else
                {
                    (args["failAction"] as System.Action<string>)("10086");
                }

            }
        }
        Destroy(_obj);
    }

    /// <summary>
    ///  user name change , sync relevant data. used in login and register feature
    /// </summary>
    /// <param name="url">user_change url</param>
    /// <param name="username">the current username </param>
    private static void UserChangeCheck(string url, string username)
    {
        // Blocks the calling thread for up to the 5 s timeout and logs and swallows any exception,
        // so the login path continues either way.
        try
        {
            // The query carries the user name, the profile's device id and dynamic key, a fixed
            // bundle id and the platform from ExtendCSharp.GetPlatform.
            string newurl = string.Format("{0}/user_change.do?formaluser={1}&did={2}&DynamicKey={3}&bundleid={4}&sysmodel={5}", url, username, ProfManager.Instance.Profile.DeviceID, ProfManager.Instance.Profile.DynamicKey, "popupworld", ExtendCSharp.GetPlatform());
            Debugger.Log("dev: user sync url = " + url);
            HttpWebRequest syncRequest = (HttpWebRequest)WebRequest.Create(newurl);

            if (newurl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // This callback is static on ServicePointManager, so once set it applies to every
                // later HttpWebRequest in the process.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            }

            syncRequest.Timeout = 5000; // 5s 超时
            HttpWebResponse syncResponse = (HttpWebResponse)syncRequest.GetResponse();
            Stream syncStream = syncResponse.GetResponseStream();
            StreamReader syncReader = new StreamReader(syncStream);
            string syncOutput = syncReader.ReadToEnd();

            Debugger.Log("dev: user sync data from server, output = " + syncOutput);
        }
        catch (Exception e)
        {
            Debugger.Log("同步用户数据出错, 原因:" + e.Message);
        }

    }

    private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        // A certificate is accepted only when no SSL policy errors were reported.
        return errors == SslPolicyErrors.None;
    }

    public static string Get_URL(int urlInt)
    {
        // The base is the non-empty user_change_url info value if StaticDatas has one, else the
        // StaticConst.ServerAddress fallback; 0, 1 and 2 append a path, 3 returns the base
        // unchanged, 4 returns a separate fixed address, and any other value returns the bare
        // base.
        string url = string.Empty;

        if(StaticDatas.Data != null && !string.IsNullOrEmpty(StaticDatas.Data.GetInfoValue("user_change_url")))
        {
            url = StaticDatas.Data.GetInfoValue("user_change_url");
        }
        else
        {
            url = StaticConst.ServerAddress("https://login.obnotra.example:8992");
        }

        if (urlInt == 0) //修改
        {
            url = url + "/doaction.do?";
        }

        if (urlInt == 1) //登录
        {
            url = url + "/login_check.do?";
        }

        if (urlInt == 2) //获取验证码
        {
            url = url + "/get_verify.do?";
        }

        if (urlInt == 3) // 更换用户名 同步数据
        {
            url = url + string.Empty;
        }

        if (urlInt == 4)
        {
            url = StaticConst.ServerAddress("http://login.welderex.example:9102/login.do?");
        }

        return url;
    }
}
