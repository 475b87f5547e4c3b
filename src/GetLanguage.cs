/*
 * On Awake, collects the children of getLanguage and calls ApplyLanguage on each whose name equals
 * LangManager's current language.
 */
using UnityEngine;
using System.Collections.Generic;
using I2.Loc;

public class GetLanguage : MonoBehaviour
{
    public Transform getLanguage;

    public List<GameObject> GLlist;

    void Awake()
    {
        // Lod_La is static, so the work is skipped whenever the language is unchanged since any
        // instance last applied it.
        if (Lod_La == Singleton<LangManager>.Instance.Lang)
        {
            return;
        }
        GLlist = new List<GameObject>();
        for (int i = 0; i < getLanguage.childCount; i++)
        {
            GLlist.Add(getLanguage.GetChild(i).gameObject);
        }

        foreach (var _gl in GLlist)
        {
            if (_gl.name == Singleton<LangManager>.Instance.Lang)
            {
                _gl.GetComponent<SetLanguage>().ApplyLanguage();
            }
        }

        Lod_La = Singleton<LangManager>.Instance.Lang;
    }

    private static string Lod_La;
}
