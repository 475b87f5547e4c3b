/*
 * Boots the application from a persistent singleton and tears down its asset system on shutdown.
 * Awake runs the synchronous setup first, then chains the asynchronous steps as nested callbacks,
 * so each starts only after the previous one reports completion. On quit it clears the shared
 * thread flag and, when the quit was requested for an upgrade, opens the URL supplied with that
 * request.
 */
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;

public static class StartCSWrap
{
    /// <summary>
    /// Fetches the NeoStart singleton keyed by its lowercased type name, "neostart".
    /// </summary>
    public static NeoStart Instance
    {
        get { return MonoBehaviourSingleton<NeoStart>.Get(typeof(NeoStart).ToString().ToLower(), true); }
    }
}


public class NeoStart : MonoBehaviourSingleton<NeoStart>
{
    protected override void Awake()
    {
        base.Awake();
        StaticConst.Init();
        Singleton<UGUIManager>.Instance.Init();
        iPhoneSpeaker.ForceToSpeaker();

        // Order: VersionPreClear completes, then the profile is read and StartBase runs, then the
        // ad panel is initialised and shown only when its Init callback fires.
        ExtendCSharp.VersionPreClear(() =>
        {
            Utils.ReadProfile();
            ExtendCSharp.StartBase(() =>
            {
                Singleton<UIAdPanel>.Instance.Init(() =>
                {
                    Singleton<UIAdPanel>.Instance.Show();
                });
            });
        });
    }

    public override bool Init()
    {
        return false;
    }

    /// <summary>
    /// Releases the held entries of both factories before uninitialising AssetCreater itself.
    /// </summary>
    public override void Uninit()
    {
        Singleton<AssetCreater>.Instance.AssetFactory.RemoveUnloadHoldAll();
        Singleton<AssetCreater>.Instance.SolidObjectFactory.RemoveHoldAll();
        Singleton<AssetCreater>.Instance.Uninit();
    }

    public void Quit()
    {
        
    }

    private void OnApplicationQuit()
    {
        StaticConst.ThreadEvent = false;

        if (ExtendCSharp.CurrentApplicationQuitEnum == ExtendCSharp.ApplicationQuitEnum.UpgradeAPP)
        {
            // The as cast gives null for a parameter that is not a string, and the empty check
            // then skips it like an empty URL.
            string url = ExtendCSharp.CurrentApplicationQuitParam as string;
            if (!string.IsNullOrEmpty(url))
            {
                Application.OpenURL(url);
            }
        }
    }

    private void OnApplicationFocus(bool focusStatus)
    {
    }
}
