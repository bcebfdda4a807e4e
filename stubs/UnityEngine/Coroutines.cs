// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Coroutines, yield instructions and Invoke timers, run by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal object m_Wait;
        internal float m_WaitUntil;
        internal int m_LastFrame;
        internal Coroutine() { }
    }

    // Something a coroutine can wait on until it is done (WWW, AsyncOperation).
    internal interface IAsyncWait { bool IsDone { get; } }

    internal static class Coroutines
    {
        internal enum Phase { Fixed, Update, EndOfFrame }
        static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            owner.m_Coroutines.Add(co);
            s_All.Add(co);
            Step(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var co in owner.m_Coroutines.ToArray())
                if (which(co)) Finish(co);
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            co.m_Owner.m_Coroutines.Remove(co);
            s_All.Remove(co);
        }

        internal static void Clear()
        {
            foreach (var co in s_All) co.m_Done = true;
            s_All.Clear();
        }

        // Runs the coroutine until its next yield.
        static void Step(Coroutine co)
        {
            while (!co.m_Done)
            {
                var top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.m_Stack.Push(nested); continue; }
                co.m_Wait = y;
                co.m_LastFrame = Time.frameCount;
                if (y is WaitForSeconds ws) co.m_WaitUntil = Time.time + ws.m_Seconds;
                return;
            }
        }

        static bool Ready(Coroutine co, Phase phase)
        {
            object w = co.m_Wait;
            if (w is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
            // RunFrame calls FixedUpdate once per frame, so this wait resumes once per frame;
            // Unity may run zero or several fixed steps in one frame.
            if (w is WaitForFixedUpdate) return phase == Phase.Fixed;
            if (phase != Phase.Update) return false;
            if (co.m_LastFrame >= Time.frameCount) return false;
            if (w is WaitForSeconds) return Time.time >= co.m_WaitUntil;
            if (w is Coroutine other) return other.m_Done;
            if (w is IAsyncWait a) return a.IsDone;
            return true;
        }

        internal static void Resume(Phase phase)
        {
            if (s_All.Count == 0) return;
            foreach (var co in s_All.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed) { Finish(co); continue; }
                if (Ready(co, phase)) Step(co);
            }
        }
    }

    internal static class Invoker
    {
        class Entry { public MonoBehaviour Owner; public string Name; public float Due; public float Repeat; }
        static readonly List<Entry> s_Entries = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string name, float time, float repeat)
        {
            if (owner.m_Destroyed) return;
            s_Entries.Add(new Entry { Owner = owner, Name = name, Due = Time.time + Math.Max(0f, time), Repeat = repeat });
        }
        internal static void Cancel(MonoBehaviour owner, string name)
            => s_Entries.RemoveAll(e => e.Owner == (object)owner && (name == null || e.Name == name));
        internal static bool IsInvoking(MonoBehaviour owner, string name)
            => s_Entries.Any(e => e.Owner == (object)owner && (name == null || e.Name == name));
        internal static void Clear() => s_Entries.Clear();

        internal static void Tick()
        {
            foreach (var e in s_Entries.ToArray())
            {
                if (!s_Entries.Contains(e)) continue;
                if (e.Owner.m_Destroyed) { s_Entries.Remove(e); continue; }
                if (e.Due > Time.time || !e.Owner.m_GameObject.activeInHierarchy) continue;
                if (e.Repeat > 0f) e.Due += e.Repeat;
                else if (e.Repeat == 0f) e.Due = Time.time + 1e-6f;
                else s_Entries.Remove(e);
                var m = Messages.FindMethod(e.Owner.GetType(), e.Name, 0);
                if (m == null || m.GetParameters().Length != 0) { Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Name + " couldn't be called."); continue; }
                Messages.Invoke(e.Owner, m, null);
            }
        }
    }
}
