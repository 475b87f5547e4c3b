/*
 * Looks up localized strings through a LanguageSource stored in a static field, which Init must
 * set before any lookup. Both lookups fall back to the key itself when Init has not run or the
 * term is missing, logging an error in the first case.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.UI;
using LuaInterface;

public class I2Controller : MonoBehaviour
{
    static LanguageSource lang;
    public static void Init(GameObject i2)
    {
        lang = i2.GetComponent<LanguageSource>();
    }

    public static void GetText(GameObject obj,string key)
    {
        Text text = null;
        // A null object returns at once and leaves nothing changed.
        if (obj!=null)
        {
            text = obj.GetComponent<Text>();
        }
        else
        {
            return;
        }

        if (lang == null)
        {
            Debugger.LogError("[Error] Load I2");
            text.text = key;
            return;
        }

        if (lang.ContainsTerm(key))
        {
            text.text = lang.GetTermTranslation(key);
        }
        else
        {
            // A missing term shows the key itself, e.g. "btn_ok" is displayed as "btn_ok".
            text.text = key;
        }
    }

    public static   string GetMessage(string key)
    {
        if (lang == null)
        {
            Debugger.LogError("[Error] Load I2");
            return key;
        }

        return lang.ContainsTerm(key) ? lang.GetTermTranslation(key) : key;
    }
}
