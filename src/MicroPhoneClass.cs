using LuaInterface;
using UnityEngine;

/// <summary>
/// Records speech through the Microphone and has the speech-recognition service recognise it.
/// </summary>
public class MicroPhoneClass : MonoBehaviour
{
    public static MicroPhoneClass Instance;

    private AudioClip _clip;

    void Awake()
    {
        Instance = this;
    }

    public void StartRecord()
    {
        _clip = Microphone.Start(null, false, 10, 16000);
    }

    /// <summary>
    /// Ends the recording, hands it as PCM (trailing silence trimmed) and lan to the service and
    /// calls func with the text it recognised; with nothing recorded the text is empty.
    /// </summary>
    public void StopRecord(string lan, LuaFunction func)
    {
        Microphone.End(null);
        string text = string.Empty;
        if (_clip != null)
        {
            float[] samples = new float[_clip.samples * _clip.channels];
            _clip.GetData(samples, 0);
            text = SpeechRecognition.Recognize(vformatfactor.Convert2PcmByte(samples), _clip.frequency, lan);
            _clip = null;
        }
        if (func != null)
        {
            func.Call(text);
        }
    }
}
