/*
 * Keeps process-wide static state: paths, processor count and platform name filled in by Init, the
 * main and sub state set through SetMainID and SetChildID, per-name skip-download and confirmation
 * flags, and server addresses. ResourcePath, RootGate and RootURL are rebuilt on every read from
 * CurrentState, PlatformName and StaticLogicTable values, falling back to fixed defaults.
 * PlatformName and PersistentDataPath stay null until Init runs. ServerAddress lets an environment
 * variable redirect each fixed default address.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.IO;
using Assets.Scripts.Common.Manager.Asset;
using Assets.Scripts.Common.Manager;

/// <summary>
/// 固定常量类，不可修改
/// </summary>
public static class StaticConst
{
    public static bool ThreadEvent; //已发生线程事件
    public static bool RetrivedProjectInfos;
    public static bool ToActivateDreamboxBigCard = false;
    public static bool CameraGranted = false;


    /// <summary>
    /// 当前引导路径
    /// </summary>
    public static string PersistentDataPath
    {
        get; private set;
    }

    /// <summary>
    /// 当前资源路径
    /// </summary>
    public static string StreamingAssetsPath
    {
        get; private set;
    }

    /// <summary>
    /// 当前网络状况
    /// </summary>
    public static NetworkReachability CurrentNetwork
    {
        get { return Application.internetReachability; }
    }

    /// <summary>
    /// 当前资源版本号
    /// </summary>
    public static int BundleCode
    {
        get { return 2; }
    }

    /// <summary>
    /// 当前平台名称小写
    /// </summary>
    public static string PlatformName
    {
        get; private set;
    }

    /// <summary>
    /// 当前主状态
    /// </summary>
    public static string CurrentState
    {
        get; private set;
    }

    /// <summary>
    /// 当前子状态
    /// </summary>
    public static string CurrentSubState
    {
        get; private set;
    }

    /// <summary>
    /// 当前Project资源文件夹的路径
    /// </summary>
    public static string ResourcePath
    {
        get
        {
            string resourcesPath = string.Empty;
            // Reads Application.persistentDataPath directly, so it works before Init; with
            // CurrentState null the path just ends in a slash.
            resourcesPath = Application.persistentDataPath + "/" + CurrentState;
            return resourcesPath.Replace("\\", "/");
        }
    }

    private static readonly Dictionary<string, bool> SkipDownloadResource = new Dictionary<string, bool>();
    /// <summary>
    /// Names never set read as false.
    /// </summary>
    public static bool GetSkipDownloadResource(string subName)
    {
        if (SkipDownloadResource.ContainsKey(subName))
        {
            return SkipDownloadResource[subName];
        }
        return false;
    }
    public static void SetSkipDownloadResource(string subName,bool value)
    {
        SkipDownloadResource[subName] = value;
        // Any explicit set, even to false, marks the name as confirmed.
        SetConfirmSkipDownloadResource(subName, true);
    }

    /// <summary>
    /// Kept apart from the skip values, so a name can be confirmed while its skip value is false.
    /// </summary>
    private static readonly Dictionary<string, bool> _confirmSkipDownloadResource = new Dictionary<string, bool>();
    public static bool GetConfirmSkipDownloadResource(string subName)
    {
        if (_confirmSkipDownloadResource.ContainsKey(subName))
        {
            return _confirmSkipDownloadResource[subName];
        }
        return false;
    }
    public static void SetConfirmSkipDownloadResource(string subName, bool value)
    {
        _confirmSkipDownloadResource[subName] = value;
    }
    /// <summary>
    /// 设置主状态
    /// </summary>
    /// <param name="name"></param>
    public static void SetMainID(string name)
    {
        // Only stores the name; SwithScene.Goto reads it together with CurrentSubState.
        CurrentState = name;
    }

    /// <summary>
    /// 设置子状态
    /// </summary>
    /// <param name="name"></param>
    public static void SetChildID(string name)
    {
        CurrentSubState = name;
    }

    /// <summary>
    /// 获取当前Project的信息
    /// </summary>
    /// <param name="inEditor"></param>
    /// <param name="input"></param>
    private static string CurrentInfo(bool inEditor, string input)
    {
        // In the editor the file sits in the parent of the project folder, two levels above
        // Assets; on device it sits under persistentDataPath. A missing file or key gives an empty
        // string.
        string prePath = inEditor ? Path.GetDirectoryName(Path.GetDirectoryName(Application.dataPath)) : Application.persistentDataPath;
        string path = prePath + "/project.info";
        if (!File.Exists(path))
        {
            return string.Empty;
        }

        string[] items = File.ReadAllLines(path);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        for (int i = 0; i < items.Length; ++i)
        {
            // Lines without '=' are skipped, and the value is only the text between the first and
            // second '=', so "a=b=c" stores b under a; a later duplicate key overwrites an earlier
            // one.
            string[] str = items[i].Split('=');
            if (str.Length < 2)
            {
                continue;
            }
            dic[str[0]] = str[1];
        }

        if (!dic.ContainsKey(input))
        {
            return string.Empty;
        }
        return dic[input];
    }

    /// <summary>
    /// 当前SubState的激活状态
    /// </summary>
    public static bool CurrentActivateState
    {
        get
        {
            if (!KeyUtils.IsActiviated(CurrentSubState))
            {
                return false;
            }
            return true;
        }
    }
    public static string ActivationCheckerTips
    {
        get
        {
            return Singleton<ActivationChecker>.Instance.GetTips();
        }
    }

    /// <summary>
    /// A non-empty IPAddressUrl in the logic table wins; otherwise the fixed default passes through
    /// ServerAddress.
    /// </summary>
    public static string RootGate
    {
        get
        {
            var table = StaticLogicTable.Load();
            if (table != null)
            {
                //从表中获取,没有则使用Default
                var data = table.GetInfoValue("IPAddressUrl");
                if (!string.IsNullOrEmpty(data))
                {
                    return data;
                }
            }
            return ServerAddress("https://login.example:8992");
        }
    }

    /// <summary>
    /// 使用的服务器根路径
    /// </summary>
    public static string RootURL
    {
        get
        {
            var url = string.Empty;
            {
                var table = StaticLogicTable.Load();
                if (table != null)
                {
                    var urlCN = table.GetInfoValue("download_baseurl");
                    var urlAWS = table.GetInfoValue("download_baseurl_aws");
                    // Both base URLs must be non-empty, or the table is ignored and
                    // DefaultURL(true, true) is used. InMainLand picks the base and BornInMainLand
                    // picks the /cn or /en suffix, e.g. outside the mainland but born there gives
                    // urlAWS + "/cn/" + PlatformName.
                    if (!string.IsNullOrEmpty(urlCN) && !string.IsNullOrEmpty(urlAWS))
                    {
                        if (table.InMainLand)
                        {
                            if (table.BornInMainLand)
                            {
                                url = urlCN + "/cn";
                            }
                            else
                            {
                                url = urlCN + "/en";
                            }
                        }
                        else
                        {
                            if (table.BornInMainLand)
                            {
                                url = urlAWS + "/cn";
                            }
                            else
                            {
                                url = urlAWS + "/en";
                            }
                        }

                        return url + "/" + PlatformName;
                    }
                }
            }

            return DefaultURL(true, true);
        }
    }

    /// <summary>
    /// 默认URL
    /// </summary>
    /// <param name="inMainland"></param>
    /// <param name="bornInMain"></param>
    /// <returns></returns>
    public static string DefaultURL(bool inMainland, bool bornInMain)
    {
        // Both branches share one shape, base then cn/ or en/ then PlatformName; inMainland only
        // picks the base.
        if (inMainland)
        {
            var url = ServerAddress("http://updatecdn.example/update/pocketvehicle/");
            if (bornInMain)
            {
                return url + "cn/" + PlatformName;
            }
            return url + "en/" + PlatformName;
        }

        {
            var url = ServerAddress("http://updatecloudfront.example/update/pocketvehicle/");
            if (bornInMain)
            {
                return url + "cn/" + PlatformName;
            }
            return url + "en/" + PlatformName;
        }
    }

    /// <summary>
    /// The setting GAME_SERVER (e.g. "http://127.0.0.1:8990"), when set, takes the place of the
    /// scheme, host and port of an address the code names; the path and query stay. Unset: url.
    /// </summary>
    public static string ServerAddress(string url)
    {
        string server = Environment.GetEnvironmentVariable("GAME_SERVER");
        if (string.IsNullOrEmpty(server))
        {
            return url;
        }
        int slash = url.IndexOf('/', url.IndexOf("://") + 3);
        return server.TrimEnd('/') + (slash < 0 ? string.Empty : url.Substring(slash));
    }

    /// <summary>
    /// Root saved by the last true assignment of ForceUseZhaozhaoAsset and put back on false.
    /// </summary>
    private static string _preAssetRoot;
    public static bool ForceUseZhaozhaoAsset
    {
        set
        {
            // Set-only switch that does nothing while the sub state is already zhaozhao; true
            // redirects AssetCreater to the zhaozhao folder under PersistentDataPath.
            if (CurrentSubState != "zhaozhao")
            {
                if (value)
                {
                    _preAssetRoot = Singleton<AssetCreater>.Instance.AssetsRoot;
                    Singleton<AssetCreater>.Instance.AssetsRoot = PersistentDataPath + "/zhaozhao";
                }
                else
                {
                    Singleton<AssetCreater>.Instance.AssetsRoot = _preAssetRoot;
                }
            }
        }
    }

    public static int ProcessorCount
    {
        get; private set;
    }

    /// <summary>
    /// 初始化类
    /// </summary>
    public static void Init()
    {
        // Caps the frame rate at 30 and keeps the screen awake; PlatformName is fixed to android
        // here, and RootURL and DefaultURL append it.
        Application.targetFrameRate = 30;
        ProcessorCount = SystemInfo.processorCount;

        //不休眠
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        //初始化路径
        {
            PersistentDataPath = Application.persistentDataPath;
            StreamingAssetsPath = Application.streamingAssetsPath;
        }

        //生成平台字符串
        PlatformName = "android";
    }

}
