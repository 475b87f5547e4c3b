// Stand-in for CodeTitans JSON (CodeTitans.JSon): JSonReader.Read parses a JSON text into plain objects:
// an object is an IDictionary with string keys (in the text's order; a repeated key keeps the last value),
// an array is an object[] (a System.Array), and values are string, int (or long when it does not fit),
// double (fraction or exponent), bool or null. Malformed text throws FormatException.
// Plus the JSonSerializable / JSonMember markers that the data classes carry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CodeTitans.JSon
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class JSonSerializableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class JSonMemberAttribute : Attribute
    {
    }

    public class JSonReader
    {
        string text;
        int pos;

        public object Read(string data)
        {
            if (data == null) throw new ArgumentNullException("data");
            text = data;
            pos = 0;
            object value = ReadValue();
            SkipSpace();
            if (pos < text.Length) throw Error("unexpected text after the value");
            return value;
        }

        object ReadValue()
        {
            SkipSpace();
            if (pos >= text.Length) throw Error("unexpected end");
            char c = text[pos];
            if (c == '{') return ReadObject();
            if (c == '[') return ReadArray();
            if (c == '"') return ReadString();
            if (c == '-' || (c >= '0' && c <= '9')) return ReadNumber();
            if (Word("true")) return true;
            if (Word("false")) return false;
            if (Word("null")) return null;
            throw Error("unexpected '" + c + "'");
        }

        object ReadObject()
        {
            var dict = new Dictionary<string, object>();
            pos++;
            SkipSpace();
            if (Peek() == '}') { pos++; return dict; }
            while (true)
            {
                SkipSpace();
                if (Peek() != '"') throw Error("a key string expected");
                string key = ReadString();
                SkipSpace();
                Expect(':');
                dict[key] = ReadValue();
                SkipSpace();
                if (Peek() == ',') { pos++; continue; }
                Expect('}');
                return dict;
            }
        }

        object ReadArray()
        {
            var list = new List<object>();
            pos++;
            SkipSpace();
            if (Peek() == ']') { pos++; return list.ToArray(); }
            while (true)
            {
                list.Add(ReadValue());
                SkipSpace();
                if (Peek() == ',') { pos++; continue; }
                Expect(']');
                return list.ToArray();
            }
        }

        string ReadString()
        {
            var sb = new StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length) throw Error("unterminated string");
                char c = text[pos++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                if (pos >= text.Length) throw Error("unterminated string");
                char e = text[pos++];
                switch (e)
                {
                    case '"': sb.Append('"'); break;
                    case '\\': sb.Append('\\'); break;
                    case '/': sb.Append('/'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        int code;
                        if (pos + 4 > text.Length || !int.TryParse(text.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                            throw Error("bad \\u escape");
                        sb.Append((char)code);
                        pos += 4;
                        break;
                    default: throw Error("bad escape '\\" + e + "'");
                }
            }
        }

        object ReadNumber()
        {
            int start = pos;
            bool real = false;
            if (Peek() == '-') pos++;
            while (pos < text.Length)
            {
                char c = text[pos];
                if (c >= '0' && c <= '9') pos++;
                else if (c == '.' || c == 'e' || c == 'E' || c == '+' || c == '-') { real = true; pos++; }
                else break;
            }
            string s = text.Substring(start, pos - start);
            if (!real)
            {
                int i;
                if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) return i;
                long l;
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return l;
            }
            double d;
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) throw Error("bad number '" + s + "'");
            return d;
        }

        bool Word(string word)
        {
            if (string.CompareOrdinal(text, pos, word, 0, word.Length) != 0) return false;
            pos += word.Length;
            return true;
        }

        void SkipSpace()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        char Peek()
        {
            return pos < text.Length ? text[pos] : '\0';
        }

        void Expect(char c)
        {
            if (Peek() != c) throw Error("'" + c + "' expected");
            pos++;
        }

        FormatException Error(string what)
        {
            return new FormatException("JSON: " + what + " at " + pos);
        }
    }
}
