/*
 * Drives the account panel and the licence check from Lua run as a book, against the test server
 * `_server`, whose address is put in GAME_SERVER. The constructor must run its steps in order. It
 * starts the server, enters the book and fetches and saves the static table. It then rereads the
 * profile and copies the base into PersistentDataPath/zhaozhao. Finally it loads the message box
 * from that copy and switches the asset root back to ResourcePath. Helpers find fields by path
 * under the panel's "background" child, type into them, press buttons and run frames until the
 * message box's button appears. The book's callbacks leave their results in Lua globals, which Got
 * returns, and the last three tests call the C# helpers directly.
 */
using System;
using System.IO;
using System.Linq;
using Assets.Scripts.Common.Manager.Asset;
using Server;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The account screen and the licence check, each from a book's Lua in this process against the
/// stand-in server (GAME_SERVER), on what the start leaves before the book: the version table, the
/// profile, the base's files, the UI root with the message box. The panel is driven here, its fields
/// through the look-ups its code makes. Then the rules they rest on.
/// </summary>
public class AccountTests : IDisposable
{
    /// <summary>
    /// Open clears `closed` and keeps ForceUseZhaozhaoAsset true only until the Enter callback
    /// runs, which stores its flag in `closed`. Check stores the activation state in `checked`. So
    /// Got()[0] is the panel's result and Got()[1] the check's, each nil until its callback has
    /// run.
    /// </summary>
    const string Main = @"
function Main() end
function Open()
    closed = nil
    StaticConst.ForceUseZhaozhaoAsset = true
    UIRegisterPanelCSWrap.Instance:Enter(nil, nil, function(ok) StaticConst.ForceUseZhaozhaoAsset = false closed = ok end)
end
function Check()
    ExtendCSharp.CheckCurrentActivation(function(state) checked = state end)
end
function Got() return closed, checked end";

    /// <summary>
    /// The message box's OK button under the UI root. Submit treats its presence as a sign that a
    /// reply or a local check has produced a box, and Confirm presses it.
    /// </summary>
    const string Box = "uipanelmessagebox.bytes/double/single/btn_ok";

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own server, and Dispose
    /// stops it.
    /// </summary>
    readonly StandInServer _server = new StandInServer();

