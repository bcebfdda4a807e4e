// Stand-in of NGUI (the Unity UI library), written from the game's callers: BetterList, ByteReader, EventDelegate, RealTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

// A growable list that exposes its backing array (buffer) and count (size).
public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer;
    public int size = 0;

    public delegate int CompareFunc(T left, T right);

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i) yield return buffer[i];
    }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    void Grow()
    {
        T[] more = new T[buffer == null ? 32 : Math.Max(buffer.Length << 1, 32)];
        if (buffer != null && size > 0) Array.Copy(buffer, more, size);
        buffer = more;
    }

    public void Clear() { size = 0; }
    public void Release() { size = 0; buffer = null; }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length) Grow();
        buffer[size++] = item;
    }

    public void Insert(int index, T item)
    {
        if (buffer == null || size == buffer.Length) Grow();
        if (index < 0 || index >= size) { Add(item); return; }
        Array.Copy(buffer, index, buffer, index + 1, size - index);
        buffer[index] = item;
        ++size;
    }

    public bool Contains(T item) { return IndexOf(item) >= 0; }

    public int IndexOf(T item)
    {
        if (buffer == null) return -1;
        var cmp = EqualityComparer<T>.Default;
        for (int i = 0; i < size; ++i) if (cmp.Equals(buffer[i], item)) return i;
        return -1;
    }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i < 0) return false;
        RemoveAt(i);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (buffer == null || index < 0 || index >= size) return;
        --size;
        Array.Copy(buffer, index + 1, buffer, index, size - index);
        buffer[size] = default(T);
    }

    public T Pop()
    {
        if (buffer == null || size == 0) return default(T);
        T val = buffer[--size];
        buffer[size] = default(T);
        return val;
    }

    public T[] ToArray()
    {
        // Always returns a new array of exactly size items. NGUI's BetterList.ToArray trims the
        // buffer and returns that array itself, so there a change to the result also changes the
        // list.
        T[] arr = new T[size];
        if (size > 0) Array.Copy(buffer, arr, size);
        return arr;
    }

    public void Trim()
    {
        if (size == 0) buffer = null;
        else if (size < buffer.Length) buffer = ToArray();
    }

    // Stable insertion sort, so equal items keep their order.
    public void Sort(CompareFunc comparer)
    {
        for (int i = 1; i < size; ++i)
        {
            T item = buffer[i];
            int j = i - 1;
            while (j >= 0 && comparer(buffer[j], item) > 0) { buffer[j + 1] = buffer[j]; --j; }
            buffer[j + 1] = item;
        }
    }
}

// Reads text tables out of a byte buffer: lines, CSV records and key = value dictionaries (UTF-8).
public class ByteReader
{
    byte[] mBuffer;
    int mOffset = 0;

    public ByteReader(byte[] bytes) { mBuffer = bytes; SkipBom(); }
    public ByteReader(TextAsset asset) { mBuffer = asset.bytes; SkipBom(); }

    public static ByteReader Open(string path)
    {
        if (!System.IO.File.Exists(path)) return null;
        return new ByteReader(System.IO.File.ReadAllBytes(path));
    }

    void SkipBom()
    {
        if (mBuffer != null && mBuffer.Length >= 3 && mBuffer[0] == 0xEF && mBuffer[1] == 0xBB && mBuffer[2] == 0xBF)
            mOffset = 3;
    }

    public bool canRead { get { return mBuffer != null && mOffset < mBuffer.Length; } }

    // The next line without its line break, or null at the end.
    public string ReadLine() { return ReadLine(true); }

    public string ReadLine(bool skipEmptyLines)
    {
        while (canRead)
        {
            int start = mOffset;
            int end = start;
            while (end < mBuffer.Length && mBuffer[end] != (byte)'\n') ++end;
            mOffset = end < mBuffer.Length ? end + 1 : end;
            int len = end - start;
            if (len > 0 && mBuffer[start + len - 1] == (byte)'\r') --len;
            string line = Encoding.UTF8.GetString(mBuffer, start, len);
            if (skipEmptyLines && line.Trim().Length == 0) continue;
            return line;
        }
        return null;
    }

