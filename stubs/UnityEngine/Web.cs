// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// WWW (file://, jar:file://X!/Y, local paths, http(s) through HttpClient), AssetBundle (the files
// of a zip archive), AsyncOperation and its requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction, IAsyncWait
    {
        internal volatile bool m_Done = true;
        public bool isDone => m_Done;
        /// <summary>
        /// Progress is only ever 0 or 1 here, while Unity reports values in between as an operation
        /// runs.
        /// </summary>
        public float progress => m_Done ? 1f : 0f;
        public int priority { get; set; }
        /// <summary>
        /// Stored but ignored, so setting it false never holds an operation back. In Unity, a scene
        /// load then stops short of done until it is set true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
        bool IAsyncWait.IsDone => m_Done;
        internal static AsyncOperation Done() => new AsyncOperation();
    }
    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
    }
    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
    }
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle b) { assetBundle = b; }
        public AssetBundle assetBundle { get; }
    }

    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        Object m_Main;

        /// <summary>
        /// Reads the bytes as a zip archive of files, and data that is not a zip becomes one
        /// TextAsset. Unity parses its own asset bundle format instead.
        /// </summary>
        internal AssetBundle(byte[] data, string name)
        {
            this.name = name ?? "AssetBundle";
            if (data == null) return;
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                    foreach (var e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (var s = e.Open()) using (var ms = new MemoryStream()) { s.CopyTo(ms); m_Entries[e.FullName] = ms.ToArray(); }
                    }
            }
            catch (InvalidDataException)
            {
                m_Entries.Clear();
                m_Entries[this.name] = data;
                m_Main = new TextAsset(Path.GetFileNameWithoutExtension(this.name), data);
            }
        }

        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) => new AssetBundleCreateRequest(new AssetBundle(binary, null));

        public Object mainAsset => m_Main;

        string FindEntry(string name)
        {
            if (name == null) return null;
            name = name.Replace('\\', '/');
            if (m_Entries.ContainsKey(name)) return name;
            return m_Entries.Keys.FirstOrDefault(k => string.Equals(Strip(k), name, StringComparison.OrdinalIgnoreCase))
                ?? m_Entries.Keys.FirstOrDefault(k => string.Equals(Path.GetFileNameWithoutExtension(k), Path.GetFileName(name), StringComparison.OrdinalIgnoreCase)
                                                    || string.Equals(Path.GetFileName(k), Path.GetFileName(name), StringComparison.OrdinalIgnoreCase));
        }
        static string Strip(string k) { int dot = k.LastIndexOf('.'); return dot > k.LastIndexOf('/') ? k.Substring(0, dot) : k; }

        Object LoadEntry(string key, Type type)
        {
            type = type ?? typeof(Object);
            bool prefab = key.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase);
            string cacheKey = key + "|" + (prefab ? "view" : typeof(TextAsset).IsAssignableFrom(type) || type == typeof(Object) ? "text" : type.FullName);
            if (!m_Loaded.TryGetValue(cacheKey, out var o) || !o)
            {
                string n = Path.GetFileNameWithoutExtension(key);
                if (prefab) o = ViewLoader.Load(Encoding.UTF8.GetString(m_Entries[key]), n);
                else if (type == typeof(Object) || type == typeof(TextAsset)) o = new TextAsset(n, m_Entries[key]);
                else o = Resources.Placeholder(type, n);
                if (o == null) return null;
                m_Loaded[cacheKey] = o;
            }
            if (type.IsInstanceOfType(o)) return o;
            if (o is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }

        public bool Contains(string name) => FindEntry(name) != null;
        public Object Load(string name) => Load(name, typeof(Object));
        public T Load<T>(string name) where T : Object => (T)Load(name, typeof(T));
        public Object Load(string name, Type type) { var k = FindEntry(name); return k == null ? null : LoadEntry(k, type); }
        public Object LoadAsset(string name) => Load(name, typeof(Object));
        public Object LoadAsset(string name, Type type) => Load(name, type);
        public T LoadAsset<T>(string name) where T : Object => (T)Load(name, typeof(T));
        public AssetBundleRequest LoadAsync(string name, Type type) => new AssetBundleRequest(Load(name, type));
        public Object[] LoadAll() => LoadAll(typeof(Object));
        public Object[] LoadAll(Type type) => m_Entries.Keys.ToArray().Select(k => LoadEntry(k, type)).Where(o => o != null).ToArray();
        public Object[] LoadAllAssets() => LoadAll();
        public Object[] LoadAllAssets(Type type) => LoadAll(type);

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in m_Loaded.Values) if (o) Destroy(o);
            m_Loaded.Clear();
            m_Destroyed = true;
        }
    }

    public class WWW : IDisposable, IAsyncWait
    {
        static readonly HttpClient s_Http = new HttpClient(new HttpClientHandler { UseProxy = true }) { Timeout = TimeSpan.FromSeconds(30) };

        readonly Task m_Task;
        volatile bool m_Done;
        byte[] m_Bytes;
        string m_Error;
        AssetBundle m_Bundle;
        Texture2D m_Texture;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_Task = Task.Run(() => Fetch(url, postData, headers));
        }

        /// <summary>
        /// The version is ignored and nothing is cached, so each call downloads or reads anew.
        /// Unity keeps a cached copy per version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url);

        public string url { get; }
        public bool isDone => m_Done;
        bool IAsyncWait.IsDone => m_Done;
        public float progress => m_Done ? 1f : 0f;
        public string error => m_Done ? m_Error : null;
        public byte[] bytes => m_Done && m_Error == null ? m_Bytes : null;
        public int bytesDownloaded => m_Done && m_Bytes != null ? m_Bytes.Length : 0;
        public string text
        {
            get
            {
                var b = bytes;
                if (b == null) return "";
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public AssetBundle assetBundle
        {
            get
            {
                if (m_Bundle == null && bytes != null) m_Bundle = new AssetBundle(m_Bytes, Path.GetFileName(LocalPath(url) ?? url));
                return m_Bundle;
            }
        }
        /// <summary>
        /// Always an empty 2x2 texture named after the URL, whatever was downloaded. Unity decodes
        /// the fetched image into it.
        /// </summary>
        public Texture2D texture => m_Texture ?? (m_Texture = new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(url ?? "") });

        /// <summary>
        /// Does nothing, so the fetch runs on. Unity's Dispose aborts the download and frees it.
        /// </summary>
        public void Dispose() { }

        // Waits for the fetch (the stand-in's own helper for tests).
        public bool Wait(int milliseconds = 30000) => m_Task.Wait(milliseconds);

        // file://X, jar:file://X!/Y (the file X/Y) and plain paths are local; anything else is fetched over HTTP.
        static string LocalPath(string u)
        {
            if (u == null) return null;
            if (u.StartsWith("jar:", StringComparison.OrdinalIgnoreCase))
            {
                string rest = u.Substring(4);
                int bang = rest.IndexOf('!');
                if (bang < 0) return StripFile(rest);
                return StripFile(rest.Substring(0, bang)).TrimEnd('/') + "/" + rest.Substring(bang + 1).TrimStart('/');
            }
            if (u.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return StripFile(u);
            if (u.Contains("://")) return null;
            return u;
        }
        static string StripFile(string u)
        {
            if (!u.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return u;
            string p = u.Substring(5);
            if (p.StartsWith("///")) p = p.Substring(2);
            else if (p.StartsWith("//")) p = p.Substring(2);
            int q = p.IndexOf('?');
            if (q >= 0) p = p.Substring(0, q);
            return Uri.UnescapeDataString(p);
        }

        void Fetch(string u, byte[] post, Dictionary<string, string> headers)
        {
            try
            {
                string local = LocalPath(u);
                if (local != null)
                {
                    int q = local.IndexOf('?');
                    if (q >= 0 && !File.Exists(local)) local = local.Substring(0, q);
                    if (File.Exists(local)) m_Bytes = File.ReadAllBytes(local);
                    else m_Error = "Couldn't open file " + local;
                }
                else
                {
                    var req = new HttpRequestMessage(post != null ? HttpMethod.Post : HttpMethod.Get, u);
                    if (post != null)
                    {
                        req.Content = new ByteArrayContent(post);
                        string ct = null;
                        if (headers != null && headers.TryGetValue("Content-Type", out ct)) req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                    }
                    if (headers != null)
                        foreach (var h in headers) if (h.Key != "Content-Type") req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (var resp = s_Http.SendAsync(req).GetAwaiter().GetResult())
                    {
                        m_Bytes = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                        if ((int)resp.StatusCode >= 400) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException?.Message ?? e.Message;
            }
            finally { m_Done = true; }
        }
    }
}
