// Stands in for the game's servers: the login gate (get_ipinfo.do), and the update CDNs that serve the
// version table (version_pocketvehicle2.json), the base package and the projects' packages. Plain http
// on 127.0.0.1. The packages are built at Start from a content folder:
//   content/base/          the files the app finds under <data>/zhaozhao/ (ui/..., font/..., rawpng/...)
//   content/<project>/<sub>/   one book of a project, laid out as under <data>/<project>/ (a .pdf there is the
//                          book's PDF, named in PDFName); "common" is the project's common sub (may be absent)
//   content/<project>/data/    the named entries of the project's data.bytes (at least one)
// Beside them it answers as the account service (AccountService.cs) and the licence server (LicenceServer.cs).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Assets.Scripts.Common.Manager.Asset;

namespace Server
{
    /// <summary>
    /// The stand-in server. Set the fields, then Start; Stop (or Dispose) ends it. Start may be
    /// called again after Stop, e.g. with a raised Code and changed content.
    /// </summary>
    public class StandInServer : IDisposable
    {
        public const string IPInfoName = "get_ipinfo.do";
        public const string VersionName = "version_pocketvehicle2.json";

        /// <summary>
        /// get_ipinfo.do's Flag. "cn": the app counts as in the mainland, its packages come from
        /// Info.download_baseurl (.../updatecdn/...); anything else: from download_baseurl_aws
        /// (.../updatecloudfront/...). On the app's first start it also picks the "cn" or "en" folder.
        /// </summary>
        public string Flag = "cn";

        /// <summary>
        /// The version code of the base package and of every sub. Raising it announces an update:
        /// the app fetches the base again and then, per sub, only the packages whose length or CRC
        /// changed (unchanged content gives byte-identical packages).
        /// </summary>
        public int Code = 1;

        /// <summary>
        /// The table's MiniAppBundleCode. Above the app's StaticConst.BundleCode (2) the app asks the
        /// user to update the app.
        /// </summary>
        public int AppCode = 2;

        /// <summary>
        /// Served names (see Packages) answered with 404 instead, e.g. to make a download fail.
        /// </summary>
        public readonly HashSet<string> Withheld = new HashSet<string>();

        /// <summary>
        /// One line per request: "GET /path 200".
        /// </summary>
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

        /// <summary>
        /// The account service, at the version table's user_change_url and LoginCtroller's login.do.
        /// </summary>
        public readonly AccountService Account = new AccountService();

        private HttpListener _listener;
        private Dictionary<string, byte[]> _packages;
        private byte[] _versionJson;
        private byte[] _ipInfoJson;

        public int Port { get; private set; }

        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        /// <summary>
        /// Served names (e.g. "base_1_532_0A1B2C3D.nz", "pocketvehicle/021611_1/lua.nz") and their
        /// bytes; each is served at every path that ends in "/" + name.
        /// </summary>
        public IReadOnlyDictionary<string, byte[]> Packages
        {
            get { return _packages; }
        }

        /// <summary>
        /// port 0 takes a free port. contentDir null: the "content" folder beside the program.
        /// </summary>
        public void Start(int port, string contentDir = null)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            Build(contentDir ?? Path.Combine(AppContext.BaseDirectory, "content"));
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            HttpListener listener = _listener;
            Task.Run(() => Loop(listener));
        }

        public void Stop()
        {
            if (_listener == null)
            {
                return;
            }
            _listener.Close();
            _listener = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private async Task Loop(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            int status = 200;
            string type = "application/octet-stream";
            byte[] body;
            string answer;
            if (path.EndsWith("/" + IPInfoName))
            {
                body = _ipInfoJson;
                type = "application/json; charset=utf-8";
            }
            else if (path.EndsWith("/" + VersionName))
            {
                body = _versionJson;
                type = "application/json; charset=utf-8";
            }
            else if ((answer = Account.Answer(context.Request) ?? LicenceServer.Answer(path)) != null)
            {
                body = Encoding.UTF8.GetBytes(answer);
                type = "application/json; charset=utf-8";
            }
            else
            {
                body = _packages.Where(p => path.EndsWith("/" + p.Key) && !Withheld.Contains(p.Key)).Select(p => p.Value).FirstOrDefault();
                if (body == null)
                {
                    status = 404;
                    body = Encoding.UTF8.GetBytes("not found: " + path);
                    type = "text/plain; charset=utf-8";
                }
            }
            string line = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + status;
            Requests.Enqueue(line);
            Console.WriteLine("[server] " + line + " (" + body.Length + " bytes)");
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("[server] " + path + ": " + e.Message);
            }
        }

