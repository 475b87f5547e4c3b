// Stand-in for the EasyAR SDK's video player on a target, a plain stand-in: no camera, no tracking, and
// no video. The settings are kept; opening does nothing, the play calls return false, the sizes and
// positions are 0, and no event fires on its own.
using System;
using UnityEngine;

namespace EasyAR
{
    public class VideoPlayer
    {
        public enum VideoType
        {
            Normal,
            TransparentSideBySide,
            TransparentTopAndBottom,
        }
    }

    public class VideoPlayerBaseBehaviour : MonoBehaviour
    {
        public enum ScaleMode
        {
            None,
            FitWidth,
            FitHeight,
            Fit,
            Fill,
        }

        public enum ScalePlane
        {
            XY,
            XZ,
            YX,
            YZ,
            ZX,
            ZY,
        }

        public string Path { get; set; }
        public StorageType Storage { get; set; }
        public VideoPlayer.VideoType Type { get; set; }
        public VideoPlayer VideoPlayer { get; set; }
        public bool OpenWhenStart { get; set; }
        public bool EnableAutoPlay { get; set; }
        public bool EnableLoop { get; set; }
        public bool DisplayTextMessage { get; set; }
        public float Volume { get; set; }
        public ScaleMode VideoScaleMode { get; set; }
        public ScalePlane VideoScalePlane { get; set; }
        public float VideoScaleFactorBase { get; set; }

        public event EventHandler VideoReadyEvent;
        public event EventHandler VideoReachEndEvent;
        public event EventHandler VideoErrorEvent;

        public void Open()
        {
        }

        public void Close()
        {
        }

        public bool Play()
        {
            return false;
        }

        public bool Pause()
        {
            return false;
        }

        public bool Stop()
        {
            return false;
        }

        public bool Seek(int position)
        {
            return false;
        }

        public int Width()
        {
            return 0;
        }

        public int Height()
        {
            return 0;
        }

        public int Duration()
        {
            return 0;
        }

        public int CurPosition()
        {
            return 0;
        }
    }

    public class VideoPlayerBehaviour : VideoPlayerBaseBehaviour
    {
    }
}
