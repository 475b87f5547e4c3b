/*
 * Shows a Texture2D from the shared Texture2DFactory on this object's RawImage. Init starts an
 * asynchronous load through SetTexture, and the callback does the rest: it releases any previous
 * texture via Takeback, assigns the new one and fires LoadEndDelegate. _InInit marks a load in
 * flight, so further Init calls are ignored until it ends. When Uninit or OnDestroy clears that
 * flag, a late callback hands the freshly loaded texture straight back.
 */
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
public class FixedPointRawPNGPicker : MonoBehaviour
{
    private bool _InInit = false;

    private RawImage _textureContainer;

    /// <summary>
    /// Shrunk name of the texture currently shown; empty means nothing is held and Uninit has
    /// nothing to release.
    /// </summary>
    private string _currentName = string.Empty;
    public GameObjectDelegate LoadEndDelegate { set; get; }

    public void Init(string abName, bool makePixelPerfect)
    {
        SetTexture(abName, makePixelPerfect);
    }

    public void Uninit()
    {
        if (_InInit)
        {
            _InInit = false;
        }
        if (!string.IsNullOrEmpty(_currentName))
        {
            if (_textureContainer != null)
            {
                // The RawImage is detached before Takeback so it no longer references the returned
                // texture.
                _textureContainer.texture = null;
            }
            Singleton<AssetCreater>.Instance.Texture2DFactory.Takeback(_currentName);
            if (_textureContainer != null)
            {
                _textureContainer.color = new Color(0, 0, 0, 0);
            }
            _currentName = string.Empty;
        }
    }

    void OnDestroy()
    {
        Uninit();
        LoadEndDelegate = null;
    }

    private void SetTexture(string abName, bool makePixelPerfect)
    {
        if (_InInit)
            return;
        _InInit = true;
        abName = abName.ShrinkABName();
        // If the requested name is already shown (ignoring case), nothing is reloaded, and the
        // flag is reset so later calls still work.
        if (string.Compare(abName, _currentName, System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            _InInit = false;
            return;
        }
        _textureContainer = GetComponent<RawImage>();
        // The image stays hidden until a load succeeds; after a failed load it remains
        // transparent.
        _textureContainer.color = new Color(0, 0, 0, 0);
        Singleton<AssetCreater>.Instance.Texture2DFactory.AsynLoad(abName, 1, null, (bool state, string returnedName) =>
        {
            // Uninit ran while loading, so the just-loaded texture is returned instead of shown.
            if (_InInit == false)
            {
                if (state)
                {
                    Singleton<AssetCreater>.Instance.Texture2DFactory.Takeback(returnedName);
                }
                return;
            }
            if (state)
            {
                if (string.IsNullOrEmpty(_currentName) == false)
                {
                    if (_textureContainer != null)
                    {
                        _textureContainer.texture = null;
                    }
                    Singleton<AssetCreater>.Instance.Texture2DFactory.Takeback(_currentName);
                }
                Texture2D t = Singleton<AssetCreater>.Instance.Texture2DFactory.Retrive(returnedName);
                _textureContainer.texture = t;
                _textureContainer.color = Color.white;
                if (makePixelPerfect)
                {
                    _textureContainer.SetNativeSize();
                }
                _currentName = abName;
                if (LoadEndDelegate != null)
                {
                    LoadEndDelegate(this.gameObject);
                }
            }
            _InInit = false;
        });
    }
}
