using Assets.Script.Interface;
using Assets.Scripts.Common.Manager.Asset;
using Assets.Scripts.Common.Manager.Audio;
using Assets.Scripts.Common.Manager.Message;
using Assets.Scripts.Common.Manager.Net;
using Assets.Scripts.Common.Manager.Pay;
using Assets.Scripts.Common.Manager.UI;
using DG.Tweening;
using UnityEngine;
using KidsActivitesDB;
using Hdg.MiCodeScanUtil;






/// <summary>
/// Gives static access to the shared UIRegisterPanel singleton, so every caller gets the same
/// instance.
/// </summary>
public static class UIRegisterPanelCSWrap
{
    public static UIRegisterPanel Instance
    {
        get
        {
            return Singleton<UIRegisterPanel>.Instance;
        }
    }

}
