/*
 * Checks the app's components from a book's Lua in two ways. PartsTests enter a book in this
 * process through LuaTests.EnterBook and raise by hand what the engine here lacks, such as an
 * animator's state changes. PartsFromTheStartTests read the output of one whole player run made by
 * the shared PartsRun fixture. That fixture copies the served content with tests/parts laid over
 * the book's folder, starts the server and the player under a French locale, and feeds commands
 * once the wait panel opens. Answer cuts that output into the text printed for one command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Server;
using UnityEngine;
using Xunit;

/// <summary>
/// The app's own parts that a book's Lua reaches through their wraps, and the first scene's LogPlugin:
/// the screenshot, a share, LangUtil's language and AnimEvent's actions through LogicDriver in this process,
/// the rest from the start, on the book of tests/parts (see PartsRun).
/// </summary>
public class PartsTests
{
    [Fact]
    public void AScreenshotThroughPluginsControlHandsTheBooksCallbackTheTexture()
    {
        // The Lua callback stores the texture of the 64 by 32 shot, read back after the frames
        // have run.
        LuaTests.EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    local go = UnityEngine.GameObject.New('parts')
    go:AddComponent(typeof('CaptureAndSave'))
    go:AddComponent(typeof('PluginsControl')):ScreenShotWithSize(0, 0, 64, 32, function(texture) shot = texture end)
end
function Shot() return shot end");
        EngineLoop.Run(0.2f);

        var shot = (Texture2D)LogicDriverCSWrap.CallFunction("luabook", "Shot")[0];
        Assert.Equal((64, 32), (shot.width, shot.height));
    }

    [Fact]
    public void AShareFromLuaWithTheInspectorsFieldsSetFindsNoWeChatAndSharesThePicture()
    {
        // The Lua fills the fields an inspector would set, then plays, goes back, shoots and
        // shares, keeping the share's result and SureShare's answer.
        LuaTests.EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    local go = UnityEngine.GameObject.New('share')
    go:AddComponent(typeof('CaptureAndSave'))
    local pc = go:AddComponent(typeof('PluginsControl'))
    pc.wechatplugins = go:AddComponent(typeof('WeChatPluginScript'))
    pc.mediaPlay = go:AddComponent(typeof('MediaPlayerCtrl'))
    pc:PlayAudio('movie.mp4', go)
    pc:Audio_Back()
    pc:ScreenShotWithSize(0, 0, 64, 32, function(texture) end)
    pc:ShareImage(function(result) shared = result end)
    sure = pc:SureShare()
end
function Shared() return shared, sure, PluginsControl.Instance end");
        EngineLoop.Run(0.2f);

        object[] r = LogicDriverCSWrap.CallFunction("luabook", "Shared");
        // r[..2] takes the share result and SureShare's value; the third value must be the very
        // component on 'share', since PluginsControl.Instance is compared by reference.
        Assert.Equal(new object[] { PluginsControl.ShareImageResultType.ShareNotInstallWechat, true }, r[..2]);
        Assert.Same(GameObject.Find("share").GetComponent<PluginsControl>(), r[2]);
    }

    [Fact]
    public void GetLocalLangFromLuaGivesTheCulturesLanguage()
    {
        LuaTests.EnterBook("function Main() end function Lang() return LangUtil.GetLocalLang() end");
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The culture is set before Lang is called and put back in finally, so a failed assert
        // does not leave later tests in German.
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(LangUtil.Langue.de, LogicDriverCSWrap.CallFunction("luabook", "Lang")[0]);
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    /// <summary>
    /// No animation plays here, so the test raises what the Animator would: a state's enter and exit
    /// and the clip's event.
    /// </summary>
    [Fact]
    public void AnimEventsActionsSetFromLuaAreCalledBack()
    {
        LuaTests.EnterBook(@"
function Main()
    local anim = UnityEngine.GameObject.New('anim'):AddComponent(LuaFramework.LuaHelper.GetType('AnimEvent'))
    anim.OnEnterAction = function(transform, animator, layer, state, hash) got[#got + 1] = 'enter ' .. layer end
    anim.OnExitAction = function(transform, animator, layer, state, hash) got[#got + 1] = 'exit ' .. layer end
    anim.OnAnimEventAction = function(transform, info) got[#got + 1] = info end
end
got = {}
function Got() return table.concat(got, ' ') end");
        EngineLoop.Run(0.2f);
        AnimEvent anim = GameObject.Find("anim").GetComponent<AnimEvent>();

        // The layer 2 passed here is what the Lua appends, giving 'enter 2' and 'exit 2'; the
        // animator argument is null.
        anim.OnStateEnter(null, new AnimatorStateInfo(), 2);
        anim.OnStateExit(null, new AnimatorStateInfo(), 2);
        typeof(AnimEvent).GetMethod("OnAnimEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(anim, new object[] { "hit" });

        Assert.Equal("enter 2 exit 2 hit", LogicDriverCSWrap.CallFunction("luabook", "Got")[0]);
    }
}

[Collection("parts")]
public class PartsFromTheStartTests
{
    /// <summary>
    /// The start of each line printed for an insert call to the log plug-in; the tests below pick
    /// lines by it.
    /// </summary>
    const string Insert = "[Android] org.obnotra.phonepluginloglib.PhoneLogBuilder.insert(";

    readonly PartsRun _run;

    public PartsFromTheStartTests(PartsRun run)
    {
        _run = run;
    }

    [Fact]
    public void UnderAFrenchLocaleTheBookIsEnteredAndItsLanguageIsFrench()
    {
        Assert.Contains("language: fr", _run.Output);
    }

    [Fact]
    public void AClickAndALongPressRegisteredFromLuaReachItsFunctions()
    {
        Assert.Contains("click: luabutton (UnityEngine.GameObject)", _run.Answer("click luabutton"));
        Assert.Contains("long press: luabutton (UnityEngine.GameObject)", _run.Answer("press luabutton 1.5"));
    }

    [Fact]
    public void TheWaitPanelOpensAndCloses()
    {
        Assert.Contains("wait panel open: true", _run.Output);
        // The first dump comes while the panel is open; the last, after the clicks, must no longer
        // list it.
        Assert.Contains("ui/uipanelwait.bytes#", _run.Answer("dump"));
        Assert.DoesNotContain("ui/uipanelwait.bytes#", _run.Answer("dump", true));
    }

    [Fact]
    public void ADoubleMessageBoxsConfirmReachesLua()
    {
        Assert.Contains("title \"parts\"", _run.Answer("dump"));
        Assert.Contains("message box: confirmed", _run.Answer("click uipanelmessagebox.bytes/double/double/btn_ok"));
    }

    [Fact]
    public void AnAlbumEnterMessageGoesToTheLogPlugIn()
    {
        // An insert whose Flag is click and whose Pname ends with the book's ID must appear
        // somewhere in the run.
        Assert.Contains(Insert + "{\"Flag\":\"click\",\"Pname\":\"com.telnefen.popupworld.021611\"", _run.Output);
    }

    [Fact]
    public void TheFirstScenesLogPluginSendsTheStartAndAtQuitTheQuitAndTheDuration()
    {
        // Across the whole output the first insert is the start event; after the quit command
        // there must be exactly two inserts, the quit event and then the duration.
        string[] sent = _run.Output.Split('\n').Where(l => l.StartsWith(Insert)).ToArray();
        string[] atQuit = _run.Answer("quit").Split('\n').Where(l => l.StartsWith(Insert)).ToArray();

        // EventLv1 sits in a JSON string nested inside the logged JSON, so its quotes appear
        // escaped with a backslash.
        Assert.Contains("EventLv1\\\":\\\"start", sent[0]);
        Assert.Equal(2, atQuit.Length);
        Assert.Contains("EventLv1\\\":\\\"quit", atQuit[0]);
        Assert.Contains("{\"Flag\":\"duration\"", atQuit[1]);
    }
}

/// <summary>
/// The start from a fresh data folder against the stand-in server, serving its content with
/// tests/parts over the book's folder, under a French locale (a decimal comma), run until the book
/// has opened the wait panel; then the player's commands.
/// </summary>
public class PartsRun : IDisposable
{
    readonly StandInServer _server = new StandInServer();
    public readonly string Output;

    public PartsRun()
    {
        // The base content from the test's output folder is copied first, then tests/parts over
        // the book's folder, replacing files of the same path.
        string content = AppRun.NewDataFolder();
        Copy(Path.Combine(AppContext.BaseDirectory, "content"), content);
        Copy(Path.Combine(Path.GetDirectoryName(Source()), "parts"), Path.Combine(content, "pocketvehicle/021611"));
        _server.Start(0, content);
        Dictionary<string, string> setting = FreshStart.Setting(_server);
        setting["LANG"] = "fr_FR.UTF-8";
        // A second fresh folder is the player's data; the commands go in once 'wait panel open' is
        // printed.
        Output = AppRun.Player(AppRun.NewDataFolder(), setting, new[] { ("wait panel open",
            "wait 1\ndump\nclick luabutton\npress luabutton 1.5\nclick uipanelmessagebox.bytes/double/double/btn_ok\ndump\nquit\n") });
    }

    /// <summary>
    /// CallerFilePath fills in this source file's path at compile time, so tests/parts is found
    /// beside it.
    /// </summary>
    static string Source([CallerFilePath] string path = null)
    {
        return path;
    }

    static void Copy(string source, string target)
    {
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(target, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy, true);
        }
    }

    /// <summary>
    /// What the player printed for the command (its first or last time), up to the next command.
    /// </summary>
    public string Answer(string command, bool last = false)
    {
        string line = "> " + command + "\n";
        // The command must occur in Output. For '> dump\nA\n> quit\n', start is 0 and the next
        // '\n> ' is at 8, so the answer is '> dump\nA'.
        int start = last ? Output.LastIndexOf(line) : Output.IndexOf(line);
        int end = Output.IndexOf("\n> ", start + 1);
        return Output.Substring(start, (end < 0 ? Output.Length : end) - start);
    }

    public void Dispose()
    {
        _server.Stop();
    }
}

[CollectionDefinition("parts")]
public class PartsCollection : ICollectionFixture<PartsRun>
{
}
