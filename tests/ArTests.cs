/*
 * Each test enters a Lua book through LuaTests.EnterBook and reads what its Main left in Lua
 * globals by calling Got through LogicDriverCSWrap.CallFunction. The first test drives FMOD's
 * low-level and Studio wraps. The second builds EasyAR behaviours and hooks a Lua function on a
 * target's TargetLoad event, then raises and removes it from C#. The third sets the camera
 * direction, loads Vuforia datasets inside the started callback and turns the gyro on.
 */
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Audio, AR and the gyro from a book's Lua, each through LogicDriver as SwithScene starts it:
/// FMOD's and EasyAR's wraps on their stand-ins, and the app's own AR and gyro helpers.
/// </summary>
public class ArTests
{
    /// <summary>
    /// The book name that CallFunction takes to reach the entered book's functions.
    /// </summary>
    const string Book = "luabook";

    [Fact]
    public void TheBooksLuaPlaysASoundAndSetsAReverbField()
    {
        LuaTests.EnterBook(@"
function Main()
    local r, sys = FMOD.Factory.System_Create(nil)
    sys:init(32, FMOD.INITFLAGS.NORMAL, nil)
    local _, sound = sys:createSound('a.wav', FMOD.MODE.DEFAULT, nil)
    local _, channel = sys:playSound(sound, nil, false, nil)
    channel:setVolume(0.5)
    channel:setPaused(true)
    sound:release()
    sys:release()
    local _, studio = FMOD.Studio.System.create(nil)
    local _, bank = studio:loadBankFile('Master.bank', FMOD.Studio.LOAD_BANK_FLAGS.NORMAL, nil)
    local _, event = studio:getEvent('event:/a', nil)
    local reverb = FMOD.REVERB_PROPERTIES.New()
    reverb.DecayTime = 1500
    got = { r, sys, channel, event, reverb.DecayTime }
end
function Got() return table.unpack(got) end");

        object[] r = LogicDriverCSWrap.CallFunction(Book, "Got");
        Assert.Equal(FMOD.RESULT.OK, r[0]);
        Assert.IsType<FMOD.System>(r[1]);
        Assert.IsType<FMOD.Channel>(r[2]);
        Assert.IsType<FMOD.Studio.EventDescription>(r[3]);
        // Lua numbers come back as double, so the DecayTime set to 1500 compares as 1500.0.
        Assert.Equal(1500.0, r[4]);
    }

    /// <summary>No image is tracked here, so the test raises the load the tracker would report.</summary>
    [Fact]
    public void TheBooksLuaIsRefusedTheKeyAndAddsAndRemovesATargetEvent()
    {
        LuaTests.EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    refused = EasyAR.ARBuilder.New():InitializeEasyAR('key')
    target = UnityEngine.GameObject.New('target'):AddComponent(typeof('EasyAR.ImageTargetBehaviour'))
    target.Path = 'a.jpg'
    target.Name = 'a'
    target.Size = Vector2.New(1, 1)
    local tracker = UnityEngine.GameObject.New('tracker'):AddComponent(typeof('EasyAR.ImageTrackerBehaviour'))
    target:Bind(tracker)
    tracker:LoadImageTargetBehaviour(target)
    target.TargetLoad = target.TargetLoad + OnLoad
    local video = UnityEngine.GameObject.New('video'):AddComponent(typeof('EasyAR.VideoPlayerBehaviour'))
    video.Path = 'a.mp4'
    video.EnableLoop = true
    loop = video.EnableLoop
end
function OnLoad(target, tracker, status) loaded = tostring(status) end
function Remove() target.TargetLoad = target.TargetLoad - OnLoad end
function Got() return refused, loaded, loop end");
        var target = Object.FindObjectOfType<EasyAR.ImageTargetBehaviour>();

        ((System.Delegate)LuaMisc.GetEventHandler(target, typeof(EasyAR.ImageTargetBaseBehaviour), "TargetLoad"))
            .DynamicInvoke(target, Object.FindObjectOfType<EasyAR.ImageTrackerBehaviour>(), false);
        // Remove runs after the invoke, so `loaded` is already set; afterwards the event has no
        // handler left.
        LogicDriverCSWrap.CallFunction(Book, "Remove");

        // The first value is InitializeEasyAR's result for 'key', and the last is EnableLoop read
        // back after being set.
        Assert.Equal(new object[] { false, "false", true }, LogicDriverCSWrap.CallFunction(Book, "Got"));
        Assert.Null(LuaMisc.GetEventHandler(target, typeof(EasyAR.ImageTargetBaseBehaviour), "TargetLoad"));
    }

    [Fact]
    public void TheBooksLuaSetsTheArCameraLoadsADataSetAndTurnsTheGyroOn()
    {
        // The gyro is reset first, so the later asserts show that the book enabled it and changed
        // the interval to 1/30.
        Input.gyro.enabled = false;
        Input.gyro.updateInterval = 0.0167f;
        ARCommonPropertyCSWrap.Instance.Init();
        LuaTests.EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    UnityEngine.GameObject.New('camera'):AddComponent(typeof('EasyAR.CameraDeviceBehaviour'))
    ExtendEasyAR.SetCameraDeviceDir(2)
    UnityEngine.GameObject.New('vuforia'):AddComponent(typeof('Vuforia.VuforiaBehaviour'))
    ExtendVuforia.RegisterVuforiaStartedCallback(function()
        local dir = package.path:match('^(.*)[/\\]%?%.lua')
        found, missing = ExtendVuforia.LoadDataset(dir .. '/book.xml'), ExtendVuforia.LoadDataset(dir .. '/none.xml')
        ExtendVuforia.StopTrack()
        ExtendVuforia.StartTrack()
    end)
    ARCommonPropertyCSWrap.Instance.CameraMode = ARCommonProperty.ARCameraMode.Gyro
    GyroHelper.UpdateTransform(UnityEngine.GameObject.New('turned'):AddComponent(typeof('UnityEngine.Transform')))
end
function Got() return found, missing end");
        // Written after Main ran but before any frame. The started callback runs during the
        // frames, and takes the directory of package.path's first "?.lua" entry, so book.xml
        // exists by then while none.xml does not.
        File.WriteAllText(Path.Combine(StaticConst.ResourcePath, "lua", "book.xml"), "<QCARConfig/>");

        // Run's result is not asserted; the Got assert below fails if the callback never ran.
        EngineLoop.Run(1f, () => LogicDriverCSWrap.CallFunction(Book, "Got")[0] != null);

        // SetCameraDeviceDir(2) leaves the camera set to the front device.
        Assert.Equal(EasyAR.CameraDevice.Device.Front, Object.FindObjectOfType<EasyAR.CameraDeviceBehaviour>().CameraDeviceType);
        Assert.Equal(new object[] { true, false }, LogicDriverCSWrap.CallFunction(Book, "Got"));
        Assert.True(Vuforia.TrackerManager.Instance.GetTracker<Vuforia.ObjectTracker>().IsActive);
        Assert.True(Input.gyro.enabled);
        Assert.Equal(1f / 30f, Input.gyro.updateInterval);
        // Precision 1 compares to one decimal place, so an x angle that rounds to 90.0 passes.
        Assert.Equal(90f, GameObject.Find("turned").transform.eulerAngles.x, 1);
    }
}
