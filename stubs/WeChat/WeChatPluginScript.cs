// Stand-in for the WeChat sharing plug-in (a device SDK service): WeChat is not installed here, and Share
// sends nothing.
using UnityEngine;

public class WeChatPluginScript : MonoBehaviour
{
    public enum ShareType
    {
        SHARETYPE_IMAGE,
    }

    public enum imageUploadType
    {
        TYPE_TEXTURE,
    }

    public bool m_isWeChatInstalled;
    public bool m_isMomentsSupported;
    public bool m_isMoments;
    public ShareType m_shareType;
    public imageUploadType m_contentImageType;
    public Texture2D m_contentImage;
    public imageUploadType m_thumbType;
    public Texture2D m_thumbImage;
    public string m_title;
    public string m_desc;

    public void Share()
    {
    }
}
