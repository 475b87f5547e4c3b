/*
 * Builds one HTTP request from collected headers, query pairs and body entries, sends it through
 * WebRequest, and reports the response asynchronously through a callback. Callers add data with
 * the Add methods, then call MakeWebRequest, which creates the request for UriWithQuery and, for
 * POST, serializes the body in the chosen BodyFormat and writes it to the request stream;
 * AsynGetResponse then waits for the response. The username and token given to the constructor are
 * merged into every body format as "username" and "accesstoken" when non-empty. Abort releases
 * both the request and any response.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using LitJson;

/// <summary>
/// Web请求
/// </summary>
//唯一Guid,Authorization,User Agent,Username,AccessToken,Body(Json/FormData/File)
public class NeoHTTPRequest
{

    /// <summary>
    /// Applied to WebRequest.Timeout on both the POST and GET paths; 10000 ms is ten seconds.
    /// </summary>
    public const int TimeOut = 10000;//请求等待超时时间（以毫秒为单位）

    /// <summary>
    /// Sent as "accesstoken" only when non-empty; the one-argument constructor sets it to an empty
    /// string, so it is then skipped.
    /// </summary>
    private readonly string _token;
    /// <summary>
    /// Sent as "username" under the same non-empty rule as _token.
    /// </summary>
    private readonly string _username;//用户名 or 家长密码，可以为空
    /// <summary>
    /// Filled by the Add methods with Dictionary.Add, which throws on a duplicate key, so each key
    /// can be added once; the key "0" is used by AddJsonBody for a raw JSON string.
    /// </summary>
    private readonly Dictionary<string, object> Bodys;
    private readonly Dictionary<string, string> Headers;
    /// <summary>
    /// Joined by ParseQueryString into UriWithQuery for both GET and POST.
    /// </summary>
    private readonly Dictionary<string, string> Querys;
    /// <summary>
    /// Shared defaults for both public constructors: JSON body, POST, UTF-8, and a new Guid for
    /// each instance, which also goes into the multipart boundary.
    /// </summary>
    private NeoHTTPRequest()
    {
        Headers = new Dictionary<string, string>();
        Querys = new Dictionary<string, string>();
        Bodys = new Dictionary<string, object>();

        BodyFormat = BODYFORMAT.Json;
        Method = METHOD.POST;
        ContentEncoding = Encoding.UTF8;
        Guid = System.Guid.NewGuid().ToString();
    }
    public NeoHTTPRequest(string uri)
        : this()
    {

        // new Uri throws on a malformed or relative string, so a bad address fails at
        // construction.
        Uri = new Uri(uri);
        _username = string.Empty;
        _token = string.Empty;
    }
    public NeoHTTPRequest(string uri, string username, string token)
        : this()
    {
        Uri = new Uri(uri);
        _username = username;
        _token = token;
    }

    /// <summary>
    /// Http请求的全局唯一ID，GUID
    /// </summary>
    public string Guid
    {
        get;
        private set;
    }//Http请求标识

    /// <summary>
    /// Http请求编码
    /// </summary>
    public Encoding ContentEncoding
    {
        get;
        set;
    }//一般为UTF-8

    /// <summary>
    /// Http请求数据 编码格式
    ///     1. json 以 Body(Json) 为数据载体

    ///     2. formed 以 Body(FormData) 为数据载体

    ///     3. multipartformdata 以文件流为数据载体
    /// </summary>
    public BODYFORMAT BodyFormat { get; set; }//默认为JSON

    public METHOD Method { get; set; }//请求方法

    public Uri Uri { get; private set; }//请求Host/Path，域名以外的部分

    /// <summary>
    /// Set by MakeWebRequest and cleared by Abort; AsynGetResponse does nothing while it is null.
    /// </summary>
    public WebRequest GeneratedRequest { get; private set; }

    public WebResponse GeneratedResponse { get; private set; }
    /// <summary>
    /// GET方法比较特殊，参数需要编码进URI中
    /// </summary>
    public string UriWithQuery
    {
        get { return Uri + "?" + NeoHTTPUtils.ParseQueryString(Querys); }
    }

    /// <summary>
    /// 添加内容
    /// </summary>
    /// <param name="key"></param>
    /// <param name="target"></param>
    public void AddBodys(string key, object target)
    {
        // The value is written according to the format: JsonMapper for Json, ToString after URI
        // encoding for Formed, and for Multipart a file part if it is a FileParameter or its
        // ToString text otherwise.
        Bodys.Add(key, target);
    }
    /// <summary>
    /// 添加Json数据
    /// </summary>
    /// <param name="jsonBody"></param>
    public void AddJsonBody(string jsonBody)
    {
        // In Json format the presence of key "0" makes GetJsonData parse this string, set the
        // credentials on its root, and send only that document, leaving any other body entries
        // out.
        Bodys.Add("0", jsonBody);
    }
    /// <summary>
    /// 添加FormPost形式的文件，数据被编码至Body(FormData)的Key-value对，注意和AddMultiFileBody的区别
    /// </summary>
    /// <param name="key"></param>
    /// <param name="filePath"></param>
    public void AddFileBody(string key, string filePath)
    {
        // FileParameter reads the file bytes at this point; no content type is set, so the
        // multipart writer labels the part application/octet-stream.
        Bodys.Add(key, new FileParameter(filePath));
    }
    /// <summary>
    /// 添加FormPost形式的文件，数据被编码至Body(FormData)的Key-value对
    /// </summary>
    /// <param name="key"></param>
    /// <param name="filePath"></param>
    public void AddJpegFileBody(string key, string filePath)
    {
        // Same as AddFileBody, but the part is labelled image/jpeg; the PNG, PDF and GIF variants
        // below differ only in that type.
        Bodys.Add(key, new FileParameter(filePath, "image/jpeg"));
    }
    /// <summary>
    /// 添加FormPost形式的文件，数据被编码至Body(FormData)的Key-value对
    /// </summary>
    /// <param name="key"></param>
    /// <param name="filePath"></param>
    public void AddPngFileBody(string key, string filePath)
    {
        Bodys.Add(key, new FileParameter(filePath, "image/png"));
    }
    /// <summary>
    /// 添加FormPost形式的文件，数据被编码至Body(FormData)的Key-value对
    /// </summary>
    /// <param name="key"></param>
    /// <param name="filePath"></param>
    public void AddPdfFileBody(string key, string filePath)
    {
        Bodys.Add(key, new FileParameter(filePath, "application/pdf"));
    }
    /// <summary>
    /// 添加FormPost形式的文件，数据被编码至Body(FormData)的Key-value对
    /// </summary>
    /// <param name="key"></param>
    /// <param name="filePath"></param>
    public void AddGifFileBody(string key, string filePath)
    {
        Bodys.Add(key, new FileParameter(filePath, "image/gif"));
    }
    /// <summary>
    /// 自定义Header
    /// </summary>
    /// <param name="key"></param>
    /// <param name="target"></param>
    public void AddHeader(string key, string target)
    {
        // Copied onto the request inside GetRequestContent for POST, or directly in MakeWebRequest
        // for GET.
        Headers.Add(key, target);
    }
    /// <summary>
    /// 自定义Query
    /// </summary>
    /// <param name="key"></param>
    /// <param name="target"></param>
    public void AddQuery(string key, string target)
    {

        Querys.Add(key, target);
    }
    /// <summary>
    /// 已下载数据的SIZE
    /// </summary>
    public int LocalSize { get; private set; }
    /// <summary>
    /// 数据的总SIZE
    /// </summary>
    public int TotalLocalSize { get; private set; }
    /// <summary>
    /// 累加已下载的数据
    /// </summary>
    /// <param name="step"></param>
    public void IncreaseLocalSize(int step)
    {
        // Only adds up; nothing here resets it or limits it to TotalLocalSize.
        LocalSize += step;
    }
    /// <summary>
    /// 设置总下载数据
    /// </summary>
    /// <param name="size"></param>
    public void SetTotalLocalSize(int size)
    {
        TotalLocalSize = size;
    }
    /// <summary>
    /// 构建Http请求正文数据
    /// </summary>
    /// <returns></returns>
    private byte[] GetRequestContent()
    {

        // Requires GeneratedRequest, so it may run only after MakeWebRequest has created the
        // request.
        GeneratedRequest.Method = Method.ToString();
        GeneratedRequest.Timeout = TimeOut;//设置超时时间
        //填充头部信息

        foreach (var h in Headers)
        {
            GeneratedRequest.Headers.Add(h.Key, h.Value);
        }
        byte[] data;
        // Each branch sets ContentType and ContentLength to match the bytes returned, and
        // MakeWebRequest then writes exactly those bytes to the stream.
        switch (BodyFormat)
        {
            case BODYFORMAT.Json:
                data = GetJsonData();
                GeneratedRequest.ContentType = "application/json";
                GeneratedRequest.ContentLength = data.Length;
                break;
            case BODYFORMAT.Formed:
                data = GetXFormData();
                GeneratedRequest.ContentType = "application/x-www-form-urlencoded";
                GeneratedRequest.ContentLength = data.Length;
                break;
            case BODYFORMAT.Multipart:
                // The boundary comes back from the multipart builder, so the header and the body
                // use the same string.
                string boundary;
                data = GetMultipartFormData(out boundary);
                GeneratedRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                GeneratedRequest.ContentLength = data.Length;
                break;
            default:
                return null;
        }
        return data;
    }
    private byte[] GetJsonData()
    {
        string jsonStr;
        // Raw JSON from AddJsonBody is parsed, gets the credentials on its root, and is serialized
        // again; e.g. {"a":1} with both set gains "username" and "accesstoken" members.
        if (Bodys.ContainsKey("0"))
        {
            jsonStr = (string)Bodys["0"];
            JsonData rootData = JsonMapper.ToObject(jsonStr);
            if (!string.IsNullOrEmpty(_username))
            {
                rootData["username"] = _username;
            }
            if (!string.IsNullOrEmpty(_token))
            {
                rootData["accesstoken"] = _token;
            }
            jsonStr = JsonMapper.ToJson(rootData);
        }
        else
        {
            // Credentials are put in first and body entries are then copied with the indexer, so a
            // body entry named "username" or "accesstoken" replaces them.
            Dictionary<string, object> jsonBody = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(_username))
            {
                jsonBody["username"] = _username;
            }
            if (!string.IsNullOrEmpty(_token))
            {
                jsonBody["accesstoken"] = _token;
            }
            foreach (var data in Bodys)
            {
                jsonBody[data.Key] = data.Value;
            }
            jsonStr = JsonMapper.ToJson(jsonBody);
        }
        return ContentEncoding.GetBytes(jsonStr);
    }
    /// <summary>
    /// Joins key=value pairs with "&amp;", URI-encoding only the values and writing keys as they
    /// are; e.g. username "a b" and id 3 give "username=a%20b&amp;id=3".
    /// </summary>
    private byte[] GetXFormData()
    {
        string body = null;
        bool start = true;
        Dictionary<string, object> formData = new Dictionary<string, object>();

        if (!string.IsNullOrEmpty(_username))
        {
            formData["username"] = _username;
        }
        if (!string.IsNullOrEmpty(_token))
        {
            formData["accesstoken"] = _token;
        }

        foreach (var data in Bodys)
        {
            formData[data.Key] = data.Value;
        }
        foreach (var data in formData)
        {
            // UriEncode is called with its default, which leaves "/" unescaped in values.
            string front = string.Concat(data.Key, "=", NeoHTTPUtils.UriEncode(data.Value.ToString()));
            if (start)
            {
                start = false;
                body = front;
            }
            else
            {
                body = body + "&" + front;
            }
        }
        return ContentEncoding.GetBytes(body);
    }
    private byte[] GetMultipartFormData(out string boundary)
    {
        // The boundary carries this request's Guid string, so it differs between instances and
        // repeats if the same instance builds its body again.
        boundary = string.Format("----------NeoHTTP:{0:N}", Guid);
        Dictionary<string, object> formData = new Dictionary<string, object>();

        if (!string.IsNullOrEmpty(_username))
        {
            formData["username"] = _username;
        }
        if (!string.IsNullOrEmpty(_token))
        {
            formData["accesstoken"] = _token;
        }

        foreach (var data in Bodys)
        {
            formData[data.Key] = data.Value;
        }
        // Each part opens with "--" plus the boundary, and the closing "--boundary--" line ends
        // the body.
        using (Stream mem = new MemoryStream())
        {

            bool start = false;//开始标记
            foreach (KeyValuePair<string, object> formItem in formData)
            {

                if (start)
                {
                    // Written before every part but the first, ending the previous part's content
                    // ahead of the next delimiter.
                    mem.Write(ContentEncoding.GetBytes("\r\n"), 0, ContentEncoding.GetByteCount("\r\n"));
                }
                start = true;

                if (formItem.Value is FileParameter)
                {
                    FileParameter fileToUpload = (FileParameter)formItem.Value;
                    // The filename falls back to the form key and the content type to
                    // application/octet-stream when FileParameter leaves them null.
                    string head = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\";\r\nContent-Type: {3}\r\n\r\n",
                        boundary,
                        formItem.Key,
                        fileToUpload.FileName ?? formItem.Key,
                        fileToUpload.ContentType ?? "application/octet-stream");
                    mem.Write(ContentEncoding.GetBytes(head), 0, ContentEncoding.GetByteCount(head));
                    mem.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                }
                else
                {
                    // Non-file values go through string.Format, so their ToString text is what is
                    // sent.
                    string head = string.Format(
                        "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                        boundary,
                        formItem.Key,
                        formItem.Value);
                    mem.Write(ContentEncoding.GetBytes(head), 0, ContentEncoding.GetByteCount(head));
                }
            }
            string tail = "\r\n--" + boundary + "--\r\n";
            mem.Write(ContentEncoding.GetBytes(tail), 0, ContentEncoding.GetByteCount(tail));

            // Rewinds the stream so its whole content can be copied into an array of exactly its
            // length.
            mem.Position = 0;
            byte[] formData_byte = new byte[mem.Length];
            mem.Read(formData_byte, 0, formData_byte.Length);
            mem.Close();
            return formData_byte;
        }
    }
    public void MakeWebRequest()
    {
        // These ServicePointManager settings are process-wide, so they apply to every later
        // request in the app and not only to this one; the callback accepts a certificate only
        // when no SSL policy errors are reported.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        };

        // Query pairs go into the URL whatever the method.
        GeneratedRequest = WebRequest.Create(UriWithQuery);
        GeneratedRequest.Method = Method.ToString();

        // Only POST writes a body; GetRequestContent also sets the timeout and headers, so the GET
        // branch applies those itself.
        if (Method == METHOD.POST)
        {
            // The content and its headers must be set before GetRequestStream, because
            // ContentType, ContentLength and headers cannot be changed once the request stream is
            // opened.
            byte[] datas = GetRequestContent();
            using (Stream newStream = GeneratedRequest.GetRequestStream())
            {
                newStream.Write(datas, 0, datas.Length);
                newStream.Close();
            }
        }
        else
        {
            GeneratedRequest.Timeout = TimeOut;//设置超时时间
            foreach (var h in Headers)
            {
                GeneratedRequest.Headers.Add(h.Key, h.Value);
            }
        }
    }

    /// <summary>
    /// 异步获取响应
    /// </summary>
    /// <param name="endDelegate"></param>
    public void AsynGetResponse(BoolStringDelegate endDelegate)
    {
        // Returns without calling endDelegate when MakeWebRequest has not run or Abort has cleared
        // the request.
        if (GeneratedRequest == null)
        {
            return;
        }
        // Stored before BeginGetResponse so it is in place when the callback fires.
        _asynGetResponseDelegate = endDelegate;
        GeneratedRequest.BeginGetResponse(BeginGetResponseCallback, this);
    }
    /// <summary>
    /// 异步获取响应
    /// </summary>

    /// <param name="asyncResult"></param>
    private BoolStringDelegate _asynGetResponseDelegate;
    /// <summary>
    /// On success stores the response and reports (true, null), leaving the caller to read
    /// GeneratedResponse; any exception from EndGetResponse, such as a timeout or an HTTP error
    /// status, aborts the request and reports (false, exception text).
    /// </summary>
    private void BeginGetResponseCallback(IAsyncResult asyncResult)
    {

        try
        {
            GeneratedResponse = GeneratedRequest.EndGetResponse(asyncResult);
        }
        catch (Exception ex)
        {
            Abort();
            if (_asynGetResponseDelegate != null)
            {
                _asynGetResponseDelegate(false, ex.ToString());
            }
            return;
        }
        if (_asynGetResponseDelegate != null)
        {
            _asynGetResponseDelegate(true, null);
        }
    }
    /// <summary>
    /// 停止Http请求
    /// </summary>

    public void Abort()
    {
        // Does nothing once GeneratedRequest is null, so a second call has no effect; the response
        // is closed only if one was received.
        if (GeneratedRequest != null)
        {
            GeneratedRequest.Abort();
            GeneratedRequest = null;
            if (GeneratedResponse != null)
            {
                GeneratedResponse.Close();
            }
            GeneratedResponse = null;
        }
    }

    /// <summary>
    /// 删除临时文件的验证数据类
    /// </summary>
    public class ValidateInfo
    {
        public string Hash;
        public int Length;
        public ValidateInfo(int length, string hash)
        {
            Length = length;
            Hash = hash;
        }
    }
    /// <summary>
    /// 表单文件类型
    /// </summary>
    public class FileParameter
    {
        /// <summary>
        /// An empty path leaves every property null; a path to a file that does not exist sets
        /// FileName but leaves File null.
        /// </summary>
        public FileParameter(string localPath)
        {
            if (string.IsNullOrEmpty(localPath))
            {
                return;
            }
            // Keeps only the last path segment, e.g. "/tmp/a.png" gives "a.png".
            FileName = Path.GetFileName(localPath);
            if (System.IO.File.Exists(localPath))
            {
                File = System.IO.File.ReadAllBytes(localPath);
            }
        }

        public FileParameter(string localPath, string contenttype)
            : this(localPath)
        {
            ContentType = contenttype;
        }

        /// <summary>
        /// The byte-array constructors take data already in memory; a null filename or content type
        /// is later replaced by the form key and application/octet-stream.
        /// </summary>
        public FileParameter(byte[] file)
            : this(file, null)
        {

        }

        public FileParameter(byte[] file, string filename)
            : this(file, filename, null)
        {

        }

        public FileParameter(byte[] file, string filename, string contenttype)
        {
            File = file;
            FileName = filename;
            ContentType = contenttype;
        }
        public byte[] File { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
    }
    /// <summary>
    /// 请求的BODY格式
    /// </summary>
    public enum BODYFORMAT
    {
        Json,//以Json为数据载体
        Formed,//以FormData为数据载体
        Multipart//以文件流为数据载体
    }
    /// <summary>
    /// HttpRequest方式
    /// </summary>
    public enum METHOD
    {
        /// <summary>
        /// ToString of these values, "POST" or "GET", is used directly as the HTTP method string.
        /// </summary>
        POST,GET
    }
}
