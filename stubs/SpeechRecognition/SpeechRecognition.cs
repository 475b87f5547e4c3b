// Stand-in for the speech-recognition service (the Lua's GetBaiduInfoFunc names Baidu's) that MicroPhoneClass
// hands a recording to: 16-bit little-endian mono PCM at a rate, and the language to recognise. There is no
// recogniser here: it logs what reached it, recognises nothing and answers an empty text.
using UnityEngine;

public static class SpeechRecognition
{
    public static string Recognize(byte[] pcm, int rate, string language)
    {
        Debug.Print("[SpeechRecognition] " + (pcm == null ? 0 : pcm.Length) + " bytes of PCM at " + rate + " Hz, language " + language);
        return string.Empty;
    }
}
