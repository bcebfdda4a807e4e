// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Android bridge: the platform is not Android here, billing and sign-in are not rebuilt, so every call
// does nothing and returns the default value (null for objects).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }
        internal AndroidJavaObject() { }
        internal string ClassName { get; set; }
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) => default;
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) => default;
        public T GetStatic<T>(string fieldName) => default;
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { ClassName = className; }
    }
}
