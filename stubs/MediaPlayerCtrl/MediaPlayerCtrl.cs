// Stand-in for Easy Movie Texture's MediaPlayerCtrl (a video player component; native decoder): Load and
// UnLoad take the file, but no video is decoded here, so the state stays NOT_READY and there is no texture.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public enum MEDIAPLAYER_STATE
    {
        NOT_READY,
        PLAYING,
        PAUSED,
    }

    public string m_strFileName;
    public GameObject[] m_TargetMaterial = new GameObject[0];
    public bool m_bLoop;

    public void Load(string strFileName)
    {
        m_strFileName = strFileName;
    }

    public void UnLoad()
    {
        m_strFileName = null;
    }

    public MEDIAPLAYER_STATE GetCurrentState()
    {
        return MEDIAPLAYER_STATE.NOT_READY;
    }

    public Texture2D GetVideoTexture()
    {
        return null;
    }
}
