/*
 * Singleton holding the current language code and mapping it, or a display name, to an index in
 * the fixed order Chinese, English, Korean, Japanese, Spanish, French, German, Russian, which is
 * the order of both slangs and langs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using LuaInterface;

public class LangManager : Singleton<LangManager>
{
    string[] slangs = new string[]
    {
        "Chinese",
        "English",
        "Korean",
        "Japanese",
        "Spanish",
        "French",
        "German",
        "Russian",
    };

    string[] langs = new string[]
    {
        "zh",
        "en",
        "ko",
        "ja",
        "es",
        "fr",
        "de",
        "ru",
    };

    string lang;

    Dictionary<string, int> dict = new Dictionary<string, int>();

    static Dictionary<string, int> qg;

    /// <summary>
    /// Maps each code in langs to its position, for example "ko" to 2. Clearing first keeps a
    /// rebuild from throwing on duplicate keys.
    /// </summary>
    void InitDict()
    {
        dict.Clear();
        for (int i = 0; i < langs.Length; ++i)
        {
            dict.Add(langs[i], i);
        }
    }

    public string Lang
    {
        get { return lang; }
        set { lang = value; }
    }

    public string[] Langs
    {
        get { return langs; }
        set { langs = value; }
    }

    public int LangIndex
    {
        get
        {
            // The map is built lazily on first use, and a code missing from it gives index 0, the
            // Chinese slot.
            if (dict.Count == 0) InitDict();
            if (dict.ContainsKey(lang)) {
                return dict[lang];
            }
            return 0;
        }
    }

    public int Slang(string slang)
    {
        int numLang = 0;
        // Unknown names are logged and give 0, the same as "Chinese". The switch repeats the
        // positions in slangs, so "French" gives 5.
        if (!slangs.Contains(slang))
        {
            Debugger.Log("Li:has not this lang");
            return 0;
        }
        switch(slang)
        {
            case ("Chinese"):
                numLang = 0;
                break;
            case ("English"):
                numLang = 1;
                break;
            case ("Korean"):
                numLang = 2;
                break;
            case ("Japanese"):
                numLang = 3;
                break;
            case ("Spanish"):
                numLang = 4;
                break;
            case ("French"):
                numLang = 5;
                break;
            case ("German"):
                numLang = 6;
                break;
            case ("Russian"):
                numLang = 7;
                break;
        }
        return numLang;
    }

    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
    }
}
