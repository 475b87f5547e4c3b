/*
 * Loading-screen panel that loads its asset by Name, marks that asset held, and tints its
 * background each time it is shown.
 */
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;
using UnityEngine.UI;

public class UILoadingPanel : UIBase<UILoadingPanel>
{
    public override string Name
    {
        get
        {
            return "ui/uipanelloading";
        } 
    }

    private Image _background;

    protected override void InitCore()
    {
        Singleton<AssetCreater>.Instance.SolidObjectFactory.AddHold(Name);
        _background = Transform.FindChild("background").GetComponent<Image>();
    }

    protected override void ShowCore()
    {
        // The background child may carry a RawImage instead of an Image; the Image lookup then
        // gives null, and the RawImage, fetched again on each show, is tinted instead.
        if (_background == null)
        {
            Transform.FindChild("background").GetComponent<RawImage>().color = ExtendCSharp.GetBackgroundColor();
        }
        else
        {
            _background.color = ExtendCSharp.GetBackgroundColor();
        }
    }
}
