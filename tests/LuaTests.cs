/*
 * Runs Lua against the app's C# in two ways. EnterBook writes a book's Main.lua into its resource
 * folder and starts its LogicDriver; EngineLoop then advances frames, and
 * LogicDriverCSWrap.CallFunction reads the book's globals back by the book's name. NewState and
 * Run instead bind the wraps to a bare LuaState and run one chunk from a fresh folder, to check
 * how the wraps carry members, fields, enums, structs, errors and overloads. ServedBookTests reads
 * the second start's output, held by the shared FreshStart fixture.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Assets.Scripts.Common;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// A book's Lua state: the jobs, each through LogicDriver as SwithScene starts it on a book of the
/// data folder, then the rules of the tolua runtime that the wraps rely on, on a plain state with
/// the app's wraps bound.
/// </summary>
public class LuaTests
{
    /// <summary>
    /// The main ID given to StaticConst, and the name every CallFunction and Uninit here uses to
    /// reach the book's state.
    /// </summary>
    const string Book = "luabook";

    /// <summary>
    /// Lays the book's Lua where its download puts it (its ResourcePath's lua/) and starts its
    /// LogicDriver as SwithScene does, after the paths the app's start sets.
    /// </summary>
    internal static void EnterBook(string main, float step = 0.05f)
    {
        AppRun.Engine(step);
        StaticConst.Init();
        // The main ID is set before ResourcePath is read, so Main.lua is written into this book's
        // lua folder.
        StaticConst.SetMainID(Book);
        string lua = Path.Combine(StaticConst.ResourcePath, "lua");
        Directory.CreateDirectory(lua);
        File.WriteAllText(Path.Combine(lua, "Main.lua"), main);
        // The driver is fetched by the current state's name; Init must report success, or the test
        // stops before any frame runs.
        Assert.True(MonoBehaviourSingleton<LogicDriver>.Get(StaticConst.CurrentState).Init());
    }

    /// <summary>A state as LogicDriver binds it, with the chunk run.</summary>
    static LuaState NewState(string chunk, out object[] results)
    {
        AppRun.Engine();
        LuaState state = new LuaState();
        LuaBinder.Bind(state);
        state.Start();
        string dir = AppRun.NewDataFolder();
        File.WriteAllText(Path.Combine(dir, "chunk.lua"), chunk);
        // Each chunk gets its own new folder, added to the search path so DoFile finds chunk.lua
        // by its bare name; the results are the chunk's return values.
        state.AddSearchPath(dir);
        results = state.DoFile("chunk.lua");
        return state;
    }

    static object[] Run(string chunk)
    {
        object[] results;
        // Only the return values outlive the state, which is disposed before the caller asserts on
        // them.
        NewState(chunk, out results).Dispose();
        return results;
    }

    [Fact]
    public void EnteringABookRunsItsMainThenTheLooperDrivesItUntilUninit()
    {
        EnterBook(@"
frames = 0
function Main() entered = true end
function Update(dt) frames = frames + 1 end
function Frames() return entered, frames end");
        // At the 0.05-second step EnterBook defaults to, half a second is about ten frames; the
        // test asks for at least five.
        EngineLoop.Run(0.5f);

        object[] r = LogicDriverCSWrap.CallFunction(Book, "Frames");
        Assert.Equal(true, r[0]);
        Assert.True((double)r[1] >= 5);

        LogicDriverCSWrap.Uninit(Book);
        // One frame after Uninit the book's state is gone, and CallFunction returns null instead
        // of results.
        EngineLoop.Frame();
        Assert.Null(LogicDriverCSWrap.CallFunction(Book, "Frames"));
    }

    [Fact]
    public void TheBooksLuaCallsAStaticLibraryThatCallsItsFunctionBack()
    {
        EnterBook(@"
function Main()
    ExtendCSharp.EnumProjectSize('luabook', function(size, name) got = name .. ' ' .. size end)
end
function Got() return got end", 0f);
        long size = new FileInfo(Path.Combine(StaticConst.ResourcePath, "lua", "Main.lua")).Length;

        // The callback may come on a later frame, so frames run until Got returns a value or five
        // seconds pass.
        EngineLoop.Run(5f, () => LogicDriverCSWrap.CallFunction(Book, "Got")[0] != null);

        Assert.Equal("luabook " + size, LogicDriverCSWrap.CallFunction(Book, "Got")[0]);
    }

    [Fact]
    public void LuaComAndMonoEventForwardTheFramesToTheirTables()
    {
        EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    com = UnityEngine.GameObject.New('com'):AddComponent(typeof('LuaCom'))
    com.LuaComponent = { n = 0, Update = function(self) self.n = self.n + 1 end }
    ev = UnityEngine.GameObject.New('ev'):AddComponent(typeof('MonoEvent'))
    ev.LuaComponent = { late = 0, fixed = 0,
        LateUpdate = function(self) self.late = self.late + 1 end,
        FixedUpdate = function(self) self.fixed = self.fixed + 1 end }
end
function Counts() return com.LuaComponent.n, ev.LuaComponent.late, ev.LuaComponent.fixed end");
        EngineLoop.Run(0.5f);

        object[] r = LogicDriverCSWrap.CallFunction(Book, "Counts");
        Assert.True((double)r[0] >= 5);
        Assert.True((double)r[1] >= 5);
        Assert.True((double)r[2] >= 5);
    }

    /// <summary>
    /// The engine here has no physics or animation playback, so the test raises what they and a
    /// touch would: the recognizer's gesture, the trigger message and each event the clip holds.
    /// </summary>
    [Fact]
    public void GesturesTriggersAndAnimationEventsReachTheirLuaFunctions()
    {
        EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    local go = UnityEngine.GameObject.New('lua')
    go:AddComponent(typeof('TapRecognizer'))
    go:AddComponent(typeof('FingerGestureLua'))
    go:AddComponent(typeof('UnityEngine.Animator'))
    PhysicsEventListener.Get(go).onTriggerEnter = function(collider) got[#got + 1] = 'trigger' end
    handler = go:AddComponent(typeof('AnimationEventHandler'))
end
function Listen() handler:AddEvent(function(name) got[#got + 1] = name end, 'clip', 0.5, 'hit') end
got = {}
function OnTap(gesture) got[#got + 1] = 'tap' end
function Got() return table.concat(got, ' ') end");
        EngineLoop.Run(0.2f);
        GameObject go = GameObject.Find("lua");

        // OnGesture is a non-public field of the tap recognizer's base type; it is read by
        // reflection and invoked with a new TapGesture, as a recognized tap would be, and
        // FingerGestureLua passes it on to OnTap.
        var onGesture = typeof(GestureRecognizerTS<TapGesture>).GetField("OnGesture", BindingFlags.NonPublic | BindingFlags.Instance);
        ((Delegate)onGesture.GetValue(go.GetComponent<TapRecognizer>())).DynamicInvoke(new TapGesture());
        typeof(PhysicsEventListener).GetMethod("OnTriggerEnter", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(go.GetComponent<PhysicsEventListener>(), new object[] { null });
        var clip = new AnimationClip { name = "clip", length = 2f };
        go.GetComponent<Animator>().runtimeAnimatorController.animationClips = new[] { clip };
        LogicDriverCSWrap.CallFunction(Book, "Listen");
        // Listen runs twice, yet only one 'hit' is expected, so a second AddEvent with the same
        // arguments must not add a second callback.
        LogicDriverCSWrap.CallFunction(Book, "Listen");
        foreach (AnimationEvent clipEvent in clip.events)
        {
            // Each event the clip now holds is raised by hand with its string parameter, as
            // playback reaching it would.
            go.GetComponent<AnimationEventHandler>().EvetHandler(clipEvent.stringParameter);
        }

        Assert.Equal("tap trigger hit", LogicDriverCSWrap.CallFunction(Book, "Got")[0]);
    }

    [Fact]
    public void AMemberOfTheBaseClassIsFoundUpTheChain()
    {
        object[] r = Run("local f = MaterialFactory.New() return f:GetRefCount('none'), f.TotalCount, f:Has('none')");

        Assert.Equal(new object[] { 0.0, 0.0, false }, r);
    }

    [Fact]
    public void AFieldIsSetThroughItsRegVarSetter()
    {
        // The chunk returns the userdata itself, so r[0] is the C# object whose fields the setters
        // changed.
        object[] r = Run("local v = ValidateNeoDB.New() v.DefaultWaitingTime = 5 v.SaveSS = true return v");

        ValidateNeoDB v = (ValidateNeoDB)r[0];
        Assert.Equal(5f, v.DefaultWaitingTime);
        Assert.True(v.SaveSS);
    }

    [Fact]
    public void AnEnumValueIsTheCSharpValueAndIntToEnumGivesTheSameOne()
    {
        // IntToEnum(1) being equal to ActivateOK means ActivateOK's value is 1; tostring gives the
        // member's name.
        object[] r = Run("return Prof.BookState.ActivateOK, Prof.BookState.IntToEnum(1) == Prof.BookState.ActivateOK, tostring(Prof.BookState.Padding2)");

        Assert.Equal(new object[] { Prof.BookState.ActivateOK, true, "Padding2" }, r);
    }

    [Fact]
    public void AStaticLibraryHasItsFunctionsAndVariablesWithoutAnInstance()
    {
        object[] r = Run("return ExtendCSharp.IsOdd(3), ExtendCSharp.IsOdd(4), ExtendCSharp.DefaultWebCameraHeight");

        Assert.Equal(new object[] { true, false, (double)ExtendCSharp.DefaultWebCameraHeight }, r);
    }

    [Fact]
    public void AStructWrittenBackWithSetBackIsWhatLuaHolds()
    {
        object[] none;
        LuaState state = NewState("function Same(item) return item end", out none);
        LuaFunction same = state.GetFunction("Same");

        same.BeginPCall();
        same.PushValue(new ResItem { Name = "a", Version = 1 });
        int idx = LuaDLL.lua_gettop(state.L);
        // idx is the top of the stack, the argument just pushed; the cast unboxes a copy, so
        // setting Version changes only the C# copy.
        ResItem item = (ResItem)ToLua.ToObject(state.L, idx);
        item.Version = 2;
        // SetBack writes the changed copy over the pushed value at idx; without it Same would
        // return Version 1.
        ToLua.SetBack(state.L, idx, item);
        same.PCall();
        ResItem back = (ResItem)same.CheckObject(typeof(ResItem));
        same.EndPCall();
        state.Dispose();

        Assert.Equal("a", back.Name);
        Assert.Equal(2, back.Version);
    }

    [Fact]
    public void ACSharpExceptionIsALuaErrorThatPcallCatches()
    {
        // pcall turns the exception from the missing file into false and a message naming the
        // path; the CRC of an empty string is zero, printed as eight hex digits.
        object[] r = Run("local ok, err = pcall(CRC32.GetFileCRC32, '/no/such/file') return ok, err, CRC32.GetBytesCRC32('')");

        Assert.Equal(false, r[0]);
        Assert.Contains("/no/such/file", (string)r[1]);
        Assert.Equal("00000000", r[2]);
    }

    [Fact]
    public void AnArgumentOfTheWrongTypeIsABadArgumentError()
    {
        object[] r = Run("return pcall(StaticLogicTable.Merge, StaticLogicTable.New(), 'x')");

        Assert.Equal(false, r[0]);
        Assert.Contains("bad argument #2 (StaticLogicTable expected, got string)", (string)r[1]);
    }

    [Fact]
    public void TypeCheckerPicksTheOverloadThatFitsTheArguments()
    {
        // The Lua string must reach the byte overload as its UTF-8 bytes for the two CRCs to
        // match.
        object[] r = Run("return CRC32.GetBytesCRC32('hello')");

        Assert.Equal(CRC32.GetBytesCRC32(Encoding.UTF8.GetBytes("hello")), r[0]);
    }
}

[Collection("fresh start")]
public class ServedBookTests
{
    readonly FreshStart _start;

    public ServedBookTests(FreshStart start)
    {
        _start = start;
    }

    [Fact]
    public void TheServedBooksMainReachesCSharpThroughTheWrapsFromTheStart()
    {
        string main = _start.Second.Substring(_start.Second.IndexOf(FreshStart.EntersTheBook));

        Assert.Contains("version table: MiniAppBundleCode 2, 2 projects", main);
        // The device ID must match the one the start left in the data folder's deviceid.txt,
        // trimmed of its line end.
        Assert.Contains("profile: device " + File.ReadAllText(Path.Combine(_start.Data, "deviceid.txt")).Trim() + ", book 021611 NotActivated", main);
        Assert.Contains("LuaCom Update 3", main);
        Assert.Contains("download 100% of 0 bytes", main);
    }
}
