// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Legacy animation really plays: clips built at run time (SetCurve on Transform or script fields, AddEvent)
// move the values over game time and send their events to the object, ticked by EngineLoop after Update.
// Animator keeps its parameters only (no controllers ship here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Legacy Animation plays clips built at run time. Tick advances each enabled state's time,
    /// wraps it by the state's or the component's WrapMode, and fires the clip events crossed since
    /// the last tick. AnimationPlayer.Sample then evaluates every curve and writes the result into
    /// Transform or component members through reflection. Animator only stores parameters. Unlike
    /// Unity, there is no blending: each sampled curve overwrites its target at full strength,
    /// whatever the state's weight.
    /// </summary>
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public int tangentMode;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; tangentMode = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; tangentMode = 0; }
    }

    [Serializable]
    public class AnimationCurve
    {
        List<Keyframe> m_Keys = new List<Keyframe>();
        public AnimationCurve(params Keyframe[] keys) { if (keys != null) m_Keys.AddRange(keys); Sort(); }
        public AnimationCurve() { }
        public Keyframe[] keys { get => m_Keys.ToArray(); set { m_Keys = new List<Keyframe>(value ?? new Keyframe[0]); Sort(); } }
        public int length => m_Keys.Count;
        public Keyframe this[int i] => m_Keys[i];
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }
        void Sort() => m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));
        public int AddKey(Keyframe k) { m_Keys.Add(k); Sort(); return m_Keys.IndexOf(k); }
        public int MoveKey(int index, Keyframe k) { m_Keys[index] = k; Sort(); return m_Keys.IndexOf(k); }
        public void RemoveKey(int index) => m_Keys.RemoveAt(index);
        /// <summary>
        /// Does nothing in this stub, so keys keep the tangents they were given, unlike Unity,
        /// which recomputes the key's tangents to smooth the curve.
        /// </summary>
        public void SmoothTangents(int index, float weight) { }

        /// <summary>
        /// Ignores preWrapMode and postWrapMode, holding the first or last key's value outside the
        /// keys, unlike Unity, which loops or ping-pongs the curve when those modes ask for it.
        /// </summary>
        public float Evaluate(float t)
        {
            if (m_Keys.Count == 0) return 0f;
            if (t <= m_Keys[0].time) return m_Keys[0].value;
            var last = m_Keys[m_Keys.Count - 1];
            if (t >= last.time) return last.value;
            for (int i = 0; i < m_Keys.Count - 1; i++)
            {
                Keyframe a = m_Keys[i], b = m_Keys[i + 1];
                if (t > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
                // cubic Hermite with the keys' tangents
                return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent
                     + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
            }
            return last.value;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
            => new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public float time { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public string stringParameter { get; set; } = "";
        public Object objectReferenceParameter { get; set; }
        public SendMessageOptions messageOptions { get; set; }
        public AnimationState animationState { get; internal set; }
    }

    public sealed class AnimationClip : Object
    {
        internal readonly List<(string path, Type type, string property, AnimationCurve curve)> m_Curves = new List<(string, Type, string, AnimationCurve)>();
        internal readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        float m_Length = -1f;
        public AnimationClip() { }
        public float length
        {
            get
            {
                if (m_Length >= 0f) return m_Length;
                float l = 0f;
                foreach (var c in m_Curves) if (c.curve.length > 0) l = Math.Max(l, c.curve[c.curve.length - 1].time);
                foreach (var e in m_Events) l = Math.Max(l, e.time);
                return l;
            }
        }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
        public AnimationEvent[] events { get => m_Events.ToArray(); set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); } }
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            m_Curves.RemoveAll(c => c.path == relativePath && c.type == type && c.property == propertyName);
            if (curve != null) m_Curves.Add((relativePath ?? "", type, propertyName, curve));
        }
        public void ClearCurves() => m_Curves.Clear();
        public void AddEvent(AnimationEvent evt) { if (evt != null) { m_Events.Add(evt); m_Events.Sort((a, b) => a.time.CompareTo(b.time)); } }
        /// <summary>
        /// Does nothing here, unlike Unity, which adjusts the clip's rotation curves so quaternion
        /// keys take the shortest path.
        /// </summary>
        public void EnsureQuaternionContinuity() { }
        public void SampleAnimation(GameObject go, float time) => AnimationPlayer.Sample(this, go, time);
    }

    public sealed class AnimationState
    {
        internal Animation m_Owner;
        internal float m_PrevTime;
        internal bool m_Started;
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float normalizedTime { get => length > 0f ? time / length : 0f; set => time = value * length; }
        public float speed { get; set; } = 1f;
        public float normalizedSpeed { get => length > 0f ? speed / length : 0f; set => speed = value * length; }
        public float length => clip?.length ?? 0f;
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        bool m_AutoPlayed;

        public Animation() { AnimationPlayer.Add(this); }

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isPlaying => m_States.Any(s => s.enabled);

        public AnimationState this[string name] => m_States.FirstOrDefault(s => s.name == name);
        public IEnumerator GetEnumerator() => m_States.ToArray().GetEnumerator();
        public int GetClipCount() => m_States.Count;
        public AnimationClip GetClip(string name) => this[name]?.clip;

        public void AddClip(AnimationClip clip, string newName) => AddClip(clip, newName, int.MinValue, int.MaxValue, false);
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) => AddClip(clip, newName, firstFrame, lastFrame, false);
        /// <summary>
        /// firstFrame, lastFrame and addLoopFrame are ignored, so the whole clip is added, unlike
        /// Unity, which keeps only the given frame range.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame)
        {
            if (clip == null) return;
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState { m_Owner = this, clip = clip, name = newName, wrapMode = clip.wrapMode });
            if (this.clip == null) this.clip = clip;
        }
        public void RemoveClip(AnimationClip clip) => m_States.RemoveAll(s => s.clip == clip);
        public void RemoveClip(string name) => m_States.RemoveAll(s => s.name == name);

        AnimationState StateFor(string name)
        {
            var s = this[name];
            if (s == null && clip != null && (name == null || name == clip.name)) { AddClip(clip, clip.name); s = this[clip.name]; }
            return s;
        }

        public bool Play() => Play(clip != null ? clip.name : m_States.FirstOrDefault()?.name, PlayMode.StopSameLayer);
        public bool Play(PlayMode mode) => Play();
        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
        public bool Play(string animation, PlayMode mode)
        {
            var s = StateFor(animation);
            if (s == null) return false;
            foreach (var o in m_States) if (o != s) o.enabled = false;
            if (!s.enabled) { s.time = 0f; s.m_PrevTime = -1e-6f; s.m_Started = false; }
            s.enabled = true;
            s.weight = 1f;
            return true;
        }
        /// <summary>
        /// Cross-fades switch at once in this stub, with no fade over fadeLength, unlike Unity,
        /// which blends the states' weights over that time.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public void CrossFade(string animation, float fadeLength) => Play(animation);
        public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation);
        public void Stop() { foreach (var s in m_States) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { var s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
        public void Rewind() { foreach (var s in m_States) s.time = 0f; }
        public void Rewind(string name) { var s = this[name]; if (s != null) s.time = 0f; }
        public bool IsPlaying(string name) => this[name]?.enabled == true;
        public void Sample() { foreach (var s in m_States.Where(x => x.enabled)) AnimationPlayer.Sample(s.clip, gameObject, s.time); }

        internal void Tick(float dt)
        {
            if (!m_AutoPlayed) { m_AutoPlayed = true; if (playAutomatically && clip != null && !isPlaying) Play(); }
            foreach (var s in m_States.ToArray())
            {
                if (!s.enabled || m_Destroyed) continue;
                var mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
                float len = s.length;
                float prev = s.m_Started ? s.time : -1e-6f;
                if (s.m_Started) s.time += dt * s.speed;
                s.m_Started = true;
                float t = s.time;
                bool ended = false;
                if (mode == WrapMode.Loop && len > 0f) t = t % len;
                else if (mode == WrapMode.PingPong && len > 0f) t = Mathf.PingPong(t, len);
                else if (t >= len) { t = len; ended = mode != WrapMode.ClampForever; }
                AnimationPlayer.Sample(s.clip, gameObject, t);
                // events between the previous time and now (loops fire each lap's events)
                if (mode == WrapMode.Loop && len > 0f)
                {
                    float a = prev, b = s.time;
                    foreach (var e in s.clip.m_Events)
                        for (float lap = (float)Math.Floor(Math.Max(a, 0f) / len) * len; lap <= b; lap += len)
                        { float et = lap + e.time; if (et > a && et <= b) Fire(s, e); if (len <= 0f) break; }
                }
                else
                    foreach (var e in s.clip.m_Events.ToArray())
                        if (e.time > prev && e.time <= Math.Min(s.time, len) + 1e-6f) Fire(s, e);
                if (ended && s.enabled) { s.enabled = false; }
            }
        }

        void Fire(AnimationState s, AnimationEvent e)
        {
            if (m_Destroyed || string.IsNullOrEmpty(e.functionName)) return;
            e.animationState = s;
            bool any = false;
            foreach (var c in gameObject.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                var m = Messages.FindMethod(c.GetType(), e.functionName, -1);
                if (m == null) continue;
                any = true;
                var ps = m.GetParameters();
                object arg = null;
                if (ps.Length == 1)
                {
                    var pt = ps[0].ParameterType;
                    arg = pt == typeof(AnimationEvent) ? e : pt == typeof(float) ? e.floatParameter : pt == typeof(int) ? e.intParameter
                        : pt == typeof(string) ? e.stringParameter : pt.IsEnum ? Enum.ToObject(pt, e.intParameter) : (object)e.objectReferenceParameter;
                }
                Messages.Invoke(c, m, arg);
            }
            if (!any && e.messageOptions == SendMessageOptions.RequireReceiver)
                Debug.LogError("AnimationEvent '" + e.functionName + "' has no receiver!");
        }
    }

    internal static class AnimationPlayer
    {
        static readonly List<WeakReference<Animation>> s_All = new List<WeakReference<Animation>>();
        internal static void Add(Animation a) { lock (s_All) s_All.Add(new WeakReference<Animation>(a)); }

        internal static void Tick(float dt)
        {
            Animation[] live;
            lock (s_All)
            {
                s_All.RemoveAll(w => !w.TryGetTarget(out var a) || a.m_Destroyed);
                live = s_All.Select(w => w.TryGetTarget(out var a) ? a : null).Where(a => a != null).ToArray();
            }
            foreach (var a in live)
                if (!a.m_Destroyed && a.m_Enabled && a.m_GameObject != null && a.m_GameObject.activeInHierarchy) a.Tick(dt);
        }

        internal static void Sample(AnimationClip clip, GameObject go, float t)
        {
            if (clip == null || go == null) return;
            foreach (var c in clip.m_Curves)
            {
                var target = string.IsNullOrEmpty(c.path.Trim('/')) ? go.transform : go.transform.Find(c.path.Trim('/'));
                if (target == null) continue;
                object comp = c.type == typeof(GameObject) ? (object)target.gameObject : target.gameObject.GetComponent(c.type);
                if (comp == null) continue;
                try { SetPath(comp, c.property, c.curve.Evaluate(t)); }
                catch (Exception e) { Debug.LogWarning("animation: cannot set " + c.property + ": " + e.Message); }
            }
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // "localPosition.x", "m_LocalScale.y", "mColor.a", "m_IsActive": a member (maybe a struct) and a part of it.
        static void SetPath(object comp, string property, float value)
        {
            var parts = property.Split('.');
            string head = parts[0];
            if (comp is GameObject go && (head == "m_IsActive" || head == "active")) { go.SetActive(value > 0.5f); return; }
            if (comp is Transform && head.StartsWith("m_")) head = char.ToLowerInvariant(head[2]) + head.Substring(3);
            if (comp is Transform && head == "localEulerAnglesRaw") head = "localEulerAngles";
            if (comp is Behaviour b && (head == "m_Enabled" || head == "enabled")) { b.enabled = value > 0.5f; return; }
            var type = comp.GetType();
            FieldInfo f = null; PropertyInfo p = null;
            for (var t = type; t != null && f == null && p == null; t = t.BaseType)
            {
                f = t.GetField(head, All | BindingFlags.DeclaredOnly);
                if (f == null) { p = t.GetProperty(head, All | BindingFlags.DeclaredOnly); if (p != null && (p.SetMethod == null || p.GetIndexParameters().Length > 0)) p = null; }
            }
            if (f == null && p == null) return;
            Type mt = f != null ? f.FieldType : p.PropertyType;
            object cur = f != null ? f.GetValue(comp) : p.GetValue(comp);
            object nv;
            if (parts.Length == 1) nv = Convert.ChangeType(value, mt);
            else
            {
                object boxed = cur;
                var sub = mt.GetField(parts[1], All);
                if (sub == null) return;
                sub.SetValue(boxed, Convert.ChangeType(value, sub.FieldType));
                nv = boxed;
            }
            if (f != null) f.SetValue(comp, nv); else p.SetValue(comp, nv);
        }
    }

    // ---------------- Animator: parameters and state name only ----------------
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;
        internal string m_State = "";
        public void SetBool(string name, bool v) => m_Params[name] = v;
        public bool GetBool(string name) => m_Params.TryGetValue(name, out var v) && v is bool b && b;
        /// <summary>
        /// The trigger stays true until set otherwise, unlike Unity, which resets a trigger once a
        /// transition consumes it.
        /// </summary>
        public void SetTrigger(string name) => m_Params[name] = true;
        public void SetFloat(string name, float v) => m_Params[name] = v;
        public void SetInteger(string name, int v) => m_Params[name] = v;
        /// <summary>
        /// Only records the state name and plays nothing, unlike Unity, which moves the controller
        /// into that state.
        /// </summary>
        public void Play(string stateName) => m_State = stateName ?? "";
        public void Play(string stateName, int layer) => Play(stateName);
    }
}
