/*
 * Shows a factory-loaded Texture2D on this object's Image by wrapping it in a Sprite that this
 * component creates itself. Init starts an asynchronous load, and _InInit blocks further Init
 * calls until the callback finishes; when Uninit clears the flag, a late callback returns the
 * texture unused. The Sprite is owned here while the Texture2D goes through Texture2DFactory, so
 * each release destroys the sprite and passes the name to Takeback.
 */
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class FixedPointSpritePicker : MonoBehaviour
{
    private bool _InInit = false;
    private Image _textureContainer;
    
    /// <summary>
    /// Shrunk name of the texture behind the current sprite; empty when nothing is held.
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
                // The sprite was made by Sprite.Create in this class, so it is destroyed here
                // rather than handed to the factory.
                Object.DestroyImmediate(_textureContainer.sprite);
                _textureContainer.sprite = null;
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
        // The requested name is already shown (case-insensitive), so there is nothing to load and
        // the flag is reset.
        if (string.Compare(abName, _currentName, System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            _InInit = false;
            return;
        }
        _textureContainer = GetComponent<Image>();
        // 暂时将_textureContainer设置为全透明的，防止Image会在创建时自动调用SetNativeSize改变图片大小
        _textureContainer.color = new Color(0, 0, 0, 0);
        Singleton<AssetCreater>.Instance.Texture2DFactory.AsynLoad(abName, 1, null, (bool state, string returnedName) =>
        {
            // Uninit ran during the load, so the texture is handed back unused.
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
                // 释放旧图片
                if (string.IsNullOrEmpty(_currentName) == false)
                {
                    if (_textureContainer != null)
                    {
                        Object.DestroyImmediate(_textureContainer.sprite);
                        _textureContainer.sprite = null;
                    }
                    Singleton<AssetCreater>.Instance.Texture2DFactory.Takeback(_currentName);
                }
                // 释放上一次创建的
                Object.DestroyImmediate(_textureContainer.sprite);
                Texture2D t = Singleton<AssetCreater>.Instance.Texture2DFactory.Retrive(returnedName);
                // The rect spans the whole texture (a 256x128 texture gives Rect(0,0,256,128)),
                // and a pivot of Vector2.zero places the pivot at the bottom-left corner.
                _textureContainer.sprite = Sprite.Create(t, new Rect(0, 0, t.width, t.height), Vector2.zero);
                _textureContainer.color = Color.white;
                if (makePixelPerfect)
                {
                    _textureContainer.SetNativeSize();
                }
                // The name is set only after success, so a failed load leaves the previous name
                // and sprite in place.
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
