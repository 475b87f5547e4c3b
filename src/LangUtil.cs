/*
 * Converts between LangUtil.Langue values and their names, and reads the device language through
 * Android's java.util.Locale. It maps that language to a Langue and defaults to en when the code
 * is not one of the enum names.
 */
using UnityEngine;
using LuaInterface;

public static class EnumTool
{
    public static string EnumtoString(LangUtil.Langue _lang)
    {
        var str = System.Enum.GetName(typeof(LangUtil.Langue), _lang);
        return str;
    }

    public static string EnumtoString<T>(T _t)
    {
        var str = System.Enum.GetName(typeof(T), _t);
        return str;
    }

    public static LangUtil.Langue StringtoEnum(string _name)
    {
        var langue = (LangUtil.Langue)System.Enum.Parse(typeof(LangUtil.Langue), _name);
        return langue;
    }

    public static T StringtoEnum<T>(string _name)
    {
        var t = (T)System.Enum.Parse(typeof(T), _name);
        return t;
    }

    public static bool CheckLangnameValid(string _name)
    {
        // The loop runs from 0 up to the size member, so only the ten real languages are accepted
        // and none is never matched.
        for (int i = 0; i < (int)LangUtil.Langue.size; i++)
        {
            var showname = EnumtoString((LangUtil.Langue)i);
            if (showname.Equals(_name))
            {
                return true;
            }
        }
        return false;
    }
}

public static class LangUtil
{
    public enum Langue
    {
        none = -1,
        ja,
        de,
        ko,
        fr,
        it,
        es,
        ru,
        ar,
        en,
        zh,
        size,
    }

    public static string GetCurrentLanguage()
    {
        var locale = new AndroidJavaClass("java.util.Locale");
        var defloc = locale.CallStatic<AndroidJavaObject>("getDefault");
        var ret = defloc.Call<string>("getLanguage");
        // Both Java references are disposed once the language string has been read.
        locale.Dispose();
        defloc.Dispose();
        return ret;
    }

    public static Langue GetLocalLang()
    {
        var staticlang = GetCurrentLanguage();
        Debugger.Log("langname: " + staticlang);
        // Only the first two characters are kept before the name check, so a three-letter code
        // such as "fil" is tested as "fi".
        staticlang = staticlang.Substring(0, 2);
        var isvalid = EnumTool.CheckLangnameValid(staticlang);
        if (isvalid)
        {
            var enumlang = EnumTool.StringtoEnum(staticlang);
            return enumlang;
        }
        return Langue.en;
    }
}
