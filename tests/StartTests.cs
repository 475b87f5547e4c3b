/*
 * Checks the app's start and two of its helpers: a whole player run with no server setting,
 * MonoBehaviourSingleton's lookup by object name, and the profile's save and reload through Utils
 * and ProfParser.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartUpShowsTheSplashThenTheMessageBoxWhenNoServerAnswers()
    {
        // No GAME_SERVER is given, so the data fetch fails and the message box opens; six seconds
        // of waiting leave time for it before the dump.
        string output = AppRun.Player(AppRun.NewDataFolder(), "wait 6\ndump\nquit\n");

        Assert.Contains("-->Start End", output);
        Assert.Contains("UI Init: ui/uipanelad->True", output);
        Assert.Contains("[Info]:GetData->FatalError", output);
        string dump = output.Substring(output.IndexOf("> dump"));
        Assert.Contains("obnotra-uiroot", dump);
        Assert.Contains("  ui/uipanelad.bytes#", dump);
        Assert.Contains("  ui/uipanelmessagebox.bytes#", dump);
        Assert.Contains("btn_ok", dump);
    }

    [Fact]
    public void GetFindsOneComponentPerNameAndTheSceneObjectsByTheirNames()
    {
        AppRun.Engine();
        Pumps one = MonoBehaviourSingleton<Pumps>.Get("one");

        Assert.Same(one, MonoBehaviourSingleton<Pumps>.Get("one"));
        Assert.NotSame(one, MonoBehaviourSingleton<Pumps>.Get("two"));
        Assert.Equal("one", one.gameObject.name);
        // Passing false looks the name up without making an object.
        Assert.Null(MonoBehaviourSingleton<Pumps>.Get("three", false));

        Pumps scene = new GameObject("scene").AddComponent<Pumps>();
        Assert.Same(scene, MonoBehaviourSingleton<Pumps>.Get("scene", false));

        Object.Destroy(one.gameObject);
        // Destroy takes effect at the frame's end, so a frame runs before Get must make a new one.
        EngineLoop.Frame();
        Pumps again = MonoBehaviourSingleton<Pumps>.Get("one");
        Assert.NotSame(one, again);
        Assert.True(again != null);
    }

    [Fact]
    public void TheProfileIsMadeOnceThenSavedAndLoadedBack()
    {
        AppRun.Engine();
        // Clearing the profile makes ReadProfile create and write a new one keyed to the device.
        Singleton<ProfManager>.Instance.Profile = null;
        Utils.ReadProfile();
        Assert.True(File.Exists(Utils.ProfileIOPath));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, Singleton<ProfManager>.Instance.Profile.DeviceID);

        Singleton<ProfManager>.Instance.Profile.AddState("021611", Prof.BookState.ActivateOK);
        ProfParser.Save();
        Singleton<ProfManager>.Instance.Profile = null;
        Utils.ReadProfile();

        Assert.Equal(Prof.BookState.ActivateOK, Singleton<ProfManager>.Instance.Profile.GetState("021611"));
    }
}
