// Stand-in for UnityEngine's device and renderer side, kept plain: Camera, Renderer, AudioSource, WebCamTexture
// (no camera, or one showing an image), Microphone (a WAV file as its one device, or none), Input (the touches and
// axes the player sets, none otherwise),
// Gyroscope, Handheld, and the Android bridge classes (no Android here: calls print themselves and return new
// bridge objects or defaults; java.util.Locale's getLanguage gives the culture's two-letter language).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        // No object is tagged as the main camera here.
        public static Camera main { get { return null; } }
        public RenderTexture targetTexture { get; set; }
        public void Render() { }
    }

    public class Renderer : Component
    {
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh();
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public void Play() { }
        public void Stop() { }
        public void GetOutputData(float[] samples, int channel) { Array.Clear(samples, 0, samples.Length); }
    }

    public struct WebCamDevice
    {
        public string name { get; internal set; }
    }

    public sealed class WebCamTexture : Texture
    {
        // The one camera's frame, rows bottom-up; null: no camera.
        static Color[] frame;
        static int frameWidth, frameHeight;

        /// Stand-in only (EngineLoop.Configure): a camera whose frames are the image file's pixels, or, for null, no camera.
        internal static void UseImage(string path)
        {
            frame = null;
            if (path == null) return;
            var image = new Texture2D(2, 2);
            if (!image.LoadImage(File.ReadAllBytes(path))) throw new ArgumentException(path + ": not a PNG or JPEG image");
            frame = Array.ConvertAll(image.GetPixels32(), c => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f));
            frameWidth = image.width; frameHeight = image.height;
        }

        public static WebCamDevice[] devices { get { return frame == null ? new WebCamDevice[0] : new[] { new WebCamDevice { name = "image" } }; } }
        public string deviceName { get; set; } = "";
        public bool isPlaying { get; private set; }
        public WebCamTexture(int requestedWidth, int requestedHeight) { w = h = 16; }
        // Playing, the texture takes the frame's size, as a camera's does once its frames come.
        public void Play()
        {
            if (frame == null) return;
            isPlaying = true;
            w = frameWidth; h = frameHeight;
        }
        public void Stop() { isPlaying = false; }
        /// The block of the frame (rows bottom-up); pixels outside it, or of a camera not playing, are blank.
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[Math.Max(0, blockWidth * blockHeight)];
            if (!isPlaying) return block;
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    if (x + i >= 0 && x + i < frameWidth && y + j >= 0 && y + j < frameHeight)
                        block[j * blockWidth + i] = frame[(y + j) * frameWidth + x + i];
            return block;
        }
    }

    // With a WAV file given (UseFile, the player's --microphone) there is one device, which hears the file's samples,
    // mono, from the start of each recording; without one there is no device. The clip that Start returns is at the
    // frequency asked (the file resampled) and lengthSec long; at End it holds what was heard for the game time since
    // Start, up to its length, and is silent past that, as a Unity clip is past its recording position.
    public static class Microphone
    {
        static string wavFile;
        static bool recording;
        static float[] heard, clipData;
        static int heardRate, clipRate;
        static float started;

        /// Stand-in only (not Unity API): the WAV file the one device records, or null for no device.
        public static void UseFile(string path) { wavFile = path; }

        public static string[] devices { get { return wavFile == null ? new string[0] : new[] { Path.GetFileName(wavFile) }; } }
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            if (wavFile == null) return null;
            recording = true;
            heard = Read(File.ReadAllBytes(wavFile), out heardRate);
            clipData = new float[lengthSec * frequency];
            clipRate = frequency;
            started = Time.time;
            return new AudioClip(clipData, frequency);
        }
        // The clip gets the file's samples for the time recorded, linearly interpolated at the clip's rate.
        public static void End(string deviceName)
        {
            if (!recording) return;
            recording = false;
            int count = Math.Min(clipData.Length, (int)((Time.time - started) * clipRate));
            for (int i = 0; i < count; i++)
            {
                double at = (double)i * heardRate / clipRate;
                int j = (int)at;
                if (j >= heard.Length) break;
                float next = j + 1 < heard.Length ? heard[j + 1] : heard[j];
                clipData[i] = heard[j] + (float)(at - j) * (next - heard[j]);
            }
        }
        public static bool IsRecording(string deviceName) { return recording; }

        // The chunks of a RIFF WAVE: "fmt " (PCM 8/16-bit or 32-bit float), then "data", its channels averaged.
        static float[] Read(byte[] wav, out int rate)
        {
            int format = 1, channels = 1, bits = 16;
            rate = 0;
            for (int at = 12; at + 8 <= wav.Length; )
            {
                string id = Encoding.ASCII.GetString(wav, at, 4);
                int size = BitConverter.ToInt32(wav, at + 4);
                if (id == "fmt ")
                {
                    format = BitConverter.ToInt16(wav, at + 8);
                    channels = BitConverter.ToInt16(wav, at + 10);
                    rate = BitConverter.ToInt32(wav, at + 12);
                    bits = BitConverter.ToInt16(wav, at + 22);
                }
                else if (id == "data")
                {
                    int width = bits / 8;
                    var samples = new float[Math.Min(size, wav.Length - at - 8) / (width * channels)];
                    for (int i = 0; i < samples.Length; i++)
                    {
                        for (int c = 0; c < channels; c++) samples[i] += Sample(wav, at + 8 + (i * channels + c) * width, format, bits) / channels;
                    }
                    return samples;
                }
                at += 8 + size + (size & 1);
            }
            throw new InvalidDataException("Microphone: " + wavFile + " has no WAVE data");
        }

        static float Sample(byte[] wav, int at, int format, int bits)
        {
            if (format == 3 && bits == 32) return BitConverter.ToSingle(wav, at);
            if (format == 1 && bits == 16) return BitConverter.ToInt16(wav, at) / 32768f;
            if (format == 1 && bits == 8) return (wav[at] - 128) / 128f;
            throw new InvalidDataException("Microphone: " + wavFile + " is neither 8/16-bit PCM nor 32-bit float");
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended }
    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public float updateInterval { get; set; } = 0.0167f;
        public Quaternion attitude { get { return new Quaternion(0, 0, 0, 1); } }
    }

    public static class Input
    {
        static readonly Gyroscope gyroField = new Gyroscope();
        public static Gyroscope gyro { get { return gyroField; } }
        static Touch[] touches = new Touch[0];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// Stand-in only (not Unity API): this frame's touches, as the player's commands set them; none by default.
        public static void SetTouches(params Touch[] current) { touches = current ?? new Touch[0]; }
        /// Stand-in only (not Unity API): an axis's value, e.g. "Mouse ScrollWheel"; 0 where none is set.
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= touches.Length) throw new ArgumentException("GetTouch(" + index + "): there are " + touches.Length + " touches");
            return touches[index];
        }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }
    }

    public enum FullScreenMovieControlMode { CancelOnInput }
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Print("[PlayFullScreenMovie] " + path);
            return true;
        }
    }

    // No Android here: each call prints its class, method and arguments; one whose result is a bridge object gives a
    // new AndroidJavaObject for that class, java.util.Locale's getLanguage the two-letter code of the culture
    // Application.systemLanguage reads (LANG), any other result is the default.
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public T Call<T>(string methodName, params object[] args) { return Result<T>(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Result<T>(methodName, args); }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Dispose() { }

        T Result<T>(string methodName, object[] args)
        {
            Debug.Print("[Android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
            if (className == "java.util.Locale" && methodName == "getLanguage")
                return (T)(object)System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T);
        }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface) { }
    }
}