    // Lines "key = value"; empty lines and lines starting with "//" are skipped; a later key wins.
    public Dictionary<string, string> ReadDictionary()
    {
        var dict = new Dictionary<string, string>();
        string line;
        while ((line = ReadLine(true)) != null)
        {
            string t = line.TrimStart();
            if (t.StartsWith("//")) continue;
            int eq = t.IndexOf('=');
            if (eq < 0) continue;
            string key = t.Substring(0, eq).Trim();
            if (key.Length == 0) continue;
            dict[key] = t.Substring(eq + 1).Trim();
        }
        return dict;
    }

    // One CSV record: comma-separated fields; a quoted field may hold commas, line breaks and ""
    // (an escaped quote). Empty lines are skipped; null at the end of the data.
    public BetterList<string> ReadCSV()
    {
        string line = ReadLine(true);
        if (line == null) return null;
        // Each record gets a new list here. NGUI's ReadCSV clears and returns one shared static
        // list, so there a record must be used or copied before the next call.
        var fields = new BetterList<string>();
        var sb = new StringBuilder();
        int i = 0;
        while (true)
        {
            sb.Length = 0;
            if (i < line.Length && line[i] == '"')
            {
                ++i;
                while (true)
                {
                    if (i >= line.Length)
                    {
                        string next = ReadLine(false);
                        if (next == null) break;
                        sb.Append('\n');
                        line = next;
                        i = 0;
                        continue;
                    }
                    char c = line[i];
                    if (c == '"')
                    {
                        if (i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                        ++i;
                        break;
                    }
                    sb.Append(c);
                    ++i;
                }
                // Anything between the closing quote and the next comma is kept as text.
                while (i < line.Length && line[i] != ',') sb.Append(line[i++]);
            }
            else
            {
                while (i < line.Length && line[i] != ',') sb.Append(line[i++]);
            }
            fields.Add(sb.ToString());
            if (i < line.Length && line[i] == ',') { ++i; continue; }
            break;
        }
        return fields;
    }
}

// Time that keeps running when Time.timeScale is 0.
public static class RealTime
{
    public static float time { get { return Time.realtimeSinceStartup; } }
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

// A call to make later: a C# callback, or a method named on a target behaviour (the serialized form:
// mTarget + mMethodName, as a view file sets them, with optional mParameters).
[Serializable]
public class EventDelegate
{
    public delegate void Callback();
    // The project's own addition: a callback that receives one argument.
    public delegate void CallbackArg(object arg);

    [Serializable]
    public class Parameter
    {
        public UnityEngine.Object obj;
        public string field;
        [NonSerialized] public Type expectedType = typeof(void);
        [NonSerialized] object mValue;
        [NonSerialized] bool mHasValue;

        public Parameter() { }
        public Parameter(UnityEngine.Object obj, string field) { this.obj = obj; this.field = field; }
        public Parameter(object val) { mValue = val; mHasValue = true; }

        public object value
        {
            get
            {
                if (mHasValue) return mValue;
                string member = this.field;
                if (obj != null && !string.IsNullOrEmpty(member))
                {
                    Type t = obj.GetType();
                    const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    PropertyInfo p = t.GetProperty(member, f);
                    if (p != null) return p.GetValue(obj, null);
                    FieldInfo fi = t.GetField(member, f);
                    if (fi != null) return fi.GetValue(obj);
                }
                return obj;
            }
            set { mValue = value; mHasValue = true; }
        }

        public Type type
        {
            get { object v = value; return v != null ? v.GetType() : typeof(void); }
        }
    }

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [SerializeField] Parameter[] mParameters;

    public bool oneShot = false;

    [NonSerialized] Callback mCachedCallback;
    [NonSerialized] MethodInfo mMethod;
    [NonSerialized] MonoBehaviour mMethodOwner;
    [NonSerialized] string mMethodOwnerName;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public MonoBehaviour target
    {
        get { return mTarget; }
        set { mTarget = value; mCachedCallback = null; mMethod = null; }
    }

    public string methodName
    {
        get { return mMethodName; }
        set { mMethodName = value; mCachedCallback = null; mMethod = null; }
    }

    public Parameter[] parameters
    {
        get { if (mParameters == null) mParameters = new Parameter[0]; return mParameters; }
    }

    public bool isValid
    {
        get
        {
            if (mCachedCallback != null) return IsLive(mCachedCallback);
            return mTarget != null && !string.IsNullOrEmpty(mMethodName);
        }
    }

