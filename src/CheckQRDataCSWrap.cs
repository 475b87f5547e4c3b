/*
 * Periodically grabs a frame, either by rendering Camera.main into a render texture or from the
 * webcam returned by ExtendCSharp.GetWebCamera, crops its centre into a Texture2D and reports a
 * recognised code through the StringDelegate given to Init. With a non-empty data-set path the
 * frame goes to MVS classify and labels are read back with getLastKnownLabel; otherwise the pixels
 * are handed to a thread-pool worker that decodes them with ZXing. Init picks the mode and sizes,
 * then starts the Decode coroutine through Pumps; Decode calls Config until it succeeds and then
 * Capture every DefaultWaitingTime seconds. Capture and the worker share _barcodeData,
 * _barCodeResult and the volatile _getBarCodeBytes flag, and Uninit stops the coroutine, ends the
 * worker loop and frees the textures.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using UnityEngine;
using ZXing;

/// <summary>
/// 绑定QR模块
/// </summary>
public static class CheckQRDataCSWrap
{
    /// <summary>
    /// singleton
    /// will not release, until exit game
    /// </summary>
    static ValidateNeoDB _inner;
    public static ValidateNeoDB Instance
    {
        // The first read creates the instance; every later read returns that same object.
        get
        {
            if (_inner == null)
            {
                _inner = new ValidateNeoDB();
            }
            return _inner;
        }
    }

}

/// <summary>
/// supervised by CheckQRDataCSWrap.Instance
/// </summary>
public class ValidateNeoDB
{
    public int TextureHeight;
    public int TextureWidth;

    /// <summary>
    /// Crop size in pixels used for the Texture2D, the ZXing decode and the MVS resolution; the 512
    /// values hold only until Init sets them.
    /// </summary>
    int _textureHeight = 512;
    int _textureWidth = 512;

    // render texture max width, will auto calc height
    private readonly int RTTMaxWidth = 1024;
    /// <summary>
    /// Recomputed by Init from the screen aspect so the 1024-wide render texture keeps the screen's
    /// proportions.
    /// </summary>
    int _rttMaxHeight = 1024;

    /// <summary>
    /// Created only in camera-render mode; stays null when the webcam is the source.
    /// </summary>
    private RenderTexture _capturedRT;

    /// <summary>
    /// 设置NeoDB拍摄保存屏幕截图, 开启后持续保存屏幕截图到StaticConst.PersistentDataPath + "/ss"
    /// </summary>
    public bool SaveSS = false;

    /// <summary>
    /// 过多长时间执行一次扫描
    /// </summary>
    public float DefaultWaitingTime = 2;


    /// <summary>
    /// in decode loop, lock decoding function
    /// </summary>
    public bool Pause { get; set; }

    public bool InitOk { get; private set; }

    /// <summary>
    /// true pure QRcode
    /// false qrcode with vizario
    /// </summary>
    bool _useVizario;
    /// <summary>
    /// no use if _useVizario false;
    /// </summary>
    string _dataSetPath;
    StringDelegate _resultDelegate;
    /// <summary>
    /// Results are dropped, not queued, while Pause is set, and nothing happens when no delegate
    /// was given.
    /// </summary>
    void RunResultDelegate(string result)
    {
        if (Pause)
            return;
        if (_resultDelegate != null)
        {
            _resultDelegate(result);
        }
    }

    /// <summary>
    /// targetPanel is not null, use RTT to capture, !!!!'NOT SUPPORT WEBPLAYER'!!!!
    /// targetPanel is null 使用网络摄像头 camera capture;
    /// </summary>
    /// <param name="dataSetPath"></param>
    /// <param name="resultDelegate"></param>
    /// <param name="targetPanel"></param>
    public void Init(string dataSetPath, StringDelegate resultDelegate, Transform targetPanel)
    {
        // The delegate is replaced even on a repeat call, so a second Init while running only
        // redirects results and changes no other setting.
        _resultDelegate = resultDelegate;
        if (InitOk) return;
        InitOk = true;

        // reset configured field
        _configured = false;

        // reset ForMain field
        _getBarCodeBytes = false;
        // Clearing the handoff fields keeps a result from an earlier session from being delivered
        // on the first capture.
        _barcodeData = null;
        _barCodeResult = null;

        // reset pause 
        Pause = false;


        // A null or empty path selects ZXing barcode decoding; any other value is split by Config
        // into a folder and file name for MVS.
        if (string.IsNullOrEmpty(dataSetPath))
        {
            _useVizario = false;
            _dataSetPath = null;
        }
        else
        {
            _useVizario = true;
            _dataSetPath = dataSetPath;
        }

        // Only whether targetPanel is null matters here; the transform itself is not kept.
        if (targetPanel != null)
        {
            // Height = ceil(1024 / Screen.width * Screen.height); on a 2048x1536 screen that is
            // 0.5 * 1536 = 768, giving a 1024x768 render texture.
            _rttMaxHeight = Mathf.CeilToInt(RTTMaxWidth * 1.0f / Screen.width * Screen.height);

            _targetCamera = Camera.main;
            if (_targetCamera == null)
            {
                // Without Camera.main the method returns here, before the sizes are set and before
                // the decode loop is started.
                Debug.LogError("CheckVizarioData miss subCamera");
                return;
            }

            if (_useVizario)
            {
                _textureHeight = _rttMaxHeight;
                _textureWidth = RTTMaxWidth;
            }
            else
            {
                // Barcode mode reads only the central half in each dimension, e.g. a 512x384 crop
                // out of a 1024x768 render texture.
                _textureHeight = _rttMaxHeight / 2;
                _textureWidth = RTTMaxWidth / 2;
            }
        }
        else
        {
            _targetCamera = null;

            if (_useVizario)
            {
                // Capture later cuts this size out of the centre of the webcam image.
                _textureHeight = ExtendCSharp.DefaultWebCameraHeight;
                _textureWidth = ExtendCSharp.DefaultWebCameraWidth;
            }
            else
            {
                _textureHeight = ExtendCSharp.DefaultWebCameraHeight / 2;
                _textureWidth = ExtendCSharp.DefaultWebCameraWidth / 2;
            }
        }

        if (this.SaveSS)
        {
            string ssDir = StaticConst.PersistentDataPath + "/ss";
            if (Directory.Exists(ssDir))
            {
                // Each Init with SaveSS set removes earlier screenshots by deleting the whole ss
                // folder recursively before recreating it.
                Directory.Delete(ssDir, true);
            }

            Directory.CreateDirectory(ssDir);
        }
        Debug.LogWarning("NeoDB:Init:" + _useVizario);

        if (_useVizario == false)
        {
            // The worker loop exits as soon as this static flag is false, so it is set before the
            // worker is queued.
            StaticConst.ThreadEvent = true;
            
            ThreadPool.QueueUserWorkItem(dat =>
            {
                BarcodeDecode();
            });
        }

        // The returned id is what Uninit passes to Pumps.Get().Stop to end the Decode loop.
        _mainID = Pumps.Get().Run(Decode());
    }

    /// <summary>
    /// Runs on a thread-pool thread until InitOk or StaticConst.ThreadEvent is false; each time
    /// Capture sets _getBarCodeBytes it decodes _barcodeData and leaves the outcome in
    /// _barCodeResult for a later Capture to pick up.
    /// </summary>
    private void BarcodeDecode()
    {
        while (InitOk)
        {
            if (StaticConst.ThreadEvent == false)
            {
                break;
            }

            if (_getBarCodeBytes)
            {
                try
                {
                    if (_barcodeData != null)
                    {
                        BarcodeReader barHand = new BarcodeReader();
                        // The width and height must describe the array from GetPixels32 on
                        // _nativeTexture2D, which Config sized from these same fields.
                        _barCodeResult = barHand.Decode(_barcodeData, _textureWidth, _textureHeight);
                        if (_barCodeResult != null)
                        {

                            Debug.Log("qr decode:<" + _barCodeResult.Text + ">");
                        }
                        else
                        {
                            Debug.Log("qr empty");
                        }


                    }
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                    // A decode exception counts as no result, so the next Capture posts a new
                    // frame instead of delivering anything.
                    _barCodeResult = null;
                }
                // Clearing the flag after the result is stored ends this job; the loop then waits
                // until Capture sets it again.
                _getBarCodeBytes = false;
            }
        }
    }

    public void Uninit()
    {
        // A second call returns at once because InitOk is already false.
        if (InitOk == false) return;
        // Clearing InitOk also makes the BarcodeDecode loop exit.
        InitOk = false;

        Debug.LogWarning("NeoDB:Uninit:" + _useVizario);

        if (_useVizario)
        {
            // MVS is reset only in the mode where Config configured it.
            MVS.Instance.reset();
        }

        Pumps.Get().Stop(_mainID);

        if (_nativeTexture2D != null)
        {
            GameObject.Destroy(_nativeTexture2D);
        }
        // Nulling the fields lets the next Config, after a new Init, create fresh textures.
        _nativeTexture2D = null;

        if (_capturedRT != null)
        {
            GameObject.Destroy(_capturedRT);
        }
        _capturedRT = null;

    }

    /// <summary>
    /// While paused it only yields one frame at a time; otherwise it waits for end of frame,
    /// retries Config each cycle until it reports success, then captures and waits
    /// DefaultWaitingTime seconds (2 by default) before the next cycle.
    /// </summary>
    IEnumerator Decode()
    {
        while (true)
        {
            if (Pause)
            {
                yield return null;
                continue;
            }
            yield return new WaitForEndOfFrame();
            if (_configured == false)
            {
                Config();
            }

            if (_configured == true)
            {
                yield return new WaitForEndOfFrame();
                Capture();

                yield return new WaitForSeconds(DefaultWaitingTime);
            }
        }
    }

    /// <summary>
    /// Textures are created once; _configured stays false if MVS configure throws or returns false,
    /// so Decode calls this again on its next cycle.
    /// </summary>
    private void Config()
    {
        if (_nativeTexture2D == null)
        {
            if (_targetCamera != null)
            {
                // The render texture has the full 1024-wide size and no depth buffer, while the
                // Texture2D holds only the centre crop.
                _capturedRT = new RenderTexture(RTTMaxWidth, _rttMaxHeight, 0);
                _nativeTexture2D = new Texture2D(_textureWidth, _textureHeight, TextureFormat.RGB24, false);
            }
            else
            {
                // Webcam frames use RGBA32 and render captures RGB24, the same formats passed to
                // MVS below.
                _nativeTexture2D = new Texture2D(_textureWidth, _textureHeight, TextureFormat.RGBA32, false);
            }
        }

        if (_useVizario)
        {
            //texture resolution
            float[] resolution = new float[] { _textureWidth, _textureHeight, 1, -1, -1, -1, -1, -1, -1, -1, -1 };
            // The first two resolution entries carry the crop width and height, and the format
            // mirrors the Texture2D created above.
            TextureFormat textureFormat;
            try
            {
                textureFormat = TextureFormat.RGBA32;
                if (_targetCamera != null)
                {
                    textureFormat = TextureFormat.RGB24;
                }

                _configured = MVS.Instance.configure(
                        Path.GetDirectoryName(_dataSetPath),
                        Path.GetFileName(_dataSetPath),
                        resolution,
                        (int)textureFormat,
                        true,
                        true,
                        4.0f / 3,
                        512,
                        -10);

            }

            catch (Exception)
            {
            }
        }
        else
        {
            // Barcode mode needs no set-up beyond the textures.
            _configured = true;
        }
    }

    /// <summary>
    /// Reset by Init and set by Config; Decode does not capture until it is true.
    /// </summary>
    bool _configured;
    //capture data to _nativeTexture2D
    private void Capture()
    {
        // Fills _nativeTexture2D from the current source and optionally saves it as PNG, then
        // either reports a pending result and returns or submits this frame for recognition.
        if (_targetCamera != null)
        {
            // The camera renders into the render texture for this one Render call and is pointed
            // back at the screen afterwards.
            _targetCamera.targetTexture = _capturedRT;
            _targetCamera.Render();

            RenderTexture.active = _capturedRT;
            // The rectangle is centred: with a 1024x768 render texture and a 512x384 crop it
            // starts at (512 - 256, 384 - 192) = (256, 192).
            _nativeTexture2D.ReadPixels(
                new Rect(RTTMaxWidth / 2 - _textureWidth / 2, _rttMaxHeight / 2 - _textureHeight / 2, _textureWidth, _textureHeight),
                0, 0);
            _nativeTexture2D.Apply();

            if (this.SaveSS)
            {
                // File names use seconds since startup, so each capture gets its own PNG in the
                // folder Init prepared.
                File.WriteAllBytes(StaticConst.PersistentDataPath + "/ss/" + Time.realtimeSinceStartup + ".png", _nativeTexture2D.EncodeToPNG());
            }

            _targetCamera.targetTexture = null;
            RenderTexture.active = null;
        }
        else
        {
            // Without a webcam texture this cycle captures nothing and skips recognition as well.
            WebCamTexture camTexture = ExtendCSharp.GetWebCamera();
            if (camTexture == null)
                return;
            // The centred crop has the same size as _nativeTexture2D, so SetPixels fills it
            // exactly.
            Color[] colors = camTexture.GetPixels(camTexture.width / 2 - _textureWidth / 2,
                camTexture.height / 2 - _textureHeight / 2,
                _textureWidth,
                _textureHeight);
            if (colors == null)
                return;

            _nativeTexture2D.SetPixels(colors);
            _nativeTexture2D.Apply();

            if (this.SaveSS)
            {
                File.WriteAllBytes(StaticConst.PersistentDataPath + "/ss/" + Time.realtimeSinceStartup + ".png", _nativeTexture2D.EncodeToPNG());
            }
        }

        if (_useVizario)
        {
            // The label is checked before the new frame is classified; a non-empty label is
            // delivered and this frame is not classified.
            string id = MVS.Instance.getLastKnownLabel();

            if (!string.IsNullOrEmpty(id))
            {
                Debug.Log("Vizario Marker:" + id);
                RunResultDelegate(id);
                return;
            }
            else if (id != null)
            {
                // Reached only for an empty string; null falls to the next branch.
                Debug.Log("vio decode:<" + id + ">");
            }
            else
            {
                Debug.Log("vio empty");
            }

            MVS.Instance.classify(_nativeTexture2D);
        }
        else
        {
            // A worker result is consumed once: it is cleared before the callback so it cannot be
            // delivered twice, and no new frame is posted this cycle.
            if (_barCodeResult != null)
            {
                if (!string.IsNullOrEmpty(_barCodeResult.Text))
                {
                    string t = _barCodeResult.Text;
                    _barCodeResult = null;

                    Debug.Log("QRcode Marker:" + t);
                    RunResultDelegate(t);
                    return;
                }
            }
            //不放到另一个线程，Color32 等103次操作需要67ms
            _barcodeData = _nativeTexture2D.GetPixels32();
            // The flag is set only after the array is stored, and being volatile it carries that
            // order to the worker thread.
            _getBarCodeBytes = true;
        }


    }

    /// <summary>
    /// Latest frame pixels passed from Capture on the main thread to the worker thread.
    /// </summary>
    Color32[] _barcodeData;
    /// <summary>
    /// if targetPanel is not null, writes rendered scene
    /// if targetPanel is null, writes camera content
    /// </summary>
    Texture2D _nativeTexture2D;
    /// <summary>
    /// informs thread which to dec if _barcodeData is ok
    /// </summary>
    volatile bool _getBarCodeBytes;
    /// <summary>
    /// Written by the worker, read and cleared by Capture.
    /// </summary>
    Result _barCodeResult;
    /// <summary>
    /// stoppable coroutine for decoding loop
    /// </summary>
    private int _mainID;
    /// <summary>
    /// Camera.main in render mode and null in webcam mode; Config and Capture branch on it.
    /// </summary>
    private Camera _targetCamera;
}
