/*
 * Each frame, while the source player is paused or playing and has a video texture, assigns that
 * texture to this object's material whenever it differs.
 */
using UnityEngine;

public class VideoCopyTexture : MonoBehaviour
{
    public MediaPlayerCtrl m_srcVideo;

    void Start()
    {
        
    }

    void Update()
    {
        if (m_srcVideo != null)
        {
            if (m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED
            || m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING)
            {
                if (m_srcVideo.GetVideoTexture() != null
                    && GetComponent<MeshRenderer>().material.mainTexture != m_srcVideo.GetVideoTexture())
                {
                    GetComponent<MeshRenderer>().material.mainTexture = m_srcVideo.GetVideoTexture();
                }
            }
        }
    }
}
