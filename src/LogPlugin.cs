/*
 * MonoBehaviour that creates the Android logging object for LogMgr once per app and sends the
 * start event. It reports session duration every ten minutes while not paused, and sends quit and
 * duration events when the app quits on Android.
 */
using UnityEngine;
using LuaInterface;

public class LogPlugin : MonoBehaviour
{
    public static LogPlugin instance;
    private float nextFire;
    private bool appPaused;
    const float timeInterval = 10 * 60;
    void InitPlugin()
    {
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaClass logCfgCls = new AndroidJavaClass("org.obnotra.phonepluginloglib.PhoneLogConfig");
        var logCfgObj = logCfgCls.CallStatic<AndroidJavaObject>("getConfig");
        var logCfgObj2 = logCfgObj.Call<AndroidJavaObject>("createSQL", activity);

        AndroidJavaClass logClass = new AndroidJavaClass("org.obnotra.phonepluginloglib.PhoneLogBuilder");
        var logObj1 = logClass.CallStatic<AndroidJavaObject>("create");
        // LogMgr drops messages until this is assigned, so InitPlugin must run before InitData
        // sends the start event.
        Singleton<LogMgr>.Instance.LogObj = logObj1;
    }

    void Awake()
    {
        // A second instance destroys this component and skips all initialization, so the plugin is
        // set up only once.
        if (instance)
        {
            Destroy(this);
            return;
        }

        instance = this;
        DontDestroyOnLoad(this);
        Debugger.Log("[info] start : init log plugin");
        InitPlugin();
        InitData();

        Debugger.Log("[info] end : init log plugin");
    }

    void Update()
    {
        if (!appPaused)
        {
            if (Time.time > nextFire)
            {
                Debugger.Log("[info] send duration every 10min");
                Singleton<LogMgr>.Instance.LogDuration();
                // Schedules the next report timeInterval, 600 seconds, after this one.
                nextFire = Time.time + timeInterval;
            }
        }
    }

    void InitData()
    {
        nextFire = Time.time + nextFire;

        // 记录开始数据
        Singleton<LogMgr>.Instance.StartLog();
        Debugger.Log("[info] init logPlugin all need send data!");
    }



    void OnApplicationFocus(bool focusStatus)
    {
        // Any focus callback clears the flag; a pause callback sets it to the bool it receives.
        appPaused = false;
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // While paused, Update sends no duration reports.
        appPaused = pauseStatus;
    }

    void OnApplicationQuit()
    {
        if (StaticConst.PlatformName == "android")
        {
            // The quit event is sent before the final duration report.
            Singleton<LogMgr>.Instance.EndLog();
            Singleton<LogMgr>.Instance.LogDuration();
        }
    }
}
