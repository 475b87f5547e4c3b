/*
 * Records from the default microphone into the AudioSource's clip, so playback, PCM export and the
 * loudness meter all work on the latest take. A take must be ended with StopRecord before
 * PlayRecord will play it. The shared instance comes from getInstance or from whichever component
 * woke last.
 */
using System;
using UnityEngine;

/// <summary>
/// Records from the device's microphone into an AudioClip, plays it back, hands it out as 16-bit PCM and
/// keeps loudness (the averaged volume of what plays, times sensitivity) up to date each frame.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MicroPhoneInput : MonoBehaviour
{
    /// <summary>
    /// Caps a take: 10 s at 16000 Hz is 160000 samples per channel, and with looping off the
    /// recording stops when the clip is full.
    /// </summary>
    private const int MaxRecordSeconds = 10;

    private const int Frequency = 16000;

    private const int SampleCount = 128;

    private static MicroPhoneInput instance;

    public float sensitivity = 100f;

    public float loudness;

    public AudioSource audioSource;

    public static void ForceToSpeaker()
    {
        iPhoneSpeaker.ForceToSpeaker();
    }

    public static MicroPhoneInput getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("MicroPhoneInput");
            // Awake runs inside AddComponent and sets instance as well; RequireComponent adds the
            // AudioSource that Awake then fetches.
            instance = go.AddComponent<MicroPhoneInput>();
        }
        return instance;
    }

    private void Awake()
    {
        instance = this;
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();
        }
    }

    private void Update()
    {
        // Example: if all 128 samples have magnitude 0.05, the average is 0.05, and times 100 that
        // gives 5; silence gives 0.
        loudness = GetAveragedVolume() * sensitivity;
    }

    public void StartRecord()
    {
        audioSource.Stop();
        if (Microphone.devices.Length == 0)
        {
            Debug.Log("No record device!");
            return;
        }
        audioSource.loop = false;
        audioSource.clip = Microphone.Start(null, false, MaxRecordSeconds, Frequency);
    }

    public void StopRecord()
    {
        if (Microphone.devices.Length == 0 || !Microphone.IsRecording(null))
        {
            return;
        }
        Microphone.End(null);
    }

    public void PlayRecord()
    {
        // Playback is refused while the take is still recording, so StopRecord has to come first.
        if (Microphone.IsRecording(null) || audioSource.clip == null)
        {
            return;
        }
        audioSource.Play();
    }

    public void StopPlayRecord()
    {
        audioSource.Stop();
    }

    /// <summary>
    /// The recorded clip as little-endian 16-bit PCM; null when nothing was recorded.
    /// </summary>
    public byte[] GetClipData()
    {
        AudioClip clip = audioSource.clip;
        if (clip == null)
        {
            return null;
        }
        float[] samples = new float[clip.samples * clip.channels];
        clip.GetData(samples, 0);
        byte[] data = new byte[samples.Length * 2];
        for (int i = 0; i < samples.Length; i++)
        {
            // Clamping keeps the cast in range: 0.5 becomes 16383 after 16383.5 is truncated, and
            // 1.5 becomes 32767.
            short value = (short)(Mathf.Clamp(samples[i], -1f, 1f) * short.MaxValue);
            BitConverter.GetBytes(value).CopyTo(data, i * 2);
        }
        return data;
    }

    public float GetAveragedVolume()
    {
        float[] samples = new float[SampleCount];
        audioSource.GetOutputData(samples, 0);
        float sum = 0f;
        foreach (float sample in samples)
        {
            sum += Mathf.Abs(sample);
        }
        return sum / SampleCount;
    }
}
