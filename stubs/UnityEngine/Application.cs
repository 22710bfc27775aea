// Stand-in for Unity's Application, Debug, Time, SystemInfo, Screen and their enums: plain settable values; the folders come from Engine.Reset, Debug.Log* raise logMessageReceived and write to the console.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7,
        IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, NaCl = 12, LinuxPlayer = 13, FlashPlayer = 15, LinuxEditor = 16, WebGLPlayer = 17,
        MetroPlayerX86 = 18, WSAPlayerX86 = 18, MetroPlayerX64 = 19, WSAPlayerX64 = 19, MetroPlayerARM = 20, WSAPlayerARM = 20,
        WP8Player = 21, BlackBerryPlayer = 22, TizenPlayer = 23, PSP2 = 24, PS4 = 25, PSM = 26, XboxOne = 27, SamsungTVPlayer = 28, WiiU = 30,
        tvOS = 31, Switch = 32, Lumin = 33, Stadia = 34, CloudRendering = 35
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        /// <summary>
        /// Until Configure runs, dataPath is "Assets" under the current directory and
        /// persistentDataPath is a folder in the temp directory. Unity instead gives per-platform
        /// locations of its own.
        /// </summary>
        static string dataPathValue = Path.GetFullPath("Assets");
        static string persistentValue = Path.Combine(Path.GetTempPath(), "unity-standin-persistent");

        public static string dataPath { get { return dataPathValue; } }
        public static string streamingAssetsPath { get { return dataPathValue + "/StreamingAssets"; } }
        public static string persistentDataPath { get { return persistentValue; } }
        public static string temporaryCachePath { get { return persistentValue + "/cache"; } }
        /// <summary>
        /// platform, version, identifier and internetReachability are settable here and start at
        /// fixed defaults. Unity's are read-only and reflect the running build and device.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxEditor;
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.zenlarel.game";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// Always true in this stub, whereas Unity gives false when the build has been altered
        /// after it was made.
        /// </summary>
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return true; } }
        /// <summary>Every URL passed to OpenURL, in order (cleared by Engine.Reset).</summary>
        public static readonly List<string> OpenedURLs = new List<string>();

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event LowMemoryCallback lowMemory;
        public static event Action quitting;
        public static event Func<bool> wantsToQuit;

        internal static void Configure(string data, string persistent)
        {
            dataPathValue = data.Replace('\\', '/').TrimEnd('/');
            persistentValue = persistent.Replace('\\', '/').TrimEnd('/');
            Directory.CreateDirectory(dataPathValue);
            Directory.CreateDirectory(streamingAssetsPath);
            Directory.CreateDirectory(persistentValue);
            Directory.CreateDirectory(temporaryCachePath);
            platform = RuntimePlatform.LinuxEditor;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            logMessageReceived = null; logMessageReceivedThreaded = null; lowMemory = null; quitting = null; wantsToQuit = null;
            OpenedURLs.Clear();
        }

        /// <summary>Sets Engine.QuitRequested; OnApplicationQuit goes to every MonoBehaviour at the end of the frame (or now, between frames).</summary>
        public static void Quit() { Quit(0); }
        public static void Quit(int exitCode)
        {
            if (wantsToQuit != null) foreach (Func<bool> f in wantsToQuit.GetInvocationList()) if (!f()) return;
            Engine.QuitRequested = true;
            ExitCode = exitCode;
            if (quitting != null) quitting();
            if (!Engine.InFrame) Engine.SendQuit();
        }
        /// <summary>The exit code given to Quit(int).</summary>
        public static int ExitCode { get; private set; }
        /// <summary>
        /// Only records the URL and opens nothing, unlike Unity, which hands the URL to the browser
        /// or a registered handler.
        /// </summary>
        public static void OpenURL(string url) { lock (OpenedURLs) OpenedURLs.Add(url); }

        static readonly System.Collections.Concurrent.ConcurrentQueue<Tuple<string, string, LogType>> pendingLogs = new System.Collections.Concurrent.ConcurrentQueue<Tuple<string, string, LogType>>();
        /// <summary>logMessageReceivedThreaded is raised at once on any thread; logMessageReceived only on the main thread
        /// (a message logged on another thread reaches it at the start of the next Engine.Frame), as in Unity.</summary>
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            var t = logMessageReceivedThreaded;
            if (t != null) t(condition, stackTrace, type);
            if (System.Threading.Thread.CurrentThread.ManagedThreadId != Engine.mainThreadId) { pendingLogs.Enqueue(Tuple.Create(condition, stackTrace, type)); return; }
            var h = logMessageReceived;
            if (h != null) h(condition, stackTrace, type);
        }
        internal static void FlushThreadLogs(bool drop)
        {
            Tuple<string, string, LogType> m;
            while (pendingLogs.TryDequeue(out m))
            {
                var h = logMessageReceived;
                if (!drop && h != null) try { h(m.Item1, m.Item2, m.Item3); } catch (Exception) { }
            }
        }
    }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }
    public interface ILogger : ILogHandler
    {
        bool logEnabled { get; set; }
        void Log(object message);
    }
    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
        public void Log(object message) { Debug.Log(message); }
        public void LogFormat(LogType logType, Object context, string format, params object[] args) { Debug.Write(logType, string.Format(format, args), null); }
        public void LogException(Exception exception, Object context) { Debug.LogException(exception, context); }
    }

    public static class Debug
    {
        static readonly object consoleLock = new object();
        public static ILogger unityLogger { get; } = new Logger();
        /// <summary>Set false to keep Debug.Log* off the console (logMessageReceived is still raised).</summary>
        public static bool WriteToConsole { get; set; } = true;

        internal static void Write(LogType type, string message, string stackTrace)
        {
            if (!unityLogger.logEnabled) return;
            if (stackTrace == null) stackTrace = Environment.StackTrace;
            if (WriteToConsole)
                lock (consoleLock)
                {
                    var w = type == LogType.Log ? Console.Out : Console.Error;
                    w.WriteLine(type == LogType.Log ? message : type + ": " + message);
                    if (type == LogType.Exception && !string.IsNullOrEmpty(stackTrace)) w.WriteLine(stackTrace);
                }
            Application.RaiseLog(message, stackTrace, type);
        }
        static string Str(object o) { return o == null ? "Null" : o.ToString(); }
        public static void Log(object message) { Write(LogType.Log, Str(message), null); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, Str(message), null); }
        public static void LogError(object message) { Write(LogType.Error, Str(message), null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? ""); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch sinceStartup = System.Diagnostics.Stopwatch.StartNew();
        internal static double timeValue, unscaledTimeValue;
        public static float time { get { return (float)timeValue; } }
        public static float unscaledTime { get { return (float)unscaledTimeValue; } }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)sinceStartup.Elapsed.TotalSeconds; } }
        internal static double realtimeSinceStartupDouble { get { return sinceStartup.Elapsed.TotalSeconds; } }
        internal static void ResetValues()
        {
            timeValue = unscaledTimeValue = 0; deltaTime = unscaledDeltaTime = smoothDeltaTime = 0;
            frameCount = 0; timeScale = 1; fixedDeltaTime = 0.02f; maximumDeltaTime = 0.3333333f;
        }
    }

    public static class SystemInfo
    {
        static string deviceId;
        /// <summary>A stable id: sha1 of the machine name and user name (settable).</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (deviceId == null)
                    using (var sha = System.Security.Cryptography.SHA1.Create())
                    {
                        var h = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                        deviceId = BitConverter.ToString(h).Replace("-", "").ToLowerInvariant();
                    }
                return deviceId;
            }
            // Unity's deviceUniqueIdentifier has no setter; this stub lets a test replace the id.
            set { deviceId = value; }
        }
        public static string deviceModel { get; set; } = "PC";
    }

    public static class Screen
    {
        /// <summary>
        /// Settable, with a fixed 1280 by 720, whereas Unity's Screen.width and height are
        /// read-only and give the actual window or display size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }
}