        // ---- content ----

        private class Sub
        {
            public string ID;
            public string PDFName = "";
            public SortedDictionary<string, byte[]> Files = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
        }

        private class Project
        {
            public string ID;
            public List<Sub> Subs = new List<Sub>(); // books first, "common" last
            public bool IsBook;
        }

        private void Build(string contentDir)
        {
            List<Project> projects = new List<Project>();
            Project zhaozhao = new Project { ID = "zhaozhao" };
            Sub zhaozhaoSub = new Sub { ID = "zhaozhao" };
            zhaozhao.Subs.Add(zhaozhaoSub);
            zhaozhao.Subs.Add(new Sub { ID = "common", Files = PackFolder(Path.Combine(contentDir, "base")) });
            projects.Add(zhaozhao);

            foreach (string projectDir in SortedDirs(contentDir).Where(d => Path.GetFileName(d) != "base"))
            {
                Project project = new Project { ID = Path.GetFileName(projectDir), IsBook = true };
                foreach (string subDir in SortedDirs(projectDir).Where(d => Path.GetFileName(d) != "data" && Path.GetFileName(d) != "common"))
                {
                    project.Subs.Add(new Sub { ID = Path.GetFileName(subDir), Files = PackFolder(subDir), PDFName = PdfName(subDir) });
                }
                project.Subs.Add(new Sub { ID = "common", Files = PackFolder(Path.Combine(projectDir, "common")) });
                projects.Add(project);

                // The project's file lists and data.bytes reach <data>/zhaozhao/<project>/ through
                // the zhaozhao sub.
                List<KeyValuePair<string, byte[]>> meta = new List<KeyValuePair<string, byte[]>>();
                foreach (Sub sub in project.Subs)
                {
                    meta.Add(new KeyValuePair<string, byte[]>(project.ID + "/" + project.ID + "_" + sub.ID + ".bytes", FileList(project.ID, sub)));
                }
                meta.Add(new KeyValuePair<string, byte[]>(project.ID + "/data.bytes", DataBytes(Path.Combine(projectDir, "data"))));
                zhaozhaoSub.Files[project.ID + ".nz"] = Zip(meta);
            }

            // The base package unzips into <data>/zhaozhao/zhaozhao/: the zhaozhao project's lists.
            byte[] basePackage = Zip(zhaozhao.Subs.Select(s => new KeyValuePair<string, byte[]>("zhaozhao_" + s.ID + ".bytes", FileList("zhaozhao", s))).ToList());
            string baseHash = Crc(basePackage);

            Dictionary<string, byte[]> packages = new Dictionary<string, byte[]>();
            packages["base_" + Code + "_" + basePackage.Length + "_" + baseHash + ".nz"] = basePackage;
            foreach (Project project in projects)
            {
                foreach (Sub sub in project.Subs)
                {
                    foreach (KeyValuePair<string, byte[]> file in sub.Files)
                    {
                        packages[project.ID + "/" + sub.ID + "_" + Code + "/" + file.Key] = file.Value;
                    }
                }
            }
            _packages = packages;
            _ipInfoJson = Encoding.UTF8.GetBytes("{\"Flag\":\"" + Flag + "\"}");
            _versionJson = VersionTable(projects, basePackage.Length, baseHash);
        }

