// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Resources: files under <dataPath>/Resources. A ".prefab" file is a view (see ViewLoader), other files
// are TextAssets; art and audio have no files here and load as blank placeholders named after the path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (path == null) return null;
            type = type ?? typeof(Object);
            path = path.Replace('\\', '/').Trim('/');
            bool wantsView = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            bool wantsText = type == typeof(Object) || type == typeof(TextAsset);
            string key = path + "|" + (wantsView ? "view" : wantsText ? "text" : type.FullName);
            if (s_Cache.TryGetValue(key, out var cached) && cached) return Pick(cached, type);

            Object result = null;
            var files = FindFiles(path);
            string prefab = files.FirstOrDefault(f => f.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase));
            string other = files.FirstOrDefault(f => !f.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".meta"));
            if (wantsView && prefab != null)
                result = ViewLoader.LoadFile(prefab, Path.GetFileName(path));
            else if (wantsText && other != null)
                result = new TextAsset(Path.GetFileNameWithoutExtension(other), File.ReadAllBytes(other));
            else if (!wantsView && !wantsText && typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
                result = Placeholder(type, Path.GetFileName(path));
            if (result == null) return null;
            s_Cache[key] = result;
            return Pick(result, type);
        }

        static Object Pick(Object o, Type type)
        {
            if (type.IsInstanceOfType(o)) return o;
            if (o is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }

        internal static Object Placeholder(Type type, string name)
        {
            try
            {
                var o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                return o;
            }
            catch (MissingMethodException) { return null; }
        }

        // Files under Resources whose name without extension is the last part of path.
        static string[] FindFiles(string path)
        {
            string root = Application.dataPath + "/Resources";
            string full = root + "/" + path;
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return new string[0];
            var all = Directory.GetFiles(dir);
            var exact = all.Where(f => Path.GetFileNameWithoutExtension(f) == name || Path.GetFileName(f) == name).ToArray();
            if (exact.Length > 0) return exact;
            return all.Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();
        public static Object[] LoadAll(string path, Type type)
        {
            string dir = Application.dataPath + "/Resources/" + (path ?? "").Replace('\\', '/').Trim('/');
            if (!Directory.Exists(dir)) return new Object[0];
            string rel = (path ?? "").Trim('/');
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .Select(f => Path.GetFileNameWithoutExtension(f)).Distinct()
                .Select(n => Load(rel.Length > 0 ? rel + "/" + n : n, type)).Where(o => o != null).ToArray();
        }

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
        /// <summary>
        /// Loads at once, before the request is returned. Unity loads in the background over later
        /// frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type) => new ResourceRequest(Load(path, type));

        /// <summary>
        /// Does nothing in this stub, so the asset stays cached. Unity frees the asset's loaded
        /// data.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() => AsyncOperation.Done();
        public static Object[] FindObjectsOfTypeAll(Type type) => Object.FindAll(type, true).ToArray();
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray();

        internal static IEnumerable<Object> LoadedAssets() => s_Cache.Values.ToArray();
        internal static void ClearCache() => s_Cache.Clear();
    }
}
