/*
 * Builds analytics messages and hands them to an Android logging object as JSON. Each event fills
 * a small operate class and serializes it to a JSON string in MsgVariant.Operate. SendLog then
 * wraps the flag and operate in a LogMsg that also carries the device id and current time before
 * forwarding it. Messages are dropped until LogObj is assigned. durationStart, set by StartLog and
 * reset by LogDuration, marks the start of each reported interval.
 */
using UnityEngine;
using LitJson;
using LuaInterface;

public class LogMsg
{
    public string Flag;
    public string Pname = "com.telnefen.popupworld";
    public string Bundleid = "com.telnefen.popupworld";
    /// <summary>
    /// Device id and time are taken when each message is constructed, so every message is stamped
    /// at send time.
    /// </summary>
    public string Username = Utils.GetDeviceID();
    public long Time = Utils.CurrentTime;
    public string Operate = "{}";

    public LogMsg(string flag, string operate)
    {
        Flag = flag;
        Operate = operate;
    }
}

public class MsgVariant
{
    /// <summary>
    /// StartLog and EndLog keep this default flag, while the other events override it.
    /// </summary>
    public string Flag = "achievement";
    public string Operate = "{}";
}

// MsgVariant
public class StartOperate
{
    public string EventLv1 = "start";
    public string EventLv2 = string.Empty;
    public int Amount = 1;
}

// MsgVariant
public class DurationOperate
{
    public string Duration;     // 时常
    public string Begin;     // 开始时间
    public string End = Utils.CurrentTime.ToString();       // 结束时间
}

// MsgVariant
public class VizarioEnterOperate
{
    public string EventLv1 = "click";
    public string EventLv2 = "vizario";
    public int Amount = 1;
}

// MsgVariant
public class ShelfEnterOperate
{
    public string EventLv1 = "click";
    public string EventLv2 = "shelf";
    public int Amount = 1;
}
// MsgVariant
public class AlbumEnterOperate
{
    public string EventLv1 = "click";
    public string EventLv2 = string.Empty;
    public int Amount = 1;
}

// MsgVariant
public class QuitOperate
{
    public string EventLv1 = "quit";
    public string EventLv2 = string.Empty;
    public string Amount = "1";
}

public class LogMgr : Singleton<LogMgr>
{
    long durationStart;
    long durationEnd;

    public AndroidJavaObject LogObj;

    public void Log(string json, bool sendNow=false)
    {
        if (LogObj != null)
        {
            // The second argument tells the Java side whether to send immediately, and the bool it
            // returns is ignored.
            LogObj.Call<bool>("insert", json, sendNow);
        }
    }

    void SendLog(string flag, string operate, bool sendNow=false, string pname=null)
    {
        var msg = new LogMsg(flag, operate);
        if(pname!=null){
            // LogAlbumEnter uses this to replace the default package name with one suffixed by the
            // album name.
            msg.Pname = pname;
        }
        // Operate is already a JSON string, so it ends up nested as an escaped string inside the
        // outer JSON.
        var json = JsonMapper.ToJson(msg);
        Debugger.Log("[info] msg : " + flag + "to log msg=" + json);
        Log(json, sendNow);
        msg = null;
    }

    void SendLog(MsgVariant msgvar, bool sendNow=false, string pname=null)
    {
        SendLog(msgvar.Flag, msgvar.Operate, sendNow, pname);
    }

    public void StartLog()
    {
        try // 开始账号数据
        {
            // Records the session start that the first LogDuration measures from.
            durationStart = Utils.CurrentTime;
            var startop = new StartOperate();
            var msgvar = new MsgVariant{Operate=Utils.ToJson(startop)};
            SendLog(msgvar);
        }
        catch (System.Exception ex)
        {
            Debugger.LogError("[err] : Err in StartLog, due to " + ex.Message);
        }
    }

    public void EndLog()
    {
        try
        {
            durationEnd = Utils.CurrentTime;
            var quitop = new QuitOperate();
            var msgvar = new MsgVariant{Operate=Utils.ToJson(quitop)};
            SendLog(msgvar);
        }
        catch (System.Exception ex)
        {
            Debugger.LogError("[err] : Err in EndLog, due to " + ex.Message);
        }
    }

    public void LogDuration()
    {
        try
        {
            durationEnd = Utils.CurrentTime;
            // The duration is clamped to 0 when the clock did not advance. For example, start 1000
            // and end 1600 give Duration "600".
            var duration = durationEnd > durationStart ? durationEnd - durationStart : 0;
            var dura = new DurationOperate{
              Duration = duration.ToString(),
              Begin = durationStart.ToString(),
              End = durationEnd.ToString(),
            };
            var msgvar = new MsgVariant{Flag="duration", Operate=Utils.ToJson(dura)};
            SendLog(msgvar);
            // Restarting the interval here keeps the periodic reports from overlapping, so each
            // covers only the time since the previous one.
            durationStart = Utils.CurrentTime;
        }
        catch (System.Exception ex)
        {
            Debugger.LogError("[err] : Err in LogDuration, due to " + ex.Message);
        }
    }

    public void LogVizarioEnter()
    {
        // 进入Viza Rio 包含成功 与失败
        try
        {
            var enteropv = new VizarioEnterOperate();
            var msgvar = new MsgVariant{Flag="enter", Operate=Utils.ToJson(enteropv)};
            SendLog(msgvar);
        }
        catch (System.Exception ex)
        {
            Debugger.LogError("[err] : Err in LogVizarioEnter, due to " + ex.Message);
        }
    }

    public void LogShelfEnter()
    {
        try
        {
            var shelfenteropv = new ShelfEnterOperate();
            var msgvar = new MsgVariant{Flag="enter", Operate=Utils.ToJson(shelfenteropv)};
            SendLog(msgvar);
        }
        catch (System.Exception ex)
        {
            Debugger.LogError("[err] : Err in LogShelfEnter, due to " + ex.Message);
        }
    }

    public void LogAlbumEnter(string albumName)
    {
        // 进入绘本与绘本名字 仅包含成功进入绘本。 只发送点击书本封面时的 绘本ID
        try
        {
            var enteropv = new AlbumEnterOperate{EventLv2 = albumName};
            var msgvar = new MsgVariant{Flag="click", Operate=Utils.ToJson(enteropv)};
            // The album name is both the EventLv2 value and the suffix of the message's package
            // name.
            var pname = string.Format("com.telnefen.popupworld.{0}", albumName);
            SendLog(msgvar, false, pname);
        }
        catch (System.Exception ex)
        {
            Debugger.LogError("[err] : Err in LogAlbumEnter, due to " + ex.Message);
        }
    }

    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
    }
}
