// Stand-in for Easy Save 2 (ES2): Save<T> writes the value as UTF-8 text to the file at the given path
// (a relative path is under Application.persistentDataPath), replacing the file; Load<T> reads the file
// back and converts the text to T (a missing file throws FileNotFoundException). ES2Settings is a plain
// settings object; nothing in it changes how the file is written.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class ES2Settings
{
}

public static class ES2
{
    public static void Save<T>(T data, string path, ES2Settings settings = null)
    {
        string file = FilePath(path);
        string dir = Path.GetDirectoryName(file);
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        File.WriteAllText(file, Convert.ToString(data, CultureInfo.InvariantCulture) ?? "", new UTF8Encoding(false));
    }

    public static T Load<T>(string path, ES2Settings settings = null)
    {
        string text = File.ReadAllText(FilePath(path), Encoding.UTF8);
        if (typeof(T) == typeof(string)) return (T)(object)text;
        return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
    }

    static string FilePath(string path)
    {
        return Path.IsPathRooted(path) ? path : Path.Combine(Application.persistentDataPath, path);
    }
}
