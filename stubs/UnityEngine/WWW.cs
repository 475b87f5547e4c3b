// Stand-in for UnityEngine.WWW and WWWForm: real HTTP with HttpClient on a background task (GET, or POST of the
// form's fields). file:// URLs and plain file paths read the file. A coroutine that yields a WWW waits until isDone.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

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
        public override bool keepWaiting { get { return !done; } }

        public WWW(string url) : this(url, (byte[])null) { }
        public WWW(string url, WWWForm form) : this(url, form.data) { }
        WWW(string url, byte[] postData)
        {
            this.url = url;
            Task.Run(() => Fetch(url, postData));
        }

        async Task Fetch(string url, byte[] postData)
        {
            try
            {
                string file = FilePath(url);
                if (file != null)
                {
                    if (File.Exists(file)) data = File.ReadAllBytes(file);
                    else errorField = "no file at " + file;
                    return;
                }
                var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                using (HttpResponseMessage resp = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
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
                    if (bundle != null) bundle.name = Path.GetFileName(Uri.TryCreate(url, UriKind.Absolute, out Uri u) ? u.AbsolutePath : url);
                }
                return bundle;
            }
        }
        public void Dispose() { if (!done) cancel.Cancel(); }

        public static string EscapeURL(string s) { return HttpUtility.UrlEncode(s); }
    }

    public class WWWForm
    {
        readonly StringBuilder fields = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            fields.Append(fields.Length > 0 ? "&" : "").Append(WWW.EscapeURL(fieldName)).Append('=').Append(WWW.EscapeURL(value ?? ""));
        }
        public byte[] data { get { return Encoding.UTF8.GetBytes(fields.ToString()); } }
    }
}
