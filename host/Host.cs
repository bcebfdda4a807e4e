// The engine's part, and no more: the folders the engine stand-in uses, the scenes (a scene that has a
// view "Scenes/<name>" under data/Resources gets that view, and the views in Scenes/<name>/ as its other
// root objects, when it loads; the program starts by loading the login scene), the frame loop (about 30
// frames a second) and the typed commands:
//   click <path>          a click on the object at that path (e.g. UI Root/LoginRoot/mEnter/Button)
//   type <path> <text>    the text typed into the input at that path ("" for none)
//   screen                the active UI: each object with its labels' text and sprites' names; then
//                         what sounds: each playing AudioSource and its one-shots
//   wait <seconds>        frames for that long
//   message <object> <method> <text>   what the native side sends (UnitySendMessage): the method of the
//                         object of that name is called with the text; \u0001 in it is the character 1
//   console <line>        a line typed into the debug console (e.g. console playerid); its result is printed
//   quit
// A path is the object's path from its root, or the end of it; name[n] picks the n-th (from 0) active
// child of that name, e.g. UI Root/LoginRoot/mAreaList/Areas/AreaItem(Clone)[2].
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace ClientHost
{
    public sealed class Host
    {
        public const float FrameTime = 1f / 30f;
        public const string FirstScene = "Login";
        public const string SceneViews = "Scenes/";

        readonly TextWriter mOutput;
        readonly bool mVerbose;
        readonly Stopwatch mClock = Stopwatch.StartNew();
        double mNextFrame;

        /// <summary>
        /// verbose: every Debug.Log line goes to the output; otherwise only errors and exceptions.
        /// </summary>
        public Host(TextWriter output, bool verbose)
        {
            mOutput = output;
            mVerbose = verbose;
        }

        public bool Quit { get; private set; }

        /// <summary>
        /// The folders of the engine stand-in: dataPath is the package (data/), persistentDataPath a
        /// writable folder; each is taken from its environment variable when that is set.
        /// </summary>
        public static void SetFolders(string dataDir, string persistentDir)
        {
            if (!string.IsNullOrEmpty(dataDir))
                Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.GetFullPath(dataDir));
            else if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_DATA_PATH")))
                Environment.SetEnvironmentVariable("UNITY_DATA_PATH", FindDataDir());
            if (!string.IsNullOrEmpty(persistentDir))
                Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.GetFullPath(persistentDir));
            else if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")))
                Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH",
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "tank-client"));
        }

        // The repository's data/ folder: above the working folder or above the program.
        static string FindDataDir()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string data = Path.Combine(dir.FullName, "data");
                    if (Directory.Exists(Path.Combine(data, "Resources")))
                        return data;
                }
            return Path.Combine(Directory.GetCurrentDirectory(), "data");
        }

        /// <summary>
        /// A fresh engine, then the login scene.
        /// </summary>
        public void Start()
        {
            // The engine loads the game's scripts before any scene, so views find their components.
            System.Reflection.Assembly.Load("Assembly-CSharp");
            EngineLoop.Reset();
            EngineLoop.LogToConsole = mVerbose;
            if (!mVerbose)
                Application.logMessageReceived += OnLog;
            GameObject scenes = new GameObject("_Scenes_");
            UnityEngine.Object.DontDestroyOnLoad(scenes);
            scenes.AddComponent<SceneLoader>().Output = mOutput;
            Application.LoadLevel(FirstScene);
            mNextFrame = mClock.Elapsed.TotalSeconds;
        }

        void OnLog(string text, string stack, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
                mOutput.WriteLine(type + ": " + text + (type == LogType.Exception && !string.IsNullOrEmpty(stack) ? "\n" + stack : string.Empty));
        }

        /// <summary>
        /// One frame, at the pace of about 30 a second (the socket threads run in real time).
        /// </summary>
        public void Frame()
        {
            double wait = mNextFrame - mClock.Elapsed.TotalSeconds;
            if (wait > 0)
                Thread.Sleep(TimeSpan.FromSeconds(wait));
            mNextFrame = Math.Max(mNextFrame + FrameTime, mClock.Elapsed.TotalSeconds - FrameTime);
            EngineLoop.RunFrame(FrameTime);
            // A touch is seen in one frame per phase: began and moved fingers are then held, ended ones lifted.
            List<Touch> touches = Input.SimulatedTouches.FindAll(t => t.phase != TouchPhase.Ended);
            Input.SimulateTouches(touches.ConvertAll(t => { t.phase = TouchPhase.Stationary; return t; }).ToArray());
            if (EngineLoop.QuitRequested)
                Quit = true;
        }

        public void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames && !Quit; i++)
                Frame();
        }

        /// <summary>
        /// Runs frames until the condition holds or the time is up; true when it held.
        /// </summary>
        public bool WaitFor(Func<bool> done, float seconds)
        {
            int frames = (int)(seconds / FrameTime);
            for (int i = 0; i < frames && !Quit; i++)
            {
                if (done())
                    return true;
                Frame();
            }
            return done();
        }

        /// <summary>
        /// One typed command; false when it was not understood.
        /// </summary>
        public bool Execute(string line)
        {
            line = (line ?? string.Empty).Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                return true;
            int space = line.IndexOf(' ');
            string command = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "click":
                    Click(Unquote(rest));
                    return true;
                case "type":
                    Type(rest);
                    return true;
                case "screen":
                    mOutput.Write(Screen());
                    mOutput.Flush();
                    return true;
                case "wait":
                    float seconds;
                    if (!float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                        seconds = 1f;
                    Wait(seconds);
                    return true;
                case "touch":
                    Touch(rest);
                    return true;
                case "message":
                    Message(rest);
                    return true;
                case "console":
                    mOutput.WriteLine("console: " + DebugConsole.Run(rest));
                    return true;
                case "quit":
                case "exit":
                    Application.Quit();
                    Quit = true;
                    return true;
                case "help":
                    mOutput.WriteLine("commands: click <path> | type <path> <text> | touch began|moved|ended <x> <y> [<x2> <y2>] | message <object> <method> <text> | console <line> | screen | wait <seconds> | quit");
                    return true;
                default:
                    mOutput.WriteLine("? unknown command '" + command + "' (click <path> | type <path> <text> | touch began|moved|ended <x> <y> [<x2> <y2>] | message <object> <method> <text> | console <line> | screen | wait <seconds> | quit)");
                    return false;
            }
        }

        /// <summary>
        /// What the renderer would show: the loaded scene and the active UI trees.
        /// </summary>
        public string Screen()
        {
            return "[scene " + Application.loadedLevelName + "]\n" + NGUIDebugTree.PrintAll() + Audio();
        }

        // What would be heard: each playing source (object path, clip, volume, loop, mute), then its one-shots still sounding.
        static string Audio()
        {
            var sb = new System.Text.StringBuilder();
            foreach (AudioSource s in UnityEngine.Object.FindObjectsOfType<AudioSource>())
            {
                string path = "  " + NGUITools.GetHierarchy(s.gameObject), mute = s.mute ? " mute" : string.Empty;
                if (s.isPlaying && s.clip != null)
                    sb.Append(path + " \"" + s.clip.name + "\" volume=" + Volume(s.volume) + (s.loop ? " loop" : string.Empty) + mute + "\n");
                foreach (var shot in s.oneShots)
                    sb.Append(path + " one-shot \"" + shot.clip.name + "\" volume=" + Volume(shot.volume) + mute + "\n");
            }
            return sb.Length == 0 ? string.Empty : "[audio]\n" + sb;
        }

        static string Volume(float v) => v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);

        // touch began|moved|ended <x> <y> [<x2> <y2>]: one or two fingers at screen positions (pixels).
        void Touch(string rest)
        {
            string[] words = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            TouchPhase phase;
            if (words.Length < 3 || !Enum.TryParse(words[0], true, out phase))
            {
                mOutput.WriteLine("? touch began|moved|ended <x> <y> [<x2> <y2>]");
                return;
            }
            var touches = new List<Touch>();
            for (int i = 1; i + 1 < words.Length; i += 2)
            {
                var position = new Vector2(float.Parse(words[i], System.Globalization.CultureInfo.InvariantCulture), float.Parse(words[i + 1], System.Globalization.CultureInfo.InvariantCulture));
                Touch old = Input.SimulatedTouches.Find(t => t.fingerId == touches.Count);
                touches.Add(new Touch { fingerId = touches.Count, phase = phase, position = position, deltaPosition = phase == TouchPhase.Began ? Vector2.zero : position - old.position });
            }
            Input.SimulateTouches(touches.ToArray());
        }

        // message <object> <method> <text>: UnitySendMessage from the native side.
        void Message(string rest)
        {
            string[] words = rest.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            GameObject go = words.Length < 2 ? null : GameObject.Find(words[0]);
            if (go == null)
                mOutput.WriteLine("? message <object> <method> <text>: no object " + (words.Length > 0 ? words[0] : string.Empty));
            else
                go.SendMessage(words[1], words.Length > 2 ? words[2].Replace("\\u0001", "\u0001") : string.Empty);
        }

        void Click(string path)
        {
            GameObject go = Find(path);
            if (go == null)
                mOutput.WriteLine("? no object at " + path);
            else if (!UICamera.SimulateClick(go))
                mOutput.WriteLine("? " + path + " takes no click now");
        }

        // type <path> <text>: the path may hold spaces, so the longest start of the line that names an
        // object is the path; a quoted path or text is taken as it is.
        void Type(string rest)
        {
            GameObject go = null;
            string text = string.Empty;
            if (rest.StartsWith("\""))
            {
                int end = rest.IndexOf('"', 1);
                if (end > 0)
                {
                    go = Find(rest.Substring(1, end - 1));
                    text = Unquote(rest.Substring(end + 1).Trim());
                }
            }
            else
            {
                string[] words = rest.Split(' ');
                for (int n = words.Length; n > 0 && go == null; n--)
                {
                    go = Find(string.Join(" ", words, 0, n));
                    if (go != null)
                        text = Unquote(string.Join(" ", words, n, words.Length - n).Trim());
                }
            }
            if (go == null)
                mOutput.WriteLine("? no object at " + rest);
            else if (!UICamera.SimulateType(go, text))
                mOutput.WriteLine("? " + NGUITools.GetHierarchy(go) + " takes no text");
        }

        static string Unquote(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s.StartsWith("\"") && s.EndsWith("\""))
                return s.Substring(1, s.Length - 2);
            return s;
        }

        /// <summary>
        /// The active object at the path (see the top of the file).
        /// </summary>
        public static GameObject Find(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            path = path.Trim().Trim('/');
            int bracket = path.IndexOf('[');
            if (bracket < 0)
                return NGUIDebugTree.Find(path);
            // The part up to the first indexed name is found as usual; then one child after another.
            string[] parts = path.Split('/');
            int first = Array.FindIndex(parts, p => p.EndsWith("]") && p.Contains("["));
            if (first <= 0)
                return null;
            GameObject go = NGUIDebugTree.Find(string.Join("/", parts, 0, first));
            for (int i = first; i < parts.Length && go != null; i++)
            {
                string name = parts[i];
                int index = 0;
                int open = name.LastIndexOf('[');
                if (name.EndsWith("]") && open > 0 && int.TryParse(name.Substring(open + 1, name.Length - open - 2), out index))
                    name = name.Substring(0, open);
                List<GameObject> same = new List<GameObject>();
                foreach (Transform child in go.transform)
                    if (child.gameObject.activeSelf && child.name == name)
                        same.Add(child.gameObject);
                go = index >= 0 && index < same.Count ? same[index] : null;
            }
            return go;
        }
    }

    /// <summary>
    /// Gives a loaded scene its view (Scenes/&lt;name&gt;), as the engine would load the scene file.
    /// </summary>
    public class SceneLoader : MonoBehaviour
    {
        public TextWriter Output;

        void OnLevelWasLoaded(int level)
        {
            string scene = Application.loadedLevelName;
            GameObject view = Load(scene);
            if (Output != null)
            {
                Output.WriteLine("[scene " + scene + " loaded" + (view == null ? ", no view" : string.Empty) + "]");
                Output.Flush();
            }
        }

        /// <summary>
        /// Puts up the scene's view and its other root objects, each a view under Scenes/&lt;name&gt;/;
        /// gives the view, or null where the scene has none.
        /// </summary>
        public static GameObject Load(string scene)
        {
            GameObject view = Resources.Load<GameObject>(Host.SceneViews + scene);
            if (view != null)
                Instantiate(view).name = view.name;
            foreach (GameObject root in Resources.LoadAll<GameObject>(Host.SceneViews + scene))
                Instantiate(root).name = root.name;
            return view;
        }
    }
}
