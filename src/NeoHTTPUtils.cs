using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class NeoHTTPUtils
{
    /// <summary>
    /// Convert a Stream to a string using the given Encoding.
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="enc"></param>
    /// <returns></returns>
    public static string StreamToString(Stream ss, Encoding enc)
    {
        // The stream is closed afterwards, both by disposing the reader and explicitly, so callers
        // cannot reuse it.
        string resultString;
        using (StreamReader sr = new StreamReader(ss, enc))
        {
            resultString = sr.ReadToEnd();
        }
        ss.Close();
        return resultString;
    }
    /// <summary>
    /// Encodes an array of bytes into its equivalent Base64 encoded string representation.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string BytesToString(byte[] data)
    {
        // Null gives an empty string rather than Base64 output.
        return data != null ? Convert.ToBase64String(data) : string.Empty;
    }

    /// <summary>
    /// Parse query string.
    /// </summary>
    /// <param name="querys"></param>
    /// <returns></returns>
    public static string ParseQueryString(Dictionary<string, string> querys)
    {
        // Neither keys nor values are encoded, and an empty dictionary gives an empty string.
        // Example: a=1 and b=2 give "a=1&b=2".
        if (querys.Count == 0)
        {
            return string.Empty;
        }
        string query = null;
        bool begin = true;
        foreach (var data in querys)
        {
            string front = data.Key + "=" + data.Value;
            if (begin)
            {
                begin = false;
                query = front;
            }
            else
            {
                query = query + "&" + front;
            }

        }
        return query;
    }
    /// <summary>
    /// Uri Encode
    /// </summary>
    /// <param name="input"></param>
    /// <param name="encodeSlash"></param>
    /// <returns></returns>
    public static string UriEncode(string input, bool encodeSlash = false)
    {
        StringBuilder stringBuilder = new StringBuilder();

        var unreservedChars = new HashSet<char>(@"-_.~0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ");

        // Works on each UTF-8 byte, so a non-ASCII character becomes several escapes: "a é" gives
        // "a%20%C3%A9". A space becomes %20, never "+".
        foreach (byte symbol in Encoding.UTF8.GetBytes(input))
        {
            if (unreservedChars.Contains((char)symbol))
            {
                stringBuilder.Append((char)symbol);
            }
            else if (symbol == 0x2f)
            {
                // "/" passes through unchanged unless encodeSlash is set.
                if (encodeSlash)
                    stringBuilder.Append("%2F");
                else
                    stringBuilder.Append((char)symbol);
            }
            else
            {
                stringBuilder.Append('%').Append(symbol.ToString("X2"));
            }
        }
        return stringBuilder.ToString();
    }
}
