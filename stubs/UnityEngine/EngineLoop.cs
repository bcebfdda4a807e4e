// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// EngineLoop is the stand-in's own frame driver (not a Unity API): the host and the tests call RunFrame.
// It also keeps the MonoBehaviour life cycle: Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

        // Set by Application.Quit; the host stops when it sees it.
        public static bool QuitRequested { get; internal set; }
        // Debug.Log* also print to stdout when true (the default).
        public static bool LogToConsole { get; set; } = true;
        // The thread that runs the frames (log handlers registered with RegisterLogCallback hear only it).
        internal static System.Threading.Thread MainThread;

        // The scene's root objects (not the loaded prefab templates), for a host that prints the scene.
        public static GameObject[] RootObjects
            => GameObject.SceneObjects.Where(g => g.transform.m_Parent == null).ToArray();

        // One frame: time, Start, FixedUpdate, triggers, Update, coroutines, Invoke timers, LateUpdate, end of frame, destroys.
        public static void RunFrame(float deltaTime = 1f / 30f)
        {
            MainThread = System.Threading.Thread.CurrentThread;
            Time.Advance(deltaTime);
            RunPendingStarts();
            // FixedUpdate, its coroutines and Physics.Step run once per frame whatever deltaTime
            // and Time.fixedDeltaTime are, unlike Unity, which runs as many fixed steps as elapsed
            // time needs, possibly none.
            Call(mb => mb.m_Started, "FixedUpdate");
            Coroutines.Resume(Coroutines.Phase.Fixed);
            Physics.Step();
            Call(mb => mb.m_Started, "Update");
            Coroutines.Resume(Coroutines.Phase.Update);
            Invoker.Tick();
            AnimationPlayer.Tick(Time.deltaTime);
            Call(mb => mb.m_Started, "LateUpdate");
            Coroutines.Resume(Coroutines.Phase.EndOfFrame);
            ProcessDestroys();
        }

        public static void RunFrames(int count, float deltaTime = 1f / 30f)
        {
            for (int i = 0; i < count && !QuitRequested; i++) RunFrame(deltaTime);
        }

        // Destroys every object (DontDestroyOnLoad ones and loaded prefabs too) and clears the engine's statics.
        public static void Reset()
        {
            DestroyAll();
            foreach (var go in GameObject.s_All.ToArray())
            {
                go.m_Destroyed = true;
                foreach (var c in go.m_Components) c.m_Destroyed = true;
            }
            GameObject.s_All.Clear();
            s_Behaviours.Clear();
            s_StartQueue.Clear();
            s_Destroys.Clear();
            Coroutines.Clear();
            Invoker.Clear();
            Resources.ClearCache();
            PlayerPrefs.Reload();
            Input.Reset();
            Physics.Reset();
            Screen.Reset();
            Time.Reset();
            Application.ResetState();
            QuitRequested = false;
            MainThread = null;
        }
        // Destroys every object with its callbacks (Reset, Application.Quit). OnDestroy handlers may make
        // new objects: a few passes (Reset drops whatever is left without callbacks).
        internal static void DestroyAll()
        {
            for (int pass = 0; pass < 3 && GameObject.s_All.Count > 0; pass++)
                foreach (var go in GameObject.s_All.ToArray())
                    if (!go.m_Destroyed && go.transform.m_Parent == null) SafeDestroy(go);
        }
        static void SafeDestroy(Object o)
        {
            try { DestroyNow(o); } catch (Exception e) { Console.WriteLine("EngineLoop.Reset: " + e); }
        }

        static void Call(Func<MonoBehaviour, bool> when, string message)
        {
            foreach (var mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_Enabled || !when(mb) || !mb.m_GameObject.activeInHierarchy) continue;
                var m = Messages.FindMethod(mb.GetType(), message, 0);
                if (m != null && m.GetParameters().Length == 0) Messages.Invoke(mb, m, null);
            }
        }

        static void RunPendingStarts()
        {
            for (int pass = 0; pass < 8 && s_StartQueue.Count > 0; pass++)
            {
                var batch = s_StartQueue.ToArray();
                s_StartQueue.Clear();
                bool any = false;
                foreach (var mb in batch)
                {
                    if (mb.m_Destroyed || mb.m_Started) { mb.m_StartQueued = false; continue; }
                    if (!mb.isActiveAndEnabled) { s_StartQueue.Add(mb); continue; }
                    mb.m_StartQueued = false;
                    mb.m_Started = true;
                    any = true;
                    var r = Messages.Call(mb, "Start") as IEnumerator;
                    if (r != null && !mb.m_Destroyed) mb.StartCoroutine(r);
                }
                if (!any) break;
            }
        }

        // ---- life cycle ----
        internal static void OnComponentAdded(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Add(mb);
            if (!mb.m_GameObject.activeInHierarchy) return;
            Awake(mb);
            if (!mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject.activeInHierarchy && !mb.m_OnEnableCalled) Enable(mb);
        }

        internal static void Register(MonoBehaviour mb) => s_Behaviours.Add(mb);

        static void Awake(MonoBehaviour mb)
        {
            if (mb.m_Awoken) return;
            mb.m_Awoken = true;
            Messages.Call(mb, "Awake");
        }
        static void Enable(MonoBehaviour mb)
        {
            mb.m_OnEnableCalled = true;
            if (!mb.m_Started && !mb.m_StartQueued) { mb.m_StartQueued = true; s_StartQueue.Add(mb); }
            Messages.Call(mb, "OnEnable");
        }
        static void Disable(MonoBehaviour mb)
        {
            mb.m_OnEnableCalled = false;
            Messages.Call(mb, "OnDisable");
        }

        internal static void OnEnabledChanged(Behaviour b)
        {
            var mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || !mb.m_Awoken || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled && !mb.m_OnEnableCalled) Enable(mb);
            else if (!mb.m_Enabled && mb.m_OnEnableCalled) Disable(mb);
        }

        // Brings the objects under go in line with their activeInHierarchy (after SetActive or a new parent).
        internal static void UpdateActivation(GameObject go)
        {
            foreach (var t in go.transform.SelfAndDescendants().ToArray())
            {
                var g = t.m_GameObject;
                if (g.m_Destroyed) continue;
                bool now = g.activeInHierarchy;
                if (now == g.m_WasActive) continue;
                g.m_WasActive = now;
                foreach (var c in g.m_Components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if (mb == null || mb.m_Destroyed) continue;
                    if (now)
                    {
                        if (!g.activeInHierarchy) break;
                        Awake(mb);
                        if (!mb.m_Destroyed && mb.m_Enabled && !mb.m_OnEnableCalled && g.activeInHierarchy) Enable(mb);
                    }
                    else
                    {
                        if (mb.m_OnEnableCalled) Disable(mb);
                        Coroutines.Stop(mb, co => true);
                    }
                }
            }
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : float.NegativeInfinity));
        }

        static void ProcessDestroys()
        {
            if (s_Destroys.Count == 0) return;
            var due = s_Destroys.Where(p => p.Value <= Time.time).ToList();
            s_Destroys.RemoveAll(p => p.Value <= Time.time);
            foreach (var p in due) DestroyNow(p.Key);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            if (obj is GameObject go) { DestroyGameObject(go); return; }
            if (obj is Transform tr)
            {
                if (tr.m_GameObject != null && !tr.m_GameObject.m_Destroyed)
                {
                    Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                    return;
                }
                tr.m_Destroyed = true;
                return;
            }
            if (obj is Component c)
            {
                if (c is MonoBehaviour mb) Teardown(mb, true);
                c.m_Destroyed = true;
                c.m_GameObject?.m_Components.Remove(c);
                return;
            }
            obj.OnDestroyInternal();
        }

        static void Teardown(MonoBehaviour mb, bool callbacks)
        {
            if (callbacks && mb.m_OnEnableCalled) Disable(mb);
            Coroutines.Stop(mb, co => true);
            Invoker.Cancel(mb, null);
            if (callbacks && mb.m_Awoken && !mb.m_Destroyed) Messages.Call(mb, "OnDestroy");
            mb.m_Destroyed = true;
            s_Behaviours.Remove(mb);
            s_StartQueue.Remove(mb);
        }

        static void DestroyGameObject(GameObject go)
        {
            var all = go.transform.SelfAndDescendants().Select(t => t.m_GameObject).Where(g => !g.m_Destroyed).ToArray();
            // OnDisable on everything that was enabled, then OnDestroy
            foreach (var g in all)
                foreach (var mb in g.m_Components.OfType<MonoBehaviour>().ToArray())
                    if (mb.m_OnEnableCalled && !mb.m_Destroyed) Disable(mb);
            foreach (var g in all)
            {
                foreach (var mb in g.m_Components.OfType<MonoBehaviour>().ToArray())
                    if (!mb.m_Destroyed) Teardown(mb, true);
            }
            foreach (var g in all)
            {
                foreach (var c in g.m_Components) c.m_Destroyed = true;
                g.m_Destroyed = true;
                g.m_WasActive = false;
                GameObject.s_All.Remove(g);
            }
            var tr = go.transform;
            tr.m_Parent?.m_Children.Remove(tr);
        }

        // ---- level loading and quit ----
        internal static void LoadLevel()
        {
            // A level load here only destroys the current roots and then sends OnLevelWasLoaded
            // with the index; no objects of a new scene are created, unlike Unity, which loads the
            // scene's content before that message.
            foreach (var go in GameObject.SceneObjects.ToArray())
                if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_DontDestroyOnLoad) DestroyNow(go);
            Broadcast("OnLevelWasLoaded", Application.loadedLevel);
        }

        internal static void Broadcast(string message, object arg)
        {
            foreach (var mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || mb.m_GameObject.IsInTemplate) continue;
                var m = Messages.FindMethod(mb.GetType(), message, arg == null ? 0 : 1);
                if (m != null) Messages.Invoke(mb, m, arg);
            }
        }

        internal static IEnumerable<MonoBehaviour> Behaviours => s_Behaviours;
    }

    // Finds and calls methods by name (private ones and those of base classes too).
    internal static class Messages
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Cache = new Dictionary<(Type, string, int), MethodInfo>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // argCount: 0 = prefer no parameter, 1 = prefer one parameter, -1 = any
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue(key, out var found)) return found;
                MethodInfo best = null;
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (var m in t.GetMethods(Flags))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        int n = m.GetParameters().Length;
                        if (n > 1) continue;
                        if (argCount < 0 || n == argCount) { best = m; break; }
                        if (best == null) best = m;
                    }
                    if (best != null && (argCount < 0 || best.GetParameters().Length == argCount)) break;
                }
                s_Cache[key] = best;
                return best;
            }
        }

        internal static object Invoke(object target, MethodInfo m, object arg)
        {
            var ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                var pt = ps[0].ParameterType;
                if (arg != null && !pt.IsInstanceOfType(arg))
                {
                    try { arg = Convert.ChangeType(arg, pt); } catch { }
                }
                args = new[] { arg ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
            }
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        // Calls a no-argument message if the object has it; returns what it returned.
        internal static object Call(object target, string name)
        {
            var m = FindMethod(target.GetType(), name, 0);
            if (m == null || m.GetParameters().Length != 0) return null;
            return Invoke(target, m, null);
        }

        // SendMessage to every script of one object; true if some script had the method.
        internal static bool Send(GameObject go, string name, object value)
        {
            if (go == null) return false;
            bool any = false;
            foreach (var c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                var m = FindMethod(c.GetType(), name, value == null ? 0 : 1);
                if (m == null) continue;
                any = true;
                Invoke(c, m, value);
            }
            return any;
        }
    }

    // Finds a type by full or short name in the loaded assemblies (AddComponent(string), views).
    public static class TypeFinder
    {
        static readonly Dictionary<string, Type> s_Cache = new Dictionary<string, Type>();
        static readonly Dictionary<string, int> s_Misses = new Dictionary<string, int>();   // name -> assembly count when missed

        public static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue(name, out var t)) return t;
                int asmCount = AppDomain.CurrentDomain.GetAssemblies().Length;
                if (s_Misses.TryGetValue(name, out int seen) && seen == asmCount) return null;
                t = Search(name);
                if (t != null) { s_Cache[name] = t; s_Misses.Remove(name); }
                else s_Misses[name] = asmCount;
                return t;
            }
        }

        static Type Search(string name)
        {
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            // the game's own assembly first, then the rest
            var ordered = asms.Where(a => a.GetName().Name == "Assembly-CSharp")
                .Concat(asms.Where(a => a.GetName().Name != "Assembly-CSharp"));
            foreach (var a in ordered)
            {
                var t = a.GetType(name, false);
                if (t != null) return t;
            }
            foreach (var a in ordered)
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                catch { continue; }
                foreach (var t in types)
                    if (t.Name == name && typeof(Object).IsAssignableFrom(t)) return t;
                foreach (var t in types)
                    if (t.Name == name) return t;
            }
            return null;
        }
    }
}
