// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Debug, Time, Application, PlayerPrefs, Random, StackTraceUtility, TextAsset.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {

        public static void Log(object message) => Write(LogType.Log, message, null);
        /// <summary>
        /// Every overload that takes a context drops it, so the entry looks the same as one without
        /// it; in Unity the context links the console entry to that object in the editor.
        /// </summary>
        public static void Log(object message, Object context) => Write(LogType.Log, message, null);
        public static void LogWarning(object message) => Write(LogType.Warning, message, null);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message, null);
        public static void LogError(object message) => Write(LogType.Error, message, null);
        public static void LogError(object message, Object context) => Write(LogType.Error, message, null);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void ClearDeveloperConsole() { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        static readonly object s_Lock = new object();
        [ThreadStatic] static bool s_InHandler;

        static void Write(LogType type, object message, string stack)
        {
            string text = message == null ? "Null" : message.ToString();
            if (EngineLoop.LogToConsole)
                lock (s_Lock)
                {
                    string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type + ": ";
                    Console.Out.WriteLine(prefix + text);
                    if (type == LogType.Exception && !string.IsNullOrEmpty(stack)) Console.Out.WriteLine(stack);
                    Console.Out.Flush();
                }
            if (s_InHandler) return;
            s_InHandler = true;
            try { Application.DispatchLog(text, stack, type); }
            catch (Exception e) { Console.Out.WriteLine("log handler failed: " + e.Message); }
            finally { s_InHandler = false; }
        }
    }

    public static class StackTraceUtility
    {
        public static string ExtractStackTrace() => new StackTrace(1, true).ToString();
    }

    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// Nothing in this stub reads fixedDeltaTime, and deltaTime inside FixedUpdate is the
        /// frame's delta; in Unity this value sets the fixed step and is what deltaTime returns
        /// during FixedUpdate.
        /// </summary>
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;

        /// <summary>
        /// Time moves only by the dt each frame is handed, with no maximumDeltaTime clamp, not by
        /// measured wall-clock time as in Unity; three frames of 1/30 at timeScale 0.5 give
        /// unscaledTime 0.1 and time 0.05.
        /// </summary>
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, PS3 = 9, XBOX360 = 10, Android = 11, LinuxPlayer = 13, LinuxEditor = 16,
        WebGLPlayer = 17, WP8Player = 18, MetroPlayerX86 = 19, WSAPlayerX86 = 19
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        static LogCallback s_Handler;
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        /// <summary>
        /// These are fixed values: always LinuxPlayer, never the editor, always playing, whereas
        /// Unity reports where it actually runs.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static bool isQuitting { get; private set; }
        public static string version { get; set; } = "1.0";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        // The host or a test may say the network is down.
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; } = "";

        static string EnvDir(string var, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(var);
            return (string.IsNullOrEmpty(v) ? Path.Combine(Directory.GetCurrentDirectory(), fallback) : v).Replace('\\', '/').TrimEnd('/');
        }
        public static string dataPath => EnvDir("UNITY_DATA_PATH", "data");
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static string persistentDataPath
        {
            get { string p = EnvDir("UNITY_PERSISTENT_DATA_PATH", "persistent"); Directory.CreateDirectory(p); return p; }
        }
        public static string temporaryCachePath
        {
            get { string p = EnvDir("UNITY_TEMPORARY_CACHE_PATH", "persistent/cache"); Directory.CreateDirectory(p); return p; }
        }

        /// <summary>
        /// Here OnApplicationQuit and the destruction of every object happen inside this call,
        /// before it returns, whereas Unity does not tear the scene down within Quit itself.
        /// </summary>
        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
            if (isQuitting) return;
            isQuitting = true;
            EngineLoop.Broadcast("OnApplicationQuit", null);
            EngineLoop.DestroyAll(); // then every object goes, as the engine closes (OnDisable, OnDestroy)
        }
        /// <summary>
        /// Only prints the URL to standard output; Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Console.Out.WriteLine("[OpenURL] " + url);

        public static void RegisterLogCallback(LogCallback handler) => s_Handler = handler;
        public static void RegisterLogCallbackThreaded(LogCallback handler) => logMessageReceivedThreaded = handler;
        internal static void DispatchLog(string message, string stack, LogType type)
        {
            var main = EngineLoop.MainThread;
            bool onMain = main == null || main == System.Threading.Thread.CurrentThread;
            if ((onMain && (s_Handler != null || logMessageReceived != null)) || logMessageReceivedThreaded != null)
                stack = stack ?? new StackTrace(3, true).ToString();
            if (onMain)
            {
                s_Handler?.Invoke(message, stack, type);
                logMessageReceived?.Invoke(message, stack, type);
            }
            logMessageReceivedThreaded?.Invoke(message, stack, type);
        }

        public static void LoadLevel(int index) => Load(index, "Level" + index);
        /// <summary>
        /// Loading by name always records level index 0, and loading by index records the name
        /// "Level" plus the number; in Unity both come from the scene in the build settings.
        /// </summary>
        public static void LoadLevel(string name) => Load(0, name);
        public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return AsyncOperation.Done(); }
        public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return AsyncOperation.Done(); }
        static void Load(int index, string name)
        {
            loadedLevel = index;
            loadedLevelName = name;
            EngineLoop.LoadLevel();
        }

        internal static void ResetState()
        {
            isQuitting = false;
            s_Handler = null;
            logMessageReceived = null;
            logMessageReceivedThreaded = null;
            loadedLevel = 0;
            loadedLevelName = "";
            targetFrameRate = -1;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }

    // Kept in <persistentDataPath>/playerprefs.txt: one "key=type:value" line each, key and value URL-escaped.
    public static class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, object> s_Values;
        static string s_File;

        static Dictionary<string, object> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
                if (s_Values != null && file == s_File) return s_Values;
                s_File = file;
                s_Values = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (var line in File.ReadAllLines(file, Encoding.UTF8))
                    {
                        int eq = line.IndexOf('='), colon = eq < 0 ? -1 : line.IndexOf(':', eq);
                        if (eq <= 0 || colon < 0) continue;
                        string key = Uri.UnescapeDataString(line.Substring(0, eq));
                        string type = line.Substring(eq + 1, colon - eq - 1);
                        string val = Uri.UnescapeDataString(line.Substring(colon + 1));
                        if (type == "i" && int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) s_Values[key] = i;
                        else if (type == "f" && float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) s_Values[key] = f;
                        else if (type == "s") s_Values[key] = val;
                    }
                return s_Values;
            }
        }

        static void Write()
        {
            var sb = new StringBuilder();
            foreach (var kv in s_Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string val = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(type).Append(':').Append(Uri.EscapeDataString(val ?? "")).Append('\n');
            }
            string tmp = s_File + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
            File.Move(tmp, s_File, true);
        }

        /// <summary>
        /// Each change rewrites the whole file at once, unlike Unity, which writes PlayerPrefs to
        /// disk on Save or when the application quits.
        /// </summary>
        static void Set(string key, object value) { lock (s_Lock) { Values[key] = value; Write(); } }
        static object Get(string key) { lock (s_Lock) { return Values.TryGetValue(key, out var v) ? v : null; } }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key) is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key) is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Get(key) is string s ? s : defaultValue;
        public static bool HasKey(string key) { lock (s_Lock) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (s_Lock) { if (Values.Remove(key)) Write(); } }
        public static void DeleteAll() { lock (s_Lock) { Values.Clear(); Write(); } }
        public static void Save() { lock (s_Lock) { Values.GetHashCode(); Write(); } }
        internal static void Reload() { lock (s_Lock) { s_Values = null; s_File = null; } }
    }

    public static class Random
    {
        static System.Random s_Rng = new System.Random();
        public static float value => (float)s_Rng.NextDouble();
        /// <summary>
        /// This float range never returns max, unlike Unity, whose float Range includes the
        /// maximum.
        /// </summary>
        public static float Range(float min, float max) => min + (float)s_Rng.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : s_Rng.Next(min, max);
        public static Vector3 insideUnitSphere
        {
            get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() { m_Bytes = new byte[0]; }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; m_Bytes = bytes ?? new byte[0]; }
        public byte[] bytes => m_Bytes;
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
        public override string ToString() => text;
    }
}
