// Stand-in for the speech-recognition service (the Lua's GetBaiduInfoFunc names Baidu's) that MicroPhoneClass
// hands a recording to: 16-bit little-endian mono PCM at a rate, and the language to recognise. A small working
// replacement: for a language whose code starts with "en" it hands the PCM, as a WAV file, to Debian's pocketsphinx
// (pocketsphinx_continuous with its US English model) and answers the words it heard; for any other language no
// model is served here: it logs so and answers an empty text.
using System.Diagnostics;
using System.IO;
using Debug = UnityEngine.Debug;

public static class SpeechRecognition
{
    public static string Recognize(byte[] pcm, int rate, string language)
    {
        Debug.Print("[SpeechRecognition] " + (pcm == null ? 0 : pcm.Length) + " bytes of PCM at " + rate + " Hz, language " + language);
        if (language == null || !language.StartsWith("en"))
        {
            Debug.Print("[SpeechRecognition] no model is served here for " + language);
            return string.Empty;
        }
        pcm = pcm ?? new byte[0];
        string wav = Path.GetTempFileName();
        using (var w = new BinaryWriter(File.Create(wav)))
        {
            w.Write("RIFF".ToCharArray()); w.Write(36 + pcm.Length); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(pcm.Length); w.Write(pcm);
        }
        var start = new ProcessStartInfo("pocketsphinx_continuous") { RedirectStandardOutput = true };
        foreach (string arg in new[] { "-infile", wav, "-samprate", rate.ToString(), "-logfn", "/dev/null" }) start.ArgumentList.Add(arg);
        using (Process sphinx = Process.Start(start))
        {
            string words = sphinx.StandardOutput.ReadToEnd().Trim();
            sphinx.WaitForExit();
            File.Delete(wav);
            return words;
        }
    }
}
