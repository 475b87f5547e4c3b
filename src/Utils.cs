using System;
using System.IO;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;

/// <summary>
/// Small shared helpers: the profile file, the device id, time, JSON and the current language.
/// </summary>
public static class Utils
{
    /// <summary>
    /// The profile's name for Easy Save; an absolute path, so it is the same file as ProfileIOPath.
    /// </summary>
    public static string ProfilePath
    {
        get { return ProfileIOPath; }
    }

    /// <summary>
    /// The profile file on disk, for System.IO checks.
    /// </summary>
    public static string ProfileIOPath
    {
        get { return Application.persistentDataPath + "/profile.txt"; }
    }

    public static ES2Settings ES2Setting
    {
        get { return new ES2Settings(); }
    }

    /// <summary>
    /// Loads the saved profile into ProfManager. With none saved, a new quick-register profile for
    /// this device is made and saved.
    /// </summary>
    public static void ReadProfile()
    {
        if (File.Exists(ProfileIOPath))
        {
            ProfParser.Load();
        }
        if (Singleton<ProfManager>.Instance.Profile == null)
        {
            var profile = new Prof();
            profile.DeviceID = GetDeviceID();
            profile.CurrentUser = profile.DeviceID;
            profile.Users = new System.Collections.Generic.List<string>();
            profile.IsQuickRegister = true;
            Singleton<ProfManager>.Instance.Profile = profile;
            ProfParser.Save();
        }
    }

    public static string GetDeviceID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public static long CurrentTime
    {
        get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    public static string ToJson(object obj)
    {
        return JsonMapper.ToJson(obj);
    }

    /// <summary>
    /// Leaves ASCII as it is and percent-encodes (UTF-8) every other character, so the string is
    /// safe in a URL.
    /// </summary>
    public static string ToAnsiString(string str)
    {
        return Regex.Replace(str, "[^\\x00-\\x7F]+", m => Uri.EscapeDataString(m.Value));
    }

    /// <summary>
    /// The current language code ("zh", "en", ...) set by ExtendCSharp.InitLanguage.
    /// </summary>
    public static string GetLanguage()
    {
        return Singleton<LangManager>.Instance.Lang;
    }

    /// <summary>
    /// The current book's PDF in the current project's folder.
    /// </summary>
    public static string PDFPath
    {
        get
        {
            var sub = StaticDatas.Data.GetSubTable(StaticConst.CurrentState, StaticConst.CurrentSubState);
            return StaticConst.ResourcePath + "/" + (sub != null ? sub.PDFName : string.Empty);
        }
    }

    /// <summary>
    /// Asks the device's gallery to rescan a folder; there is no gallery on this platform.
    /// </summary>
    public static void RefreshGallery(string path)
    {
    }
}
