/*
 * Gathers device features for a Unity scene behind one static instance: video recording through
 * Everyplay, screenshots through a CaptureAndSave component, image sharing through a WeChat
 * plugin, Vuforia and EasyAR camera restarts, and playback through a MediaPlayerCtrl. Screenshot
 * results arrive asynchronously: CaptureAndSave events reach OnScreenShot, which stores the
 * texture in SharePicture and invokes ScreenShotCallback, and the share methods later read
 * SharePicture. Saving a recorded video takes one route on iOS and another elsewhere. The non-iOS
 * route finds its cache folder through ExistPath, which sets the path field that SaveVideo reads.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using LuaInterface;
using System.Collections.Generic;
using Vuforia;

public class PluginsControl : MonoBehaviour
{
    /// <summary>
    /// Outcome reported to the callback passed to ShareImage.
    /// </summary>
    public enum ShareImageResultType
    {
        ShareSuccess,
        ShareImageNull,
        ShareNotInstallWechat
    }

    /// <summary>
    /// Assigned in Awake and cleared in OnDestroy, so it refers to the most recently awakened live
    /// instance or is null.
    /// </summary>
    public static PluginsControl Instance = null;

    /// <summary>
    /// Bound to a native function linked into the app binary, the usual convention for iOS plugins.
    /// </summary>
    [DllImport("__Internal")]
    static extern int SaveRecordVideo(string path);

    /// <summary>
    /// Set from Everyplay in OnEnable and updated whenever Everyplay raises ReadyForRecording.
    /// </summary>
    public bool isSupportRecording = false;

    /// <summary>
    /// Camera direction that Exchange_Camera toggles; it starts at the back camera.
    /// </summary>
    private CameraDevice.CameraDirection cd = CameraDevice.CameraDirection.CAMERA_BACK;

    /// <summary>
    /// Cache folder found by ExistPath and read by SaveVideo; it stays null until ExistPath
    /// succeeds.
    /// </summary>
    private string path = null; 

    public Texture2D SharePicture;
    public CaptureAndSave PictureShot;
    public WeChatPluginScript wechatplugins;
    /// <summary>
    /// Receives the next screenshot delivered to OnScreenShot; ScreenShotWithSize sets it, and it
    /// is kept until replaced.
    /// </summary>
    public Texture2DDelegate ScreenShotCallback;

    public MediaPlayerCtrl mediaPlay;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }


    /// <summary>
    /// Runs as a coroutine on this component, so disabling or destroying the component stops the
    /// recording timer.
    /// </summary>
    public void StartRecording(float endTime, VoidDelegate endAction)
    {
        StartCoroutine(StartRecordingCore(endTime, endAction));
    }

    /// <summary>
    /// Blocking counterpart of EveryplayLocalSaveAsync. Both write tmp.mp4 into persistentDataPath
    /// and judge success by whether SavedPath is non-null.
    /// </summary>
    private void EveryplayLocalSaveSync()
    {
        string videoSavePath = Application.persistentDataPath + "/tmp.mp4";

        Debug.Log("[info] video save path = " + videoSavePath);

        EveryplayLocalSave.SaveTo(videoSavePath);

        if (EveryplayLocalSave.SavedPath != null)
        {
            Debug.Log("[info] Video saved to " + EveryplayLocalSave.SavedPath);
        }
        else
        {
            Debug.LogWarning("Could not save the video; check logs!");
        }
    }

    private IEnumerator EveryplayLocalSaveAsync()
    {
        string path = Application.persistentDataPath + "/tmp.mp4";

        Debug.Log("[info] video save path = " + path);

        // Waits for the save to finish before SavedPath is checked.
        yield return StartCoroutine(EveryplayLocalSave.SaveToAsync(path));

        if (EveryplayLocalSave.SavedPath != null)
        {
            Debug.Log("[info] Video saved to " + EveryplayLocalSave.SavedPath);
        }
        else
        {
            Debug.LogWarning("Could not save the video; check logs!");
        }
    }

    public void SaveEveryPlayVideo()
    {
        // On iOS a recorded file must exist in the Everyplay session folder before the save
        // starts. Other platforms run SaveVideo, which copies the cached file under a name built
        // from Time.time, so a call at 12.5 seconds produces neozhaozhao_12.5.mp4.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            string realPath = GetRecordPath();
            if (!string.IsNullOrEmpty(realPath))
            {
                StartCoroutine(EveryplayLocalSaveAsync());
            }
            else
            {
                Debug.LogError("could not find video");
            }
        }
        else
        {
            StartCoroutine(SaveVideo(Time.time.ToString()));
        }
    }

    public void ScreenShot(VoidDelegate endAction)
    {
        // SharePicture is cleared first so a later check can tell whether this capture has
        // delivered its texture through OnScreenShot.
        SharePicture = null;
		PictureShot.GetFullScreenShot();
		StartCoroutine(DelaySave(endAction));
    }

    /// <summary>
    /// Returns at once; the cropped texture reaches endAction through OnScreenShot once
    /// CaptureAndSave reports it.
    /// </summary>
    public void ScreenShotWithSize(int x, int y, int w, int h, Texture2DDelegate endAction)
    {
        ScreenShotCallback = endAction;
        SharePicture = null;
        PictureShot.GetScreenShot(x, y, w, h);
    }

    IEnumerator StartRecordingCore(float endTime, VoidDelegate endAction = null)
    {
        // When recording is unsupported the coroutine only waits one frame, but endAction still
        // runs, so callers are notified either way.
        if (isSupportRecording)
        { 
            Debug.LogError("recordingtime = " + endTime);
            Everyplay.StartRecording();
            // endTime is measured in scaled game time, because WaitForSeconds follows
            // Time.timeScale.
            yield return new WaitForSeconds(endTime);
            Debug.LogError("stop! is recording ...............................");
            Everyplay.StopRecording();
        }
        else
        {
            yield return 0;
        }

        if (endAction != null)
        {
            endAction();
        }
    }

    /// <summary>
    /// Maps the iOS cache path onto the Everyplay session folder by replacing Library/Caches with
    /// tmp/Everyplay/session. It then returns the first file ending in mp4 from the first session
    /// subfolder, or null when there is none.
    /// </summary>
    string GetRecordPath() 
    {
        string sessionPath = Application.temporaryCachePath.Replace("Library/Caches", "tmp/Everyplay/session");
        string[] sandboxPath1 = Directory.GetDirectories(sessionPath);

        if (sandboxPath1.Length > 0)
        {
            string path2 = sandboxPath1[0];
            string[] cachename = Directory.GetFiles(path2);      
            for (int i = 0; i < cachename.Length; i++)
                if (cachename[i].EndsWith("mp4"))
                    return cachename[i];
        } 
        return null;
    }

    /// <summary>
    /// Builds the recording cache path by replacing files with cache in persistentDataPath and
    /// appending /sessions. On success it stores the first subfolder in path for SaveVideo.
    /// </summary>
    bool ExistPath()
    {
        string sandboxPath = Application.persistentDataPath.Replace("files", "cache") + "/sessions";  

        string[] sandboxPath1 = Directory.GetDirectories(sandboxPath);
        if (sandboxPath1.Length > 0)
        {
            path = sandboxPath1[0];
            return true;
        }
        return false;
    }

    IEnumerator SaveVideo(string name)
    {
        yield return 0;

        string destvideopath = string.Empty;

        // The destination defaults to DCIM/Camera when that folder exists, and to DCIM itself
        // otherwise. Where IsMAGNEO is true, the same choice is made under /storage/emulated/0
        // instead.
        if (Directory.Exists("/mnt/sdcard/DCIM/Camera"))
        {
            destvideopath = "/mnt/sdcard/DCIM/Camera/neozhaozhao_" + name + ".mp4";
        }
        else
        {
            destvideopath = "/mnt/sdcard/DCIM/neozhaozhao_" + name + ".mp4";
        }

        if(ExtendCSharp.IsMAGNEO())
        {
            string base_path = "/storage/emulated/0/DCIM/";
            string destDir = base_path + "Camera/";
            string destFile = "neozhaozhao_" + name + ".mp4";

            if(Directory.Exists(destDir))
            {
                destvideopath = destDir + destFile;
            }
            else
            {
                destvideopath = base_path + destFile;
            }
        }

        if (ExistPath())
        {
            string[] cachename = Directory.GetFiles(path);

            string realname = string.Empty;
            // Among files whose path contains screen and ends in .mp4 or .MP4, keeps the one with
            // the highest trailing digit; on a tie, the earlier file stays.
            foreach (string i in cachename)
            {
                if (i.Contains("screen"))
                {
                    if (i.EndsWith(".mp4") || i.EndsWith(".MP4"))
                    { 
                        if(string.IsNullOrEmpty(realname))
                        {
                            realname = i;
                        } 
                        if (GetVideoNum(realname) < GetVideoNum(i))
                        {
                            realname = i;
                        } 
                    }
                }
            }
            // Overwrites any file of the same name, then waits half a second before asking the
            // gallery to rescan the destination folder.
            File.Copy(realname, destvideopath, true);
            yield return new WaitForSeconds(0.5f);
            Debug.Log("[info] vid save to " + destvideopath);
            Debugger.Log("[info] refresh " + destvideopath + " after saving");
            Utils.RefreshGallery(Path.GetDirectoryName(destvideopath));
        }
        else
        {
            Debug.Log("not find video file");
        }
    }

    /// <summary>
    /// Only the last character of the name is parsed: screen_3.mp4 gives 3 and screen_12.mp4 gives
    /// 2. A name that does not end in a digit makes int.Parse throw a FormatException.
    /// </summary>
    int GetVideoNum(string _filename)
    {
        string txt = Path.GetFileNameWithoutExtension(_filename);
        Debug.LogError("cache name :" + txt);
        return int.Parse(txt.Substring(txt.Length - 1, 1));
    }

    /// <summary>
    /// On Google builds it starts DelaySave, which captures and stores a picture, and returns true.
    /// Otherwise it prepares a moments image share and returns false only when no screenshot is
    /// available, in which case Share is not called.
    /// </summary>
    public bool SureShare()
    {
        if (ExtendCSharp.IsGoogleVersion)
        {
            StartCoroutine(DelaySave(null));
        }
        else
        {
            wechatplugins.m_isMoments = true;
            wechatplugins.m_shareType = WeChatPluginScript.ShareType.SHARETYPE_IMAGE;
            wechatplugins.m_contentImageType = WeChatPluginScript.imageUploadType.TYPE_TEXTURE;
            wechatplugins.m_contentImage = SharePicture;

            if (SharePicture == null)
            {
                Debugger.Log("share image is null");
                return false;
            }
            else
            {
                Debugger.Log("share image");
                wechatplugins.Share();
            }
        }

        return true;
    }

    void OnEnable()
    {
        // The ReadyForRecording handler is added on each enable and keeps isSupportRecording in
        // step with Everyplay afterwards.
        isSupportRecording = Everyplay.IsRecordingSupported();	     

        Debug.Log("[info] is everyplay supported = " + Everyplay.IsSupported());

        Everyplay.ReadyForRecording += (bool f) =>
        {
            isSupportRecording = f;
        }; 

        // Falls back to any CaptureAndSave in the scene. Without one, the capture events are not
        // subscribed, and OnDisable makes the same check before unsubscribing.
        if (PictureShot == null)
        {
            PictureShot = GameObject.FindObjectOfType<CaptureAndSave>();
        }

        if (PictureShot == null)
        {
            return;
        }
        CaptureAndSaveEventListener.onError += OnError;
        CaptureAndSaveEventListener.onSuccess += OnSuccess;
        CaptureAndSaveEventListener.onScreenShotInvoker += OnScreenShot;
    }

    void OnDisable()
    {
        if (PictureShot == null)
        {
            return;
        }
        CaptureAndSaveEventListener.onError -= OnError;
        CaptureAndSaveEventListener.onSuccess -= OnSuccess;
        CaptureAndSaveEventListener.onScreenShotInvoker -= OnScreenShot;
    }

	/// <summary>
	/// Gives the capture 0.3 seconds before writing a file. The default path lies in
	/// persistentDataPath. On Android it becomes the neozhaozhao folder under
	/// /storage/emulated/0/DCIM, created if needed, when IsMAGNEO is true, and /mnt/sdcard/Pictures
	/// otherwise. File names carry a DateTime.Now stamp in yyyyMMddhhmmss form.
	/// </summary>
	IEnumerator DelaySave(VoidDelegate endAction)
	{
		yield return new WaitForSeconds(0.3f);
		if (SharePicture == null)
		{
			Debug.LogError("texture is nil..................................");
			yield return 0;
		}

        Debug.LogError("texture is have..................................");
        string path = Application.persistentDataPath + "/neozhaozhao_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".jpg";
        string base_path = "/mnt/sdcard/DCIM/neozhaozhao/";
        base_path = "/storage/emulated/0/DCIM/neozhaozhao/";

        if (Application.platform == RuntimePlatform.Android)
        {
            if(ExtendCSharp.IsMAGNEO())
            {
                if(!Directory.Exists(base_path))
                {
                    Directory.CreateDirectory(base_path);
                }
                path = base_path +  "neozhaozhao_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".jpg";
            }
            else
            {
                base_path = "/mnt/sdcard/Pictures/";
                path = "/mnt/sdcard/Pictures/neozhaozhao_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".jpg";
            }
        }
        PictureShot.CaptureAndSaveAtPath(path);
        // After 0.6 seconds, the Android gallery is rescanned on the folder chosen above, and then
        // endAction runs.
        yield return new WaitForSeconds(0.6f);

        if (Application.platform == RuntimePlatform.Android)
        {
            Debugger.Log("[info] refresh " + base_path + " after capture");
            Utils.RefreshGallery(base_path);
        }

        if (endAction != null)
        {
            endAction();
        }
	}

    /// <summary>
    /// Shares to moments only when the plugin reports it supported, and sets SharePicture as the
    /// thumbnail along with a fixed title and description.
    /// </summary>
    void setupThumbAndMoments()
    {
        wechatplugins.m_isMoments = wechatplugins.m_isMomentsSupported;
        wechatplugins.m_thumbType = WeChatPluginScript.imageUploadType.TYPE_TEXTURE;
        wechatplugins.m_thumbImage = SharePicture;
        wechatplugins.m_title = "AR 地球仪";
        wechatplugins.m_desc = "一起来探索地球吧!";
    }

    /// <summary>
    /// Runs only when the plugin reports WeChat installed. The callback result depends on whether
    /// SharePicture is null at that moment, so a screenshot must have reached OnScreenShot
    /// beforehand to get ShareSuccess.
    /// </summary>
    public void ShareImage(Action<ShareImageResultType> callback)
    {
        if (wechatplugins.m_isWeChatInstalled)
        {
            setupThumbAndMoments(); 
            wechatplugins.m_shareType = WeChatPluginScript.ShareType.SHARETYPE_IMAGE;
            wechatplugins.m_contentImageType = WeChatPluginScript.imageUploadType.TYPE_TEXTURE;
            wechatplugins.m_contentImage = SharePicture;

            wechatplugins.Share();

            if (SharePicture == null)
            {
                Debug.Log("share image is null");
                callback(ShareImageResultType.ShareImageNull);
            }
            else
            {
                Debug.Log("share image");
                callback(ShareImageResultType.ShareSuccess);
            }
        }
        else
        {
            callback(ShareImageResultType.ShareNotInstallWechat);
        }
    }

    void ImageSaved(string path)
    {
        print("save success");
        print(" finished saving to " + path);
    }

    void OnError(string error)
    {
        Debug.Log("Error : " + error);
    }

    void OnSuccess(string msg)
    {
        Debug.Log("Success : " + msg);
    }

    /// <summary>
    /// Handler for the screenshot event from CaptureAndSave; the stored texture is what ShareImage
    /// and SureShare later send.
    /// </summary>
    void OnScreenShot(Texture2D tex2D)
    {
        Debug.Log("+++++++++++++++++");
        SharePicture = tex2D;
        if (ScreenShotCallback != null)
        {
            ScreenShotCallback(SharePicture);
        }
    }

    /// <summary>
    /// Switching direction needs a full stop, deinit, init and start of the Vuforia camera, and
    /// continuous autofocus is set again after the restart.
    /// </summary>
    public void Exchange_Camera()
    {
        if (cd == CameraDevice.CameraDirection.CAMERA_BACK)
        {
            cd = CameraDevice.CameraDirection.CAMERA_FRONT;
        }
        else
        {
            cd = CameraDevice.CameraDirection.CAMERA_BACK;
        }

        CameraDevice.Instance.Stop();
        CameraDevice.Instance.Deinit();
        bool falg = CameraDevice.Instance.Init(cd);
        CameraDevice.Instance.Start();
        CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
    }

    public void Refresh_Camera()
    {
        StartCoroutine(RushCamera());
    }

    /// <summary>
    /// Stops the Vuforia object tracker, waits half a second and starts it again; with no tracker
    /// it only waits.
    /// </summary>
    IEnumerator RushCamera()
    {
        ObjectTracker objtracker = TrackerManager.Instance.GetTracker<ObjectTracker>();

        if (objtracker != null)
            objtracker.Stop();

        yield return new WaitForSeconds(0.5f);

        if (objtracker != null)
            objtracker.Start();
    }

    public void Refresh_DreamBox()
    {
        StartCoroutine(Rush_Dramboxs());
    }

    /// <summary>
    /// Same half-second restart for the EasyAR camera capture; nothing happens when the builder has
    /// no camera behaviour.
    /// </summary>
    IEnumerator Rush_Dramboxs()
    {
        var cameraDevice = Singleton<EasyAR.ARBuilder>.Instance.CameraDeviceBehaviour;
        if (cameraDevice != null)
        {
            cameraDevice.StopCapture();
            yield return new WaitForSeconds(0.5f);
            cameraDevice.StartCapture();
        }
    }

    /// <summary>
    /// The movie panel becomes the render target only when none is set yet, so later calls keep the
    /// first panel. Playback loops until Audio_Back unloads it.
    /// </summary>
    public void PlayAudio(string fullPath, GameObject moviePanel)
    {
        Debug.LogError(fullPath);
        if (mediaPlay.m_TargetMaterial.Length == 0)
        {
            mediaPlay.m_TargetMaterial = new GameObject[1];
            mediaPlay.m_TargetMaterial[0] = moviePanel;
        }

        mediaPlay.m_bLoop = true;

        mediaPlay.Load(fullPath);
    }

    public void Audio_Back()
    {
        mediaPlay.UnLoad();
    }
}