    // Whether the receiver can be called now: a target behaviour must still exist and be enabled.
    public bool isEnabled
    {
        get
        {
            if (mCachedCallback != null)
            {
                if (!IsLive(mCachedCallback)) return false;
                var b = mCachedCallback.Target as Behaviour;
                return b == null || b.enabled;
            }
            return mTarget != null && mTarget.enabled;
        }
    }

    static bool IsLive(Delegate d)
    {
        if (d == null) return false;
        return !(d.Target is UnityEngine.Object o) || o != null;
    }

    void Set(Callback call)
    {
        mCachedCallback = call;
        mMethod = null;
        if (call != null && call.Target is MonoBehaviour mb) { mTarget = mb; mMethodName = call.Method.Name; }
        else { mTarget = null; mMethodName = call != null ? call.Method.Name : null; }
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        mCachedCallback = null;
        mMethod = null;
        mTarget = target;
        mMethodName = methodName;
    }

    MethodInfo FindMethod()
    {
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return null;
        if (mMethod != null && ReferenceEquals(mMethodOwner, mTarget) && mMethodOwnerName == mMethodName) return mMethod;
        mMethod = null;
        const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        for (Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(f | BindingFlags.DeclaredOnly))
            {
                if (m.Name != mMethodName) continue;
                if (mMethod == null || m.GetParameters().Length == parameters.Length) mMethod = m;
            }
        }
        mMethodOwner = mTarget;
        mMethodOwnerName = mMethodName;
        if (mMethod == null) Debug.LogError("EventDelegate: no method " + mMethodName + " on " + mTarget.GetType().Name);
        return mMethod;
    }

    // Calls the receiver. Returns false when there was nothing to call.
    public bool Execute()
    {
        if (mCachedCallback != null)
        {
            if (!IsLive(mCachedCallback)) return false;
            mCachedCallback();
            return true;
        }
        MethodInfo m = FindMethod();
        if (m == null) return false;
        ParameterInfo[] pis = m.GetParameters();
        object[] args = null;
        if (pis.Length > 0)
        {
            args = new object[pis.Length];
            for (int i = 0; i < pis.Length; ++i)
            {
                object v = i < parameters.Length && parameters[i] != null ? parameters[i].value : null;
                if (v == null && pis[i].ParameterType.IsValueType) v = Activator.CreateInstance(pis[i].ParameterType);
                args[i] = v;
            }
        }
        try { m.Invoke(mTarget, args); }
        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        return true;
    }

    public void Clear()
    {
        mTarget = null;
        mMethodName = null;
        mCachedCallback = null;
        mMethod = null;
        mParameters = null;
    }

    public override string ToString()
    {
        if (mTarget != null) return mTarget.GetType().Name + "/" + mMethodName;
        return mMethodName ?? "[delegate]";
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return false;
        if (obj is Callback cb)
        {
            if (mCachedCallback != null) return mCachedCallback.Equals(cb);
            return ReferenceEquals(cb.Target, mTarget) && cb.Method.Name == mMethodName;
        }
        if (obj is EventDelegate d)
        {
            if (mCachedCallback != null && d.mCachedCallback != null) return mCachedCallback.Equals(d.mCachedCallback);
            return ReferenceEquals(mTarget, d.mTarget) && mMethodName == d.mMethodName;
        }
        return false;
    }

    public override int GetHashCode() { return mMethodName != null ? mMethodName.GetHashCode() : 0; }

    // ---- lists of delegates ----

    // Calls every delegate in the list (a copy of it, so handlers may change the list); one-shot ones are removed.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null) continue;
            if (del.oneShot) list.Remove(del);
            // An exception from one delegate leaves this loop, and the delegates after it are not
            // called. NGUI's list Execute catches the exception for each delegate, logs it and
            // goes on with the rest of the list.
            del.Execute();
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list != null) foreach (var d in list) if (d != null && d.isValid) return true;
        return false;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    // A callback already in the list is not added twice.
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (var d in list) if (d != null && d.Equals(callback)) return d;
        var del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        foreach (var d in list) if (d != null && d.Equals(ev)) return;
        var copy = new EventDelegate();
        copy.mTarget = ev.mTarget;
        copy.mMethodName = ev.mMethodName;
        copy.mCachedCallback = ev.mCachedCallback;
        copy.mParameters = ev.mParameters;
        copy.oneShot = oneShot;
        list.Add(copy);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(ev)) { list.RemoveAt(i); return true; }
        return false;
    }
}