    public AccountTests()
    {
        _server.Start(0);
        // Set after Start, because BaseUrl comes from the started server, and before the book is
        // entered, so no request precedes it.
        Environment.SetEnvironmentVariable("GAME_SERVER", _server.BaseUrl);
        LuaTests.EnterBook(Main, 0f);
        StaticConst.SetChildID("luabook01");
        // The table as the start's ad panel keeps it.
        bool fetched = false;
        // The callback ignores the state, saves a fresh logic table and sets `fetched`.
        // EngineLoop.Run polls that flag for up to 10 seconds, and the assert fails if the
        // callback never comes.
        Singleton<StaticDatas>.Instance.GetData(state =>
        {
            StaticLogicTable.LoadNewFresh().Save();
            fetched = true;
        });
        Assert.True(EngineLoop.Run(10f, () => fetched));
        // Clearing Profile first makes ReadProfile build it again rather than keep an earlier one.
        Singleton<ProfManager>.Instance.Profile = null;
        Utils.ReadProfile();
        // The base as its download lays it out, and the message box loaded from it before the book's
        // asset root is set as SwithScene sets it.
        string content = Path.Combine(AppContext.BaseDirectory, "content", "base");
        foreach (string file in Directory.GetFiles(content, "*", SearchOption.AllDirectories))
        {
            // The copy keeps each file's path relative to content/base, so content/base/x/y lands
            // at zhaozhao/x/y.
            string copy = Path.Combine(StaticConst.PersistentDataPath, "zhaozhao", Path.GetRelativePath(content, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        // Resetting the UI manager rebuilds the UI root before the message panel is attached to
        // it.
        Singleton<UGUIManager>.Instance.Uninit();
        Singleton<UGUIManager>.Instance.Init();
        Singleton<AssetCreater>.Instance.Uninit();
        // The asset root points at the copied base only while UIMessagePanel loads. After that,
        // the root goes back to ResourcePath for the book. Reversing the two steps would load the
        // box from the wrong root.
        Singleton<AssetCreater>.Instance.Init(StaticConst.PersistentDataPath + "/zhaozhao");
        bool loaded = false;
        Singleton<UIMessagePanel>.Instance.Init(() => loaded = true);
        Assert.True(EngineLoop.Run(5f, () => loaded));
        Singleton<AssetCreater>.Instance.Uninit();
        Singleton<AssetCreater>.Instance.Init(StaticConst.ResourcePath);
    }

    public void Dispose()
    {
        // Singletons outlive the test instance, so the panel is torn down here before the next
        // test opens it again.
        Singleton<UIRegisterPanel>.Instance.Uninit();
        Environment.SetEnvironmentVariable("GAME_SERVER", null);
        _server.Stop();
    }

    static object[] Got()
    {
        // CallFunction returns Got's multiple Lua results as one array, in Lua's order.
        return LogicDriverCSWrap.CallFunction("luabook", "Got");
    }

    static void Open()
    {
        LogicDriverCSWrap.CallFunction("luabook", "Open");
        // Run's result is not asserted here; tests that depend on the panel being shown check
        // IsShow themselves.
        EngineLoop.Run(5f, () => Singleton<UIRegisterPanel>.Instance.IsShow);
    }

    static Transform Panel(string path)
    {
        // Every path is relative to "background"; for example, Panel("loginPlane/btn_login")
        // resolves background/loginPlane/btn_login.
        return Singleton<UIRegisterPanel>.Instance.Transform.FindChild("background/" + path);
    }

    static void Type(string path, string text)
    {
        Panel(path).GetComponent<InputField>().text = text;
    }

    /// <summary>
    /// Clicks the panel's button, then runs frames until the message box shows.
    /// </summary>
    static void Submit(string button)
    {
        Commands.Press(Panel(button).gameObject, 0f);
        // Waits for up to 10 seconds of frames and fails the test if no box appears.
        Assert.True(EngineLoop.Run(10f, () => Commands.FindUnderRoot(Box) != null));
    }

    static void Confirm()
    {
        // Must follow Submit, which has already asserted that the box exists.
        Commands.Press(Commands.FindUnderRoot(Box), 0f);
    }

    /// <summary>
    /// Asks for a code with the plane's button, then types the one the service sent.
    /// </summary>
    void GetCode(string info, string button, string name)
    {
        Type(info + "/name/InputName", name);
        Commands.Press(Panel(info + "/code/" + button).gameObject, 0f);
        // The label containing "(60)" is the sign that the code request has returned, so the code
        // can be read next.
        Assert.True(EngineLoop.Run(10f, () => Panel(info + "/code/" + button + "/content").GetComponent<Text>().text.Contains("(60)")));
        // The name typed above is the key under which the server recorded the code it sent.
        Type(info + "/code/InputCode", _server.Account.CodeSentTo(name));
    }

    void Register(string name, string password)
    {
        Open();
        GetCode("loginPlane/loginInfo", "btn_Logincode", name);
        Type("loginPlane/loginInfo/passWord/InputPswd", password);
        Type("loginPlane/loginInfo/AffirmPassWord/InputPswds", password);
        Submit("loginPlane/btn_login");
        Confirm();
    }

    [Fact]
    public void ACodeThenRegisteringMakesTheAccountAndTheNextStartReadsItFromTheProfile()
    {
        Register("13800000001", "secret1");

        // True means the Enter callback ran with ok true, so the panel closed on success.
        Assert.Equal(true, Got()[0]);
        // Rereads the profile from disk to show that the registration persisted, not just the
        // in-memory profile.
        Singleton<ProfManager>.Instance.Profile = null;
        Utils.ReadProfile();
        Prof profile = Singleton<ProfManager>.Instance.Profile;
        Assert.Equal("13800000001", profile.CurrentUser);
        Assert.Equal(new[] { "13800000001" }, profile.Users);
        Assert.False(profile.IsQuickRegister);
    }

    [Fact]
    public void ALogInWithAWrongPasswordIsRefusedThenTheRightOneLogsIn()
    {
        Register("13800000002", "secret2");
        Open();
        Type("logonPlane/logonInfo/name/InputName", "13800000002");
        Type("logonPlane/logonInfo/passWord/InputPswd", "wrong00");
        Submit("logonPlane/btn_logon");
        Confirm();
        // Open cleared `closed` and the refusal did not close the panel, so the callback has not
        // run and the value is still nil.
        Assert.Null(Got()[0]);
        Assert.True(Singleton<UIRegisterPanel>.Instance.IsShow);

        Type("logonPlane/logonInfo/passWord/InputPswd", "secret2");
        Submit("logonPlane/btn_logon");
        Confirm();

        Assert.Equal(true, Got()[0]);
        // Both the refused and the accepted attempt got HTTP 200. The refusal therefore comes in
        // the reply body, not as an error status.
        Assert.Equal(new[] { "POST /login_check.do? 200", "POST /login_check.do? 200" }, _server.Requests.Where(r => r.Contains("login_check")));
    }

    [Fact]
    public void ACodeAndANewPasswordResetTheAccountsPassword()
    {
        Register("13800000003", "secret3");
        Open();
        GetCode("FindPasswdPlane/forgetInfo", "btn_forgetcode", "13800000003");
        Type("FindPasswdPlane/forgetInfo/passWord/InputPswd", "newsecret");
        Type("FindPasswdPlane/forgetInfo/AffirmPassWord/InputPswds", "newsecret");
        Submit("FindPasswdPlane/btn_forget");
        Confirm();

        Assert.Equal(true, Got()[0]);
    }

    [Fact]
    public void LoggingInWithAThirdPartyAccountBindsItAsTheCurrentUser()
    {
        Open();
        Type("thirdLogonPlane/logonInfo/name/InputName", "kid@welderex");
        Type("thirdLogonPlane/logonInfo/passWord/InputPswd", "pass123");
        Submit("thirdLogonPlane/btn_thild");
        Confirm();

        Assert.Equal(true, Got()[0]);
        Assert.Equal("kid@welderex", Singleton<ProfManager>.Instance.Profile.CurrentUser);
        // The third-party login posts to login.do rather than login_check.do.
        Assert.Contains("POST /login.do? 200", _server.Requests);
    }

    [Fact]
    public void PasswordsThatDifferShowThePanelsBoxAndSendNothing()
    {
        Open();
        GetCode("loginPlane/loginInfo", "btn_Logincode", "13800000004");
        Type("loginPlane/loginInfo/passWord/InputPswd", "secret4");
        Type("loginPlane/loginInfo/AffirmPassWord/InputPswds", "secret5");
        // The count is taken before Submit. Submit still asserts that a box appears, so the
        // mismatch is reported locally without sending a request.
        int sent = _server.Requests.Count;
        Submit("loginPlane/btn_login");

        Assert.Equal(sent, _server.Requests.Count);
        Assert.True(Singleton<UIRegisterPanel>.Instance.IsShow);
    }

    [Fact]
    public void AskingForACodeWithTheServiceDownShowsTheBoxAndGivesTheButtonBack()
    {
        Open();
        // The server is stopped only after the panel is open, so only the code request meets the
        // dead service. The box still appears, and the button is enabled again afterwards.
        _server.Stop();
        Type("loginPlane/loginInfo/name/InputName", "13800000006");
        Submit("loginPlane/loginInfo/code/btn_Logincode");

        Assert.True(Panel("loginPlane/loginInfo/code/btn_Logincode").GetComponent<Button>().interactable);
    }

    [Fact]
    public void CheckCurrentActivationFromLuaIsRefusedByTheLicenceServerWhileTheFreeBaseStaysActivated()
    {
        LogicDriverCSWrap.CallFunction("luabook", "Check");
        // Polls for up to 30 seconds until `checked` is set; it stays nil until the check's
        // callback runs.
        Assert.True(EngineLoop.Run(30f, () => Got()[1] != null));

        Assert.Equal(CurrentActivationState.ShouldActivateByCode, Got()[1]);
        Assert.False(Singleton<ActivationChecker>.Instance.bneterror);
        // Exactly three licence checks returned 200, so the refusal is a reply from the server,
        // not a network error, as bneterror also shows.
        Assert.Equal(3, _server.Requests.Count(r => r.StartsWith("GET /licence/check?") && r.EndsWith(" 200")));
        // luabook01 is the child id set in the constructor; its profile state is NotActivated
        // while the base still counts as activated.
        Assert.Equal(Prof.BookState.NotActivated, Singleton<ProfManager>.Instance.Profile.GetState("luabook01"));
        Assert.True(KeyUtils.IsActiviated("zhaozhao"));
    }

    [Fact]
    public void ThePanelsLocalChecksRefuseANameWithoutItsCodeAndAShortPasswordUnsent()
    {
        Open();
        int sent = _server.Requests.Count;
        // The name is typed without requesting a code, so the submission is refused locally and
        // the request count stays the same.
        Type("loginPlane/loginInfo/name/InputName", "13800000005");
        Type("loginPlane/loginInfo/passWord/InputPswd", "secret5");
        Type("loginPlane/loginInfo/AffirmPassWord/InputPswds", "secret5");
        Submit("loginPlane/btn_login");
        Confirm();
        Assert.Equal(sent, _server.Requests.Count);

        GetCode("loginPlane/loginInfo", "btn_Logincode", "13800000005");
        sent = _server.Requests.Count;
        // "short" has five characters and matches its confirmation, so the refusal that follows
        // without a request comes from the length check.
        Type("loginPlane/loginInfo/passWord/InputPswd", "short");
        Type("loginPlane/loginInfo/AffirmPassWord/InputPswds", "short");
        Submit("loginPlane/btn_login");

        Assert.Equal(sent, _server.Requests.Count);
        Assert.Null(Got()[0]);
    }

    [Fact]
    public void HandleJsonReadsARefusalAndAnErrorCodeWithItsCounts()
    {
        string message;
        int already, total, code, singleAlready, singleTotal;

        // Statue false makes HandleJson return false. A MessageId of 14 or "16" gives the same
        // integer kind. Counts missing from the JSON come out as 0.
        Assert.False(ActivityTool.HandleJson("{\"Statue\":false,\"Message\":\"not activated\",\"MessageId\":14}",
            out message, out already, out total, out code, out singleAlready, out singleTotal));
        Assert.Equal(("not activated", 0, 0, 14, 0, 0), (message, already, total, code, singleAlready, singleTotal));

        Assert.False(ActivityTool.HandleJson("{\"Statue\":false,\"Message\":\"\",\"MessageId\":\"16\",\"AlreadyActive\":3,\"TotalActive\":3,\"SingleAlreadyActive\":1,\"SingleTotalActive\":2}",
            out message, out already, out total, out code, out singleAlready, out singleTotal));
        Assert.Equal(("", 3, 3, 16, 1, 2), (message, already, total, code, singleAlready, singleTotal));
    }

    [Fact]
    public void KeyUtilsCountsTheBaseAndFreeBooksActivatedAndOtherBooksByTheProfile()
    {
        Prof profile = Singleton<ProfManager>.Instance.Profile;
        // book02 is activated only through this profile entry; book01 has none.
        profile.AddState("book02", Prof.BookState.ActivateOK);

        Assert.True(KeyUtils.IsActiviated("zhaozhao"));
        Assert.True(KeyUtils.IsActiviated("freebook"));
        // "Freebook" with a capital F is not activated, so the match on "freebook" is
        // case-sensitive.
        Assert.False(KeyUtils.IsActiviated("Freebook"));
        Assert.False(KeyUtils.IsActiviated("book01"));
        Assert.True(KeyUtils.IsActiviated("book02"));
        Assert.False(KeyUtils.IsNotActiviated("freebook"));
        Assert.True(KeyUtils.IsNotActiviated("book01"));
    }
}
