// Stand-in for UnityEngine.PlayerPrefs: key/value settings kept in <data folder>/playerprefs.txt, one
// "type<TAB>key<TAB>value" line each (tabs, newlines and backslashes escaped); written on each Set, Save and quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Load(string path)
        {
            lock (gate)
            {
                file = path;
                values.Clear();
                if (!File.Exists(path)) return;
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Unescape(p[1]), v = Unescape(p[2]);
                    if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                    else values[key] = v;
                }
            }
        }

        public static void Save()
        {
            lock (gate)
            {
                if (file == null) return;
                var sb = new StringBuilder();
                foreach (var kv in values)
                {
                    // Values are typed only as int or string here; Unity also stores floats.
                    string t = kv.Value is int ? "i" : "s";
                    string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                    sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
                }
                File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The file is rewritten on every Set, unlike Unity, which keeps changes in memory until
        /// Save or quit.
        /// </summary>
        static void Set(string key, object value) { lock (gate) values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue)
        {
            lock (gate) return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static string GetString(string key) { return Get(key, ""); }
        public static bool HasKey(string key) { lock (gate) return values.ContainsKey(key); }
    }
}
