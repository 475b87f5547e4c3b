// Stand-in for UnityEngine.Application, Time, Screen, SystemInfo and Debug: an Android device. persistentDataPath,
// temporaryCachePath (cache/) and dataPath (data/) sit under the data folder given to EngineLoop.Configure;
// streamingAssetsPath is the StreamingAssets folder beside the program. Debug prints to the console.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static string persistentDataPath { get; private set; } = "";
        public static string temporaryCachePath { get; private set; } = "";
        public static string streamingAssetsPath { get; private set; } = "";
        public static string dataPath { get; private set; } = "";
        /// <summary>
        /// Settable in this stub so the player can pick the network state; in Unity,
        /// internetReachability is read-only and reports the device's actual connection.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// Always Android in this stub, unlike Unity, which reports the platform the player is
        /// really running on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate { get; set; } = -1;
        public static SystemLanguage systemLanguage { get; private set; } = SystemLanguage.English;

        internal static void Configure(string data, NetworkReachability reachability)
        {
            persistentDataPath = data;
            temporaryCachePath = Path.Combine(data, "cache");
            // The app's own StreamingAssets ship beside the program, as they do inside the app's package.
            streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            dataPath = Path.Combine(data, "data");
            Directory.CreateDirectory(temporaryCachePath);
            Directory.CreateDirectory(dataPath);
            internetReachability = reachability;
            targetFrameRate = -1;
            systemLanguage = Language(CultureInfo.CurrentUICulture);
            // Numbers and dates as on the device, whose runtime has the invariant culture; the language stays LANG's.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            SystemInfo.Configure(data);
        }

        // The culture's language by its English name; no culture set counts as English, a language the enum lacks is Unknown.
        static SystemLanguage Language(CultureInfo c)
        {
            if (c.TwoLetterISOLanguageName == "zh")
                return c.Name.Contains("Hant") || c.Name.EndsWith("TW") || c.Name.EndsWith("HK") || c.Name.EndsWith("MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
            while (!c.IsNeutralCulture && !c.Equals(CultureInfo.InvariantCulture)) c = c.Parent;
            if (c.Equals(CultureInfo.InvariantCulture)) return SystemLanguage.English;
            return Enum.TryParse(c.EnglishName, out SystemLanguage l) ? l : SystemLanguage.Unknown;
        }

        public static void Quit() { EngineLoop.Quit(); }
        /// <summary>
        /// Only prints the URL to the console; Unity hands the URL to the system to open, for
        /// example in the browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Print("[OpenURL] " + url); }
        public static bool UnloadLevel(string scene) { SceneManagement.SceneManager.Unload(scene); return true; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; internal set; }
        static double start;
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        /// <summary>
        /// Counts from the last Time.Reset rather than from process start, so a reset brings it
        /// back to zero; in Unity it only grows from startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)(clock.Elapsed.TotalSeconds - start); } }

        internal static void Reset()
        {
            start = clock.Elapsed.TotalSeconds;
            time = deltaTime = 0f;
            frameCount = 0;
            fixedDeltaTime = 0.02f;
        }
    }

    public static class Screen
    {
        static ScreenOrientation orient = ScreenOrientation.Portrait;
        /// <summary>
        /// A fixed 1080 by 1920 portrait screen that swaps to 1920 by 1080 once orientation is set
        /// to a landscape value; Unity reports the real display size.
        /// </summary>
        public static int width { get { return Landscape ? 1920 : 1080; } }
        public static int height { get { return Landscape ? 1080 : 1920; } }
        static bool Landscape { get { return orient == ScreenOrientation.LandscapeLeft || orient == ScreenOrientation.LandscapeRight; } }
        public static ScreenOrientation orientation { get { return orient; } set { orient = value; } }
        public static int sleepTimeout { get; set; }   // 0: the system's setting
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class SystemInfo
    {
        static string id = "";
        internal static void Configure(string data)
        {
            string f = Path.Combine(data, "deviceid.txt");
            id = File.Exists(f) ? File.ReadAllText(f).Trim() : "";
            // The identifier is read from deviceid.txt under the data folder; when that file is
            // missing or blank, a new random GUID is written there, so it lasts only as long as
            // the file, unlike Unity, which takes it from the device.
            if (id.Length == 0) { id = Guid.NewGuid().ToString("N"); File.WriteAllText(f, id); }
        }
        public static string deviceUniqueIdentifier { get { return id; } }
        public static string deviceModel { get { return Environment.MachineName + " (" + System.Runtime.InteropServices.RuntimeInformation.OSArchitecture + ")"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static DeviceType deviceType { get { return DeviceType.Handheld; } }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
    }

    public static class Debug
    {
        static readonly object consoleLock = new object();

        internal static void Print(string line)
        {
            lock (consoleLock) Console.Out.WriteLine(line);
        }
        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Error ? "[Error] " : type == LogType.Warning ? "[Warning] " : type == LogType.Exception ? "[Exception] " : "";
            Print(prefix + text);
        }

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public enum LogType { Error, Warning, Log, Exception }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum RuntimePlatform { Android, IPhonePlayer }
    public enum DeviceType { Handheld }
    public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }
    /// The app reads the name (ToString) and knows these languages; any other is Unknown to it.
    public enum SystemLanguage { English, Korean, Japanese, Spanish, French, German, Russian, ChineseSimplified, ChineseTraditional, Unknown }
}
