/*
 * Exposes the shared UIRegisterPanel singleton through a static property.
 */
using Assets.Scripts.Common.Manager.Asset;
using DG.Tweening;
using UnityEngine;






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
