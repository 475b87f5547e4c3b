/*
 * These tests check the download path. Three of them read what the fixture's two player runs
 * printed, requested and stored in info.bytes. Others run NeoHTTP or AssetLoader in the engine of
 * this process against the fixture's server. Two start their own StandInServer: one withholds a
 * package, and one serves an edited copy of the content under a higher code.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Assets.Scripts.Common.Manager.Asset;
using Server;
using UnityEngine;
using Xunit;

[Collection("fresh start")]
public class DownloadTests
{
    readonly FreshStart _start;

    public DownloadTests(FreshStart start)
    {
        _start = start;
    }

    [Fact]
    public void TheBaseDownloadUnzipsTheBaseIntoTheDataFolderAndRecordsItsCode()
    {
        // Request log lines end in the status code, so this means exactly one successful fetch of
        // the code-1 base.
        Assert.Single(_start.FirstRequests, r => r.Contains("/base_1_") && r.EndsWith(" 200"));
        Assert.True(File.Exists(Path.Combine(_start.Data, "zhaozhao/zhaozhao/zhaozhao_zhaozhao.bytes")));
        Assert.True(File.Exists(Path.Combine(_start.Data, "zhaozhao/ui/uipaneldown.bytes")));
        Assert.Equal(1, FreshStart.Table(_start.Data).LocalBaseCode);
    }

    [Fact]
    public void TheBookDownloadUnzipsTheBookThenEntersIt()
    {
        string output = _start.First;
        // The first run logs NotDownload for the book. Comparing indexes checks that it entered
        // the book only after that.
        int download = output.IndexOf("CheckActStateThenTryEnterScene :pocketvehicle_021611->NotDownload");
        Assert.True(download >= 0);
        Assert.True(output.IndexOf(FreshStart.EntersTheBook) > download);
        Assert.True(File.Exists(Path.Combine(_start.Data, "pocketvehicle/lua/Main.lua")));
        Assert.True(File.Exists(Path.Combine(_start.Data, "pocketvehicle/book/021611.bytes")));
        // After the download the book's local state is 1; after a cancelled download it is -1.
        Assert.Equal(1, FreshStart.Table(_start.Data).GetLocalStateValue("021611"));
    }

    [Fact]
    public void ASecondStartFindsBothCurrentAndGoesStraightToTheBook()
    {
        Assert.Contains("[Info]:GetData->Normal", _start.Second);
        Assert.Contains("CheckActStateThenTryEnterScene :pocketvehicle_021611->OK", _start.Second);
        Assert.Contains(FreshStart.EntersTheBook, _start.Second);
        Assert.DoesNotContain("uipaneldown", _start.Second);
        // A second start with everything current downloads nothing, so its request count stays at
        // two.
        Assert.Equal(2, _start.SecondRequests.Length);
    }

    [Fact]
    public void ASizeOrCrcMismatchFailsTheDownloadAndLeavesNoFile()
    {
        // A step of 0 gives real-time frames, since the HTTP transfers complete off the main
        // thread.
        string data = AppRun.Engine(0f);
        string name = "pocketvehicle/021611_1/book.nz";
        byte[] package = _start.Server.Packages[name];
        var sum = new ICSharpCode.SharpZipLib.Checksum.Crc32();
        sum.Update(package);
        // The served bytes' CRC32 as 8 uppercase hex digits. The three requests give the right
        // values, a size one byte too large, and a CRC that differs.
        string crc = sum.Value.ToString("X8");
        var ends = new Dictionary<string, (bool Ok, string Result)>();
        var http = new NeoHTTP();
        foreach ((string label, int length, string hash) in new[] { ("right", package.Length, crc), ("size", package.Length + 1, crc), ("crc", package.Length, "00000000") })
        {
            http.RequestRaw(_start.Server.BaseUrl + "/updatecdn", name, null, new NeoHTTPRequest.ValidateInfo(length, hash), null, (id, ok, result) => ends[label] = (ok, result));
        }
        EngineLoop.Run(30f, () => ends.Count == 3);

        Assert.True(ends["right"].Ok);
        Assert.False(ends["size"].Ok);
        Assert.False(ends["crc"].Ok);
        // Only the valid download leaves a file in cache/neohttp, and its result is that file's
        // path.
        Assert.Equal(new[] { ends["right"].Result }, Directory.GetFiles(Path.Combine(data, "cache/neohttp")));
    }

    /// <summary>Console lines, each with the thread that wrote it.</summary>
    sealed class ThreadLines : StringWriter
    {
        /// <summary>
        /// A concurrent queue, because lines arrive from worker threads as well as the main thread.
        /// </summary>
        public readonly ConcurrentQueue<(int Thread, string Line)> Lines = new ConcurrentQueue<(int, string)>();

        /// <summary>
        /// Only WriteLine(string) is recorded here; other writes fall through to the StringWriter
        /// and are not kept.
        /// </summary>
        public override void WriteLine(string value)
        {
            Lines.Enqueue((Thread.CurrentThread.ManagedThreadId, value));
        }
    }

    /// <summary>
    /// The downloader checks a file on a worker thread; a book's Lua check runs on the main thread,
    /// where its Lua state is used, before its end.
    /// </summary>
    [Fact]
    public void ABooksLuaDownloadsAPackageAndChecksItOnTheMainThread()
    {
        Singleton<AssetLoader>.Instance.Uninit();
        // Restarts the loader against the fixture server's updatecdn URL.
        Singleton<AssetLoader>.Instance.Init(_start.Server.BaseUrl + "/updatecdn");
        var console = new ThreadLines();
        TextWriter output = Console.Out;
        Console.SetOut(console);
        try
        {
            LuaTests.EnterBook(@"
function Main()
    AssetLoaderCSWrap.Instance.DataFactory:AsynLoad('pocketvehicle/021611_1/book.nz', nil,
        function(ok, name) print('end ' .. tostring(ok)) end,
        function(ok, path) print('check ' .. tostring(ok)) end, false, '', 0)
end", 0f);
            EngineLoop.Run(30f, () => console.Lines.Any(l => l.Line.StartsWith("end ")));
        }
        finally
        {
            Console.SetOut(output);
        }

        int main = Thread.CurrentThread.ManagedThreadId;
        // The queue keeps the order of arrival, so this checks that check came before end and that
        // both ran on the test's thread, which drives the engine loop.
        Assert.Equal(new[] { (main, "check true"), (main, "end true") }, console.Lines.Where(l => l.Line.StartsWith("check ") || l.Line.StartsWith("end ")));
    }

    [Fact]
    public void CancelDuringABookDownloadStopsItAndLeavesTheApp()
    {
        using (var server = new StandInServer())
        {
            // With lua.nz withheld, the player offers a retry. The single step clicks Cancel when
            // it sees that, and sends no quit.
            server.Withheld.Add("pocketvehicle/021611_1/lua.nz");
            server.Start(0);
            string data = AppRun.NewDataFolder();
            string output = AppRun.Player(data, FreshStart.Setting(server),
                new[] { ("retry download:lua.nz", "click uipaneldown.bytes/btn_Cancle\n") });

            // No quit was sent: the player ended because the cancel left the app (TryNext's Quit).
            Assert.DoesNotContain("not found:", output);
            Assert.DoesNotContain(FreshStart.EntersTheBook, output);
            Assert.Equal(-1, FreshStart.Table(data).GetLocalStateValue("021611"));
        }
    }

    /// <summary>
    /// A copy of the server's content, to change for a run.
    /// </summary>
    internal static string ContentCopy()
    {
        // Copies every file under the built content folder into a new temporary folder, keeping
        // relative paths.
        string source = Path.Combine(System.AppContext.BaseDirectory, "content");
        string content = AppRun.NewDataFolder();
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(content, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        return content;
    }

    [Fact]
    public void AnUpdatedBookFetchesOnlyItsChangedPackage()
    {
        string content = ContentCopy();
        using (var server = new StandInServer())
        {
            string data = AppRun.NewDataFolder();
            server.Start(0, content);
            FreshStart.ToTheBook(server, data);

            server.Stop();
            File.AppendAllText(Path.Combine(content, "pocketvehicle/021611/lua/Main.lua"), "\n-- changed\n");
            server.Code = 2;
            // Requests keep accumulating across the restart, so before marks where the second
            // run's requests begin.
            int before = server.Requests.Count;
            server.Start(server.Port, content);
            // When the player logs UpdateBase, this step clicks OK on the message box before the
            // run goes on to the book.
            FreshStart.ToTheBook(server, data, ("GetData->UpdateBase", "click uipanelmessagebox.bytes/double/double/btn_ok\n"));

            string[] book = server.Requests.Skip(before).Where(r => r.Contains("/pocketvehicle/021611_")).ToArray();
            // Only the edited lua.nz is fetched under code 2; book.nz is not requested again.
            Assert.Equal(new[] { "GET /updatecdn/update/pocketvehicle/cn/android/pocketvehicle/021611_2/lua.nz? 200" }, book);
            Assert.EndsWith("-- changed\n", File.ReadAllText(Path.Combine(data, "pocketvehicle/lua/Main.lua")));
        }
    }
}
