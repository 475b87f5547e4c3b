// Stand-in for I2 Localization (I2.Loc): a LanguageSource component holds languages (name, code) and terms
// (one translation per language) and joins LocalizationManager.Sources when it wakes; LocalizationManager
// looks a term up in the sources, in order, for CurrentLanguage (or a given language), matching a language
// by name or by code. A missing term or language gives string.Empty. Localize.SetTerm puts the current
// translation on the Text beside it when the term is known. SetLanguage.ApplyLanguage makes its language
// (when set) the current one.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    [Serializable]
    public class LanguageData
    {
        public string Name;
        public string Code;
    }

    [Serializable]
    public class TermData
    {
        public string Term;
        public string[] Languages = new string[0];
    }

    public class LanguageSource : MonoBehaviour
    {
        public List<LanguageData> mLanguages = new List<LanguageData>();
        public List<TermData> mTerms = new List<TermData>();

        void Awake()
        {
            if (!LocalizationManager.Sources.Contains(this)) LocalizationManager.Sources.Add(this);
        }

        void OnDestroy()
        {
            LocalizationManager.Sources.Remove(this);
        }

        public bool ContainsTerm(string term)
        {
            return GetTermData(term) != null;
        }

        public string GetTermTranslation(string term)
        {
            return Translate(term, LocalizationManager.CurrentLanguage) ?? string.Empty;
        }

        TermData GetTermData(string term)
        {
            foreach (var t in mTerms)
                if (t != null && t.Term == term) return t;
            return null;
        }

        int GetLanguageIndex(string language)
        {
            for (int i = 0; i < mLanguages.Count; i++)
                if (mLanguages[i] != null && (mLanguages[i].Name == language || mLanguages[i].Code == language)) return i;
            return -1;
        }

        /// <summary>The translation, or null when the term or the language is missing here.</summary>
        internal string Translate(string term, string language)
        {
            TermData data = GetTermData(term);
            int index = GetLanguageIndex(language);
            if (data == null || index < 0 || data.Languages == null || index >= data.Languages.Length) return null;
            return data.Languages[index];
        }
    }

    public static class LocalizationManager
    {
        public static List<LanguageSource> Sources = new List<LanguageSource>();

        public static string CurrentLanguage { get; set; } = string.Empty;

        public static string GetTermTranslation(string term)
        {
            return GetTermTranslationForItem(term, CurrentLanguage);
        }

        public static string GetTermTranslationForItem(string term, string language)
        {
            foreach (var source in Sources)
            {
                if (source == null) continue;
                string text = source.Translate(term, language);
                if (text != null) return text;
            }
            return string.Empty;
        }

        internal static bool HasTerm(string term)
        {
            foreach (var source in Sources)
                if (source != null && source.ContainsTerm(term)) return true;
            return false;
        }
    }

    public class Localize : MonoBehaviour
    {
        public string mTerm;
        public string mTermSecondary;

        public void SetTerm(string primary, string secondary)
        {
            if (primary != null) mTerm = primary;
            if (secondary != null) mTermSecondary = secondary;
            if (!LocalizationManager.HasTerm(mTerm)) return;
            Text text = GetComponent<Text>();
            if (text != null) text.text = LocalizationManager.GetTermTranslation(mTerm);
        }
    }

    public class SetLanguage : MonoBehaviour
    {
        public string _Language;

        public void ApplyLanguage()
        {
            if (!string.IsNullOrEmpty(_Language)) LocalizationManager.CurrentLanguage = _Language;
        }
    }
}
