/*
 * Each test drives scene and device components in the engine of this process. It calls
 * AppRun.Engine for a new data folder and frame step, builds components through Make, then
 * advances game time with EngineLoop.Run or Frame and checks positions, sprites, material offsets
 * or panel state. The child lock test reuses the zhaozhao files that the shared FreshStart fixture
 * downloaded. The recording tests point the microphone at a WAV file and redirect Console, and
 * restore both in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The child lock's long press through the player's press, the microphone's recording through a
/// book's Lua to the speech-recognition service, and the scene components that Unity drives from
/// their prefabs, each made with its fields set before it wakes, as a prefab sets them.
/// </summary>
[Collection("fresh start")]
public class DeviceTests
{
    /// <summary>
    /// The shared fixture. The child lock test copies from its Data folder, which holds the base
    /// that the player downloaded.
    /// </summary>
    readonly FreshStart _start;

    public DeviceTests(FreshStart start)
    {
        _start = start;
    }

    /// <summary>
    /// An inactive object gets the component, then its fields, then wakes, as a prefab's instance.
    /// </summary>
    static T Make<T>(Action<T> fields, params Type[] others) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        // The object is inactive while components are added, so Awake and OnEnable only run at
        // SetActive(true), after fields has set the values. The others are added first, so T can
        // find them (Image for AnimImage, MeshFilter for SphereMirror).
        go.SetActive(false);
        foreach (Type other in others)
        {
            go.AddComponent(other);
        }
        T component = go.AddComponent<T>();
        fields(component);
        go.SetActive(true);
        return component;
    }

    [Fact]
    public void TheChildLockOpensAfter900SecondsAndOnlyTheRightShapeHeldTwoSecondsClosesIt()
    {
        // Frames of 0.25 s make 900 s of game time cost only about 3600 frames.
        string data = AppRun.Engine(0.25f);
        // Copies the base's zhaozhao tree into the new data folder, keeping relative paths, so the
        // lock panel's UI can load there.
        foreach (string file in Directory.GetFiles(Path.Combine(_start.Data, "zhaozhao"), "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(data, Path.GetRelativePath(_start.Data, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        StaticConst.Init();
        // The UI manager is reached through a process-wide singleton, so it is uninitialised and
        // then initialised again for this engine.
        Singleton<UGUIManager>.Instance.Uninit();
        Singleton<UGUIManager>.Instance.Init();
        bool started = false;
        ExtendCSharp.StartBase(() => started = true);
        // Run returns whether StartBase's callback fired within 30 s of game time.
        Assert.True(EngineLoop.Run(30f, () => started));
        ExtendCSharp.InitLockPanel();
        UILockPanel panel = Singleton<UILockPanel>.Instance;

        // 898 s and then 3 s bracket the 900 s mark: the panel is still hidden at 898 s and is
        // shown by 901 s.
        EngineLoop.Run(898f);
        Assert.False(panel.IsShow);
        EngineLoop.Run(3f);
        Assert.True(panel.IsShow);
        // The opened lock has no back object under the UI root, so the shapes are the only
        // controls left.
        Assert.Null(Commands.FindUnderRoot("uipanellock.bytes/UIInforLock/back"));

        Func<string, GameObject> shape = name => Commands.FindUnderRoot("uipanellock.bytes/UIInforLock/BtnList/" + name);
        // Puk names the shape the panel expects. The wrong shape is "z" when that is "y", and "y"
        // otherwise. Holding the wrong shape for 2.5 s and the right one for 0.5 s both leave the
        // panel shown; only the right one held for 2.5 s closes it.
        string right = UILockPanel.SetIsAction.Puk;
        Commands.Press(shape(right == "y" ? "z" : "y"), 2.5f);
        Assert.True(panel.IsShow);
        Commands.Press(shape(right), 0.5f);
        Assert.True(panel.IsShow);
        Commands.Press(shape(right), 2.5f);
        Assert.False(panel.IsShow);
    }

    /// <summary>
    /// Main starts the recording; Update ends it with lan once `after` seconds of game time have passed,
    /// and Answer gives the text the Lua got, in brackets.
    /// </summary>
    static string Record(string wav, float after, string lan, StringWriter printed)
    {
        TextWriter console = Console.Out;
        // From here the microphone reads from the WAV file until it is reset to null in the
        // finally block.
        Microphone.UseFile(wav);
        // The Console is redirected so the [SpeechRecognition] lines land in printed for the
        // caller to check.
        Console.SetOut(printed);
        try
        {
            LuaTests.EnterBook(@"
t = 0
function Main() ExtendCSharp.StartRecord() end
function Update(dt)
    t = t + dt
    if t >= " + after + @" and not ended then
        ended = true
        ExtendCSharp.EndRecord(function(text) answer = '[' .. text .. ']' end, '" + lan + @"')
    end
end
function Answer() return answer end", 0.25f);
            // Allows one second past `after` and stops as soon as EndRecord's callback has set
            // answer.
            EngineLoop.Run(after + 1f, () => LogicDriverCSWrap.CallFunction("luabook", "Answer")[0] != null);
        }
        finally
        {
            Console.SetOut(console);
            Microphone.UseFile(null);
        }
        // Answer is null if the callback never ran.
        return (string)LogicDriverCSWrap.CallFunction("luabook", "Answer")[0];
    }

    [Fact]
    public void SpeechMadeByEspeakAndRecordedAsLongAsItLastsComesBackToLuaAsItsWords()
    {
        string wav = Path.Combine(AppRun.NewDataFolder(), "yes.wav");
        // espeak-ng writes the spoken word "yes" to the WAV. One second of recording covers it.
        System.Diagnostics.Process.Start("espeak-ng", new[] { "-w", wav, "yes" }).WaitForExit();

        Assert.Equal("[yes]", Record(wav, 1f, "en", new StringWriter()));
    }

    [Fact]
    public void ARecordingEndedEarlyHandsTheServiceOnlyWhatWasHeardAtTheAskedFrequency()
    {
        string wav = Path.Combine(AppRun.NewDataFolder(), "speech.wav");
        var pcm = new MemoryStream();
        var w = new BinaryWriter(pcm);
        // A hand-built 16-bit mono PCM WAV: 8000 Hz, byte rate 16000, block align 2. Its 16000
        // samples of 1000 make 2 s of sound and 32000 data bytes. BinaryWriter writes the ints
        // little-endian, as WAV needs.
        w.Write("RIFF".ToCharArray()); w.Write(36 + 2 * 16000); w.Write("WAVEfmt ".ToCharArray());
        w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
        w.Write("data".ToCharArray()); w.Write(2 * 16000);
        for (int i = 0; i < 16000; i++)
        {
            w.Write((short)1000);
        }
        File.WriteAllBytes(wav, pcm.ToArray());
        var printed = new StringWriter();

        // Ending at 0.5 s hands on only what was heard, at 16000 Hz: 0.5 × 16000 samples × 2 bytes
        // = 16000 bytes, not the file's 32000 bytes at 8000 Hz. No zh model is served, so the text
        // is empty.
        Assert.Equal("[]", Record(wav, 0.5f, "zh", printed));
        Assert.Contains("[SpeechRecognition] 16000 bytes of PCM at 16000 Hz, language zh", printed.ToString());
        Assert.Contains("[SpeechRecognition] no model is served here for zh", printed.ToString());
    }

    [Fact]
    public void AnimationQueueSlidesEachTargetBackFrom800UnitsAwayOverItsTween()
    {
        AppRun.Engine();
        Transform[] targets = { new GameObject("up").transform, new GameObject("left").transform };
        targets[1].localPosition = new Vector3(10, 20, 0);
        // The direction offsets are applied on waking, so they show right after Make, before any
        // frame. Up adds 800 to y (0 → 800); Left takes 800 from x (10 → -790).
        Make<AnimationQueue>(q => { q.targets = targets; q.directions = new[] { Direction.Up, Direction.Left }; });

        Assert.Equal(new Vector3(0, 800, 0), targets[0].localPosition);
        Assert.Equal(new Vector3(-790, 20, 0), targets[1].localPosition);
        // At 0.05 s a frame, 0.15 s leaves the first target part way back. The further 0.5 s
        // brings both back to where they started.
        EngineLoop.Run(0.15f);
        Assert.InRange(targets[0].localPosition.y, 1f, 799f);
        EngineLoop.Run(0.5f);
        Assert.Equal(new Vector3(0, 0, 0), targets[0].localPosition);
        Assert.Equal(new Vector3(10, 20, 0), targets[1].localPosition);
    }

    [Fact]
    public void AnimImageShowsTheNextSpriteEveryGapFrames()
    {
        AppRun.Engine();
        Sprite[] sprites = { Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero) };
        Image image = Make<AnimImage>(a => { a.SpriteList = sprites; a.Gap = 2; }, typeof(Image)).GetComponent<Image>();

        var shown = new List<Sprite>();
        for (int i = 0; i < 6; i++)
        {
            EngineLoop.Frame();
            shown.Add(image.sprite);
        }
        // The first frame has no sprite yet. After that the sprite changes every 2 frames,
        // starting with index 1: null, s1, s1, s0, s0, s1.
        Assert.Equal(new[] { null, sprites[1], sprites[1], sprites[0], sprites[0], sprites[1] }, shown);
    }

    [Fact]
    public void FrameAnimShowsTheTileOfTheFrameDueAtItsFps()
    {
        AppRun.Engine();
        var mat = new Material();
        // tileuv is 1/w by 1/h for a 4 by 2 sheet of 8 tiles.
        Make<FrameAnim>(f => { f.mat = mat; f.tileuv = new Vector2(0.25f, 0.5f); f.w = 4; f.h = 2; f.num = 8; f.fps = 10; });

        EngineLoop.Run(0.55f);

        // 0.55 s at 10 fps makes frame 5 due. On a 4-wide sheet that is column 1, row 1, giving an
        // offset of (1 × 0.25, 1 × 0.5). The scale is tileuv itself.
        Assert.Equal(new Vector2(0.25f, 0.5f), mat.GetTextureOffset("_MainTex"));
        Assert.Equal(new Vector2(0.25f, 0.5f), mat.GetTextureScale("_MainTex"));
    }

    [Fact]
    public void MmParticleRotationTurnsItsObjectAboutTheAxisAtItsSpeedLocallyOrInTheWorld()
    {
        AppRun.Engine();
        var parent = new GameObject("parent").transform;
        parent.rotation = Quaternion.AngleAxis(90, Vector3.forward);
        MmParticleRotation local = Make<MmParticleRotation>(r => { r.Axis = Vector3.up; r.RotateSpeed = 90; r.Coord = MmParticleRotation._eCoord.Local; });
        MmParticleRotation world = Make<MmParticleRotation>(r => { r.Axis = Vector3.up; r.RotateSpeed = 90; r.Coord = MmParticleRotation._eCoord.World; });
        // With worldPositionStays false, the local rotation stays identity, so the world rotation
        // starts as the parent's 90° roll about z.
        world.transform.SetParent(parent, false);

        EngineLoop.Run(1f);

        // Local turns about the object's own axis. With no parent, 90° about y takes forward to
        // right.
        Assert.True(Vector3.Distance(Vector3.right, local.transform.localRotation * Vector3.forward) < 0.01f);
        // World turns about the world axis, so the world-up turn comes on top of the parent's
        // roll, and the expected up vector is composed in that order.
        Vector3 up = Quaternion.AngleAxis(90, Vector3.up) * parent.rotation * Vector3.up;
        Assert.True(Vector3.Distance(up, world.transform.rotation * Vector3.up) < 0.01f);
    }

    [Fact]
    public void DelayShowsItsFirstChildAfterTheDelay()
    {
        AppRun.Engine();
        // The child is made inside fields, so it already exists when Delay wakes.
        Delay delay = Make<Delay>(d => { d.delayTime = 0.5f; new GameObject("particle").transform.SetParent(d.transform, false); });

        delay.StartDelay();
        GameObject child = delay.transform.GetChild(0).gameObject;
        // 0.4 s and a further 0.2 s bracket the 0.5 s delay.
        EngineLoop.Run(0.4f);
        Assert.False(child.activeInHierarchy);
        EngineLoop.Run(0.2f);
        Assert.True(child.activeInHierarchy);
    }

    [Fact]
    public void SphereMirrorMirrorsItsMeshsUs()
    {
        AppRun.Engine();
        // u becomes 1 − u and v is kept: (0.2, 0.7) → (0.8, 0.7) and (1, 0) → (0, 0).
        SphereMirror mirror = Make<SphereMirror>(m => m.GetComponent<MeshFilter>().mesh.uv = new[] { new Vector2(0.2f, 0.7f), new Vector2(1f, 0f) }, typeof(MeshFilter));

        EngineLoop.Frame();

        Assert.Equal(new[] { new Vector2(0.8f, 0.7f), new Vector2(0f, 0f) }, mirror.GetComponent<MeshFilter>().mesh.uv);
    }

    [Fact]
    public void TheNeoHandlersHandTheirEventsToTheirCallbacksAndTheJoyStickMovesItsThumb()
    {
        AppRun.Engine();
        Singleton<UGUIManager>.Instance.Uninit();
        Singleton<UGUIManager>.Instance.Init();
        var got = new List<string>();
        var go = new GameObject("target");
        go.AddComponent<NeoPointerEnterHandler>().Callback = g => got.Add("enter " + g.name);
        go.AddComponent<NeoPointerDownHandler>().Callback = (g, p) => got.Add("down");
        go.AddComponent<NeoPointerUpHandler>().Callback = (g, p) => got.Add("up " + g.name);
        go.AddComponent<NeoPointerClickHandler>().Callback = (g, p) => got.Add("click " + g.name);
        go.AddComponent<NeoPointerExitHandler>().Callback = g => got.Add("exit " + g.name);
        // A press held for 0 s still goes through enter, down, up, click and exit in that order.
        // The down callback adds no name.
        Commands.Press(go, 0f);
        Assert.Equal(new[] { "enter target", "down", "up target", "click target", "exit target" }, got);

        RectTransform panel = new GameObject("panel").AddComponent<RectTransform>();
        RectTransform thumb = new GameObject("thumb").AddComponent<RectTransform>();
        panel.sizeDelta = new Vector2(200, 200);
        Vector2 dragged = Vector2.zero;
        NeoJoyStickHandler stick = Make<NeoJoyStickHandler>(j =>
        {
            foreach ((string field, RectTransform value) in new[] { ("joyPanel", panel), ("joyRoot", j.GetComponent<RectTransform>()), ("joyThumb", thumb) })
            {
                // The three fields are private, so they are set by reflection. joyRoot is the
                // stick's own RectTransform, added through Make's others.
                typeof(NeoJoyStickHandler).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(j, value);
            }
            j.DragCallback = (v, g) => dragged = v;
        }, typeof(RectTransform));
        var data = new PointerEventData(null) { position = new Vector2(10, 10) };
        stick.OnBeginDrag(data);
        data.position = new Vector2(40, 50);
        stick.OnDrag(data);
        // A drag from (10, 10) to (40, 50) is a move of (30, 40), length 50, well inside the 200
        // by 200 panel. It reaches the callback and the thumb unchanged.
        Assert.Equal(new Vector2(30, 40), dragged);
        Assert.Equal(new Vector2(30, 40), thumb.anchoredPosition);
        stick.OnEndDrag(data);
        // Ending the drag recentres the thumb and hides the panel.
        Assert.Equal(Vector2.zero, thumb.anchoredPosition);
        Assert.False(panel.gameObject.activeInHierarchy);
    }
}
