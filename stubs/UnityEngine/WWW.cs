// Stand-in for UnityEngine.WWW and WWWForm: real HTTP with HttpClient on a background task (GET, or POST with the
// form's fields / raw bytes and headers). file:// URLs and plain file paths read the file. A coroutine that yields a
// WWW waits until isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        volatile float progressField;
        byte[] data;
        string errorField;
        AssetBundle bundle;
        Dictionary<string, string> headers = new Dictionary<string, string>();

        readonly string url;
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : progressField; } }
        public string error { get { return done ? errorField : null; } }
        public byte[] bytes { get { return done ? data ?? new byte[0] : new byte[0]; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public Dictionary<string, string> responseHeaders { get { return done ? headers : new Dictionary<string, string>(); } }
        public override bool keepWaiting { get { return !done; } }

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            Task.Run(() => Fetch(url, postData, headers));
        }

        async Task Fetch(string url, byte[] postData, Dictionary<string, string> reqHeaders)
        {
            try
            {
                string file = FilePath(url);
                if (file != null)
                {
                    if (File.Exists(file)) data = File.ReadAllBytes(file);
                    else errorField = "Couldn't open file " + file;
                    return;
                }
                var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (reqHeaders != null)
                    foreach (var kv in reqHeaders)
                        if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(kv.Key);
                            req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                        }
                if (req.Content != null && req.Content.Headers.ContentType == null)
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                using (HttpResponseMessage resp = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
                    var h = new Dictionary<string, string>();
                    h["STATUS"] = "HTTP/" + resp.Version + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    foreach (var kv in resp.Headers.Concat(resp.Content.Headers)) h[kv.Key.ToUpperInvariant()] = string.Join(", ", kv.Value);
                    long total = resp.Content.Headers.ContentLength ?? -1;
                    var ms = new MemoryStream();
                    using (Stream s = await resp.Content.ReadAsStreamAsync(cancel.Token))
                    {
                        var buf = new byte[16384];
                        int n;
                        while ((n = await s.ReadAsync(buf, 0, buf.Length, cancel.Token)) > 0)
                        {
                            ms.Write(buf, 0, n);
                            if (total > 0) progressField = Math.Min(0.99f, (float)ms.Length / total);
                        }
                    }
                    data = ms.ToArray();
                    headers = h;
                    if (!resp.IsSuccessStatusCode) errorField = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                errorField = e.Message;
            }
            finally
            {
                done = true;
            }
        }

        static string FilePath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) return Uri.UnescapeDataString(url.Substring(7));
            if (url.StartsWith("jar:file://", StringComparison.OrdinalIgnoreCase)) return Uri.UnescapeDataString(url.Substring(11).Replace("!/", "/"));
            if (Path.IsPathRooted(url) && !url.Contains("://")) return url;
            return null;
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && done && errorField == null)
                {
                    bundle = AssetBundle.LoadFromMemory(bytes);
                    if (bundle != null) bundle.name = Path.GetFileName(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url);
                }
                return bundle;
            }
        }
        public void Dispose() { if (!done) cancel.Cancel(); }

        public static string EscapeURL(string s)
        {
            if (s == null) return null;
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*') sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(((int)b).ToString("x2"));
            }
            return sb.ToString();
        }
        public static string UnEscapeURL(string s)
        {
            Encoding e = Encoding.UTF8;
            if (s == null) return null;
            var bytes = new List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '+') bytes.Add((byte)' ');
                else if (s[i] == '%' && i + 2 < s.Length) { bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.AddRange(e.GetBytes(s[i].ToString()));
            }
            return e.GetString(bytes.ToArray());
        }
    }

    public class WWWForm
    {
        readonly StringBuilder fields = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            fields.Append(fields.Length > 0 ? "&" : "").Append(WWW.EscapeURL(fieldName)).Append('=').Append(WWW.EscapeURL(value ?? ""));
        }
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
        public byte[] data { get { return Encoding.UTF8.GetBytes(fields.ToString()); } }
    }
}