        private static IEnumerable<string> SortedDirs(string dir)
        {
            return Directory.Exists(dir) ? Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.Ordinal) : Enumerable.Empty<string>();
        }

        /// <summary>
        /// The book's PDF: the first .pdf file of its folder, by its name under the folder that the
        /// book's files unzip into (where PrintPDF opens it), or "" when it has none.
        /// </summary>
        private static string PdfName(string dir)
        {
            return Directory.GetFiles(dir, "*.pdf", SearchOption.AllDirectories).Select(f => RelativeName(dir, f)).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// One package per top-level entry E of dir, named E.nz: a zip holding E's files under
        /// "E/...", so it unzips into the folder that dir stands for. A missing dir gives none.
        /// </summary>
        private static SortedDictionary<string, byte[]> PackFolder(string dir)
        {
            SortedDictionary<string, byte[]> packages = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
            if (!Directory.Exists(dir))
            {
                return packages;
            }
            foreach (string entry in Directory.GetFileSystemEntries(dir))
            {
                string[] files = Directory.Exists(entry) ? Directory.GetFiles(entry, "*", SearchOption.AllDirectories) : new[] { entry };
                packages[Path.GetFileName(entry) + ".nz"] = Zip(files.Select(f => new KeyValuePair<string, byte[]>(RelativeName(dir, f), File.ReadAllBytes(f))).ToList());
            }
            return packages;
        }

        private static string RelativeName(string dir, string file)
        {
            return Path.GetRelativePath(dir, file).Replace('\\', '/');
        }

        /// <summary>
        /// Entries in name order with a fixed time, so the same files give the same bytes and CRC.
        /// </summary>
        /// <summary>
        /// CRC-32 as the real servers write it, eight upper-case hex digits (SharpZipLib's, not the app's
        /// own, so that the app's check is checked).
        /// </summary>
        private static string Crc(byte[] data)
        {
            Crc32 crc = new Crc32();
            crc.Update(data);
            return crc.Value.ToString("X8");
        }

        private static byte[] Zip(List<KeyValuePair<string, byte[]>> files)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipOutputStream zip = new ZipOutputStream(ms))
                {
                    zip.IsStreamOwner = false;
                    zip.UseZip64 = UseZip64.Off;
                    foreach (KeyValuePair<string, byte[]> file in files.OrderBy(f => f.Key, StringComparer.Ordinal))
                    {
                        ZipEntry entry = new ZipEntry(file.Key);
                        entry.DateTime = new DateTime(2016, 1, 1);
                        entry.Size = file.Value.Length;
                        zip.PutNextEntry(entry);
                        zip.Write(file.Value, 0, file.Value.Length);
                        zip.CloseEntry();
                    }
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// A sub's file list as the app reads it (VersionFileInfoBundle.LoadRaw): each package with
        /// its length and CRC, none yet downloaded.
        /// </summary>
        private static byte[] FileList(string project, Sub sub)
        {
            VersionFileInfoBundle bundle = new VersionFileInfoBundle { Project = project, Sub = sub.ID, Data = new Dictionary<string, VersionFileInfo>() };
            foreach (KeyValuePair<string, byte[]> file in sub.Files)
            {
                bundle.Data[file.Key] = new VersionFileInfo { Hash = Crc(file.Value), Length = file.Value.Length, Flag = false };
            }
            return bundle.ToBytes();
        }

        /// <summary>
        /// data.bytes as StaticBundles reads it (ExtendCSharp.FromBytes1): the names and the
        /// BZip2-packed bytes of the files in dir.
        /// </summary>
        private static byte[] DataBytes(string dir)
        {
            Info2 info = new Info2 { I1 = new List<string>(), T2 = new List<byte[]>() };
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    info.I1.Add(RelativeName(dir, file));
                    info.T2.Add(BZip(File.ReadAllBytes(file)));
                }
            }
            return info.ToBytes();
        }

        private static byte[] BZip(byte[] data)
        {
            using (MemoryStream input = new MemoryStream(data))
            using (MemoryStream output = new MemoryStream())
            {
                BZip2.Compress(input, output, false, 3);
                return output.ToArray();
            }
        }

        /// <summary>
        /// The table StaticLogicTable.DecodeString reads: numbers as JSON numbers, flags as JSON
        /// booleans, IsVisible as the strings "true"/"false", Categories as an array, Projects and
        /// Subs as objects keyed by id, every Info value a string.
        /// </summary>
        private byte[] VersionTable(List<Project> projects, int baseLength, string baseHash)
        {
            string download = BaseUrl + "/updatecdn/update/pocketvehicle";
            string downloadAws = BaseUrl + "/updatecloudfront/update/pocketvehicle";
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
                {
                    w.WriteStartObject();
                    w.WriteNumber("MiniAppBundleCode", AppCode);
                    w.WriteNumber("InApproveCode", 0);

                    w.WriteStartObject("Info");
                    w.WriteString("IPAddressUrl", BaseUrl);
                    w.WriteString("download_baseurl", download);
                    w.WriteString("download_baseurl_aws", downloadAws);
                    w.WriteString("user_change_url", BaseUrl);
                    w.WriteString("chk_url_cdn_https", BaseUrl + LicenceServer.CheckPath);
                    w.WriteString("reg_chk_url_cdn_https", BaseUrl + LicenceServer.RegCheckPath);
                    w.WriteString("avt_url_cdn_https", BaseUrl + LicenceServer.ActivatePath);
                    w.WriteString("reg_avt_url_cdn_https", BaseUrl + LicenceServer.RegActivatePath);
                    w.WriteString("iap_url_cdn", BaseUrl);
                    w.WriteString("iap_url_aws", BaseUrl);
                    w.WriteString("APKUrl", BaseUrl + "/app/pocketvehicle.apk");
                    w.WriteString("AppStoreUrl", BaseUrl + "/app/pocketvehicle.ipa");
                    w.WriteString("album_unlock_list", "");
                    w.WriteString("use_subpname_list", "");
                    w.WriteString("double_avtchk_list", "");
                    w.WriteEndObject();

                    w.WriteStartObject("BaseFileInfo");
                    w.WriteNumber("Code", Code);
                    w.WriteNumber("Length", baseLength);
                    w.WriteString("Hash", baseHash);
                    w.WriteEndObject();

                    w.WriteStartObject("Projects");
                    for (int i = 0; i < projects.Count; i++)
                    {
                        Project project = projects[i];
                        w.WriteStartObject(project.ID);
                        w.WriteString("ID", project.ID);
                        w.WriteNumber("Index", i);
                        w.WriteString("ActivationID", project.ID);
                        w.WriteString("SubActivationID", "");
                        w.WriteString("IAPID", "");
                        w.WriteString("SubPName", "");
                        w.WriteString("OverseaPName", "");
                        w.WriteString("PurchaseURL", BaseUrl + "/purchase");
                        w.WriteNumber("MiniAppBundleCodeForProject", 0);
                        w.WriteBoolean("HasIAP", false);
                        w.WriteStartObject("PdfFileInfo");
                        w.WriteNumber("Code", 0);
                        w.WriteNumber("Length", 0);
                        w.WriteString("Hash", "");
                        w.WriteEndObject();
                        w.WriteStartObject("Subs");
                        for (int j = 0; j < project.Subs.Count; j++)
                        {
                            Sub sub = project.Subs[j];
                            w.WriteStartObject(sub.ID);
                            w.WriteString("ID", sub.ID);
                            w.WriteNumber("Index", j);
                            w.WriteNumber("Code", Code);
                            w.WriteString("ActivationID", sub.ID);
                            w.WriteString("PackageID", sub.ID);
                            w.WriteString("IAPID", "");
                            w.WriteString("PDFName", sub.PDFName);
                            w.WriteBoolean("HasLangs", false);
                            w.WriteNumber("MiniCode", 0);
                            w.WriteBoolean("ActivateInside", false);
                            w.WriteBoolean("SkipPurchase", false);
                            w.WriteEndObject();
                        }
                        w.WriteEndObject();
                        w.WriteEndObject();
                    }
                    w.WriteEndObject();

                    w.WriteStartArray("Categories");
                    foreach (Project project in projects.Where(p => p.IsBook))
                    {
                        w.WriteStartObject();
                        w.WriteString("ID", project.ID);
                        w.WriteString("IsVisible", "true");
                        w.WriteStartArray("Albums");
                        w.WriteStartObject();
                        w.WriteString("ID", project.ID);
                        w.WriteString("IsVisible", "true");
                        w.WriteStartArray("Books");
                        foreach (Sub sub in project.Subs.Where(s => s.ID != "common"))
                        {
                            w.WriteStartObject();
                            w.WriteString("ID", sub.ID);
                            w.WriteString("IsVisible", "true");
                            w.WriteEndObject();
                        }
                        w.WriteEndArray();
                        w.WriteEndObject();
                        w.WriteEndArray();
                        w.WriteEndObject();
                    }
                    w.WriteEndArray();

                    w.WriteEndObject();
                }
                return ms.ToArray();
            }
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInServer server = new StandInServer();
            int port = 0;
            string content = null;
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (value == null ? null : args[i])
                {
                    case "--port": port = int.Parse(value); break;
                    case "--content": content = value; break;
                    case "--flag": server.Flag = value; break;
                    case "--code": server.Code = int.Parse(value); break;
                    case "--app-code": server.AppCode = int.Parse(value); break;
                    case "--withhold": server.Withheld.Add(value); break;
                    default:
                        Console.Error.WriteLine("usage: Server [--port N] [--content DIR] [--flag cn|en] [--code N] [--app-code N] [--withhold NAME]");
                        return 2;
                }
            }
            server.Start(port, content);
            Console.WriteLine("[server] listening on " + server.BaseUrl);
            ManualResetEventSlim quit = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                quit.Set();
            };
            quit.Wait();
            server.Stop();
            return 0;
        }
    }
}
