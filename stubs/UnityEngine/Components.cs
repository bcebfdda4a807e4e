// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Plain components and assets of rendering, physics, audio and particles: they keep their state and
// draw, simulate and play nothing (a raycast hits nothing). No art ships here: textures, clips, meshes,
// fonts and materials are blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // ---------------- assets ----------------
    public class Texture : Object
    {
        public virtual int width { get; set; } = 2;
        public virtual int height { get; set; } = 2;
    }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader with the requested name, even when no shader has that name.
        /// In Unity an unknown name gives null.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public int renderQueue { get; set; } = 2000;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        int m_RenderQueue = -1;
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? ""; }
        public Material(Material source)
        {
            shader = source?.shader;
            name = source?.name ?? "";
            if (source != null) { foreach (var kv in source.m_Props) m_Props[kv.Key] = kv.Value; m_RenderQueue = source.m_RenderQueue; }
        }
        // a material from shader source text (no shader is compiled here)
        public Material(string contents) { shader = new Shader { name = "Custom" }; }
        public Shader shader { get; set; }
        public int renderQueue { get => m_RenderQueue >= 0 ? m_RenderQueue : (shader?.renderQueue ?? 2000); set => m_RenderQueue = value; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        T Get<T>(string n, T def) => m_Props.TryGetValue(n, out var v) && v is T t ? t : def;
        /// <summary>
        /// Returns true for any name in this stub. Unity returns true only when the material's
        /// shader declares that property.
        /// </summary>
        public bool HasProperty(string n) => true;
        public void SetColor(string n, Color c) => m_Props[n] = c;
        public Color GetColor(string n) => Get(n, Color.white);
        public void SetFloat(string n, float v) => m_Props[n] = v;
        public float GetFloat(string n) => Get(n, 0f);
        public void SetTexture(string n, Texture t) => m_Props[n] = t;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public void SetTextureOffset(string n, Vector2 v) => m_Props[n + "#offset"] = v;
        public Vector2 GetTextureOffset(string n) => Get(n + "#offset", Vector2.zero);
        public void SetTextureScale(string n, Vector2 v) => m_Props[n + "#scale"] = v;
        public Vector2 GetTextureScale(string n) => Get(n + "#scale", Vector2.one);
    }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
    }

    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public int[] triangles { get; set; } = new int[0];
        public Bounds bounds { get; set; }
        public int vertexCount => vertices?.Length ?? 0;
        public MeshTopology topology { get; private set; }
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
        /// <summary>
        /// The submesh argument is ignored, and the indices replace the single triangles array.
        /// Unity keeps a separate index list for each submesh.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { triangles = indices; this.topology = topology; }
        /// <summary>
        /// Fills one zero vector per vertex. Unity computes the normals from the triangles.
        /// </summary>
        public void RecalculateNormals() => normals = new Vector3[vertexCount];
        public void RecalculateBounds()
        {
            if (vertexCount == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices) b.Encapsulate(v);
            bounds = b;
        }
    }
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        /// <summary>
        /// Returns the shared mesh itself, creating an empty one if there is none. In Unity the
        /// first read of mesh duplicates the shared mesh for this filter.
        /// </summary>
        public Mesh mesh { get => sharedMesh ?? (sharedMesh = new Mesh()); set => sharedMesh = value; }
    }

    // ---------------- renderers ----------------
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool m_Instanced;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Here this depends only on the enabled flag and the active state. In Unity it is true
        /// only while some camera renders this renderer.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public bool castShadows { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>
        /// Always a zero-size box at the transform's position. Unity returns the world-space bounds
        /// of the rendered geometry.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
        public Material[] sharedMaterials { get => (Material[])m_Materials.Clone(); set => m_Materials = (Material[])(value ?? new Material[0]).Clone(); }
        // "material" and "materials" hand out this renderer's own copies, made on first use
        public Material material
        {
            get { Instance(); if (m_Materials.Length == 0) m_Materials = new[] { new Material((Shader)null) { name = "Default-Material (Instance)" } }; return m_Materials[0]; }
            set => sharedMaterial = value;
        }
        public Material[] materials { get { Instance(); return (Material[])m_Materials.Clone(); } set => sharedMaterials = value; }
        void Instance()
        {
            if (m_Instanced) return;
            m_Instanced = true;
            for (int i = 0; i < m_Materials.Length; i++)
                if (m_Materials[i] != null) m_Materials[i] = new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
    }

    // ---------------- particles ----------------
    public sealed class ParticleSystem : Component
    {
        bool m_Playing;
        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public float playbackSpeed { get; set; } = 1f;
        public float gravityModifier { get; set; }
        public bool isPlaying => m_Playing;
        public bool isStopped => !m_Playing;
        public bool IsAlive() => m_Playing;
        public bool IsAlive(bool withChildren) => m_Playing;
        public void Play() => Play(true);
        public void Play(bool withChildren) { foreach (var p in Each(withChildren)) p.m_Playing = true; }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { foreach (var p in Each(withChildren)) p.m_Playing = false; }
        /// <summary>
        /// Both Pause overloads simply stop the systems here. In Unity a paused system keeps its
        /// particles and can resume from where it was.
        /// </summary>
        public void Pause() => Stop(true);
        public void Pause(bool withChildren) => Stop(withChildren);
        /// <summary>
        /// Clear and Simulate do nothing in this stub. Unity removes the particles or advances the
        /// simulation by the given time.
        /// </summary>
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren, bool restart) { }
        IEnumerable<ParticleSystem> Each(bool withChildren) => withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
    }
    public class ParticleEmitter : Component
    {
        public bool enabled { get; set; } = true;
        public bool emit { get; set; } = true;
        public float minSize { get; set; }
        public float maxSize { get; set; }
        public Vector3 worldVelocity { get; set; }
        public Vector3 localVelocity { get; set; }
        public Vector3 rndVelocity { get; set; }
    }
    public sealed class ParticleAnimator : Component
    {
        public Vector3 force { get; set; }
        public Vector3 rndForce { get; set; }
    }

    // ---------------- cameras ----------------
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_Cameras = new List<Camera>();
        public Camera() { s_Cameras.Add(this); }
        // the enabled camera tagged MainCamera
        public static Camera main { get { s_Cameras.RemoveAll(c => c.m_Destroyed); return s_Cameras.Find(c => c.isActiveAndEnabled && c.CompareTag("MainCamera")); } }
        /// <summary>
        /// Returns the main camera at any time. In Unity, current is the camera that is rendering
        /// right now.
        /// </summary>
        public static Camera current => main;
        public static Camera[] allCameras { get { s_Cameras.RemoveAll(c => c.m_Destroyed); return s_Cameras.FindAll(c => c.isActiveAndEnabled).ToArray(); } }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public bool isOrthoGraphic { get => orthographic; set => orthographic = value; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public float aspect => (float)pixelWidth / Math.Max(1, pixelHeight);
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
        public int pixelWidth => (int)(rect.width * Screen.width);
        public int pixelHeight => (int)(rect.height * Screen.height);
        public float[] layerCullDistances { get; set; } = new float[32];

        // A plain pinhole (or orthographic) projection around the camera's transform.
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            if (orthographic)
                return new Vector3(0.5f + l.x / (2f * orthographicSize * aspect), 0.5f + l.y / (2f * orthographicSize), l.z);
            float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Math.Max(Math.Abs(l.z), 1e-5f);
            return new Vector3(0.5f + l.x / (2f * h * aspect), 0.5f + l.y / (2f * h), l.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * pixelWidth + rect.x * Screen.width, v.y * pixelHeight + rect.y * Screen.height, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float hh = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
            var l = new Vector3((v.x - 0.5f) * 2f * hh * aspect, (v.y - 0.5f) * 2f * hh, v.z);
            return transform.position + transform.rotation * l;
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3((p.x - rect.x * Screen.width) / Math.Max(1, pixelWidth), (p.y - rect.y * Screen.height) / Math.Max(1, pixelHeight), p.z);
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 v = ScreenToViewportPoint(p);
            Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(v.x, v.y, farClipPlane));
            return new Ray(near, far - near);
        }
    }
    public sealed class GUILayer : Behaviour { }

    // ---------------- audio ----------------
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public sealed class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; } = 44100;
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
    }

    // Keeps clip, volume, loop and play state; plays nothing. A non-looping clip ends after its length (game time).
    // A one-shot is kept (clip, volume × scale) for its clip's length; oneShots (the stand-in's own) lists those still sounding.
    public sealed class AudioSource : Behaviour
    {
        bool m_Playing;
        float m_StartTime;
        readonly List<(AudioClip clip, float volume, float end)> m_OneShots = new List<(AudioClip, float, float)>();
        public (AudioClip clip, float volume)[] oneShots
        {
            get { m_OneShots.RemoveAll(o => o.end <= Time.time); return m_OneShots.ConvertAll(o => (o.clip, o.volume)).ToArray(); }
        }
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool ignoreListenerVolume { get; set; }
        public int priority { get; set; } = 128;
        public float panLevel { get; set; } = 1f;
        public float spatialBlend { get; set; }
        public float dopplerLevel { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public float time
        {
            get => m_Playing && clip != null ? (Time.time - m_StartTime) % Math.Max(clip.length, 1e-3f) : 0f;
            set => m_StartTime = Time.time - value;
        }
        public bool isPlaying
        {
            get
            {
                if (m_Playing && !loop && clip != null && Time.time - m_StartTime >= clip.length / Math.Max(pitch, 1e-3f)) m_Playing = false;
                return m_Playing;
            }
        }
        public void Play() { m_Playing = clip != null; m_StartTime = Time.time; }
        /// <summary>
        /// The delay is ignored and the clip starts at once. Unity waits that many samples before
        /// playing.
        /// </summary>
        public void Play(ulong delay) => Play();
        public void PlayOneShot(AudioClip c) => PlayOneShot(c, 1f);
        public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null) m_OneShots.Add((c, volume * volumeScale, Time.time + c.length / Math.Max(pitch, 1e-3f))); }
        public void Stop() => m_Playing = false;
        /// <summary>
        /// Behaves like Stop here, so time reads 0 afterwards. In Unity a paused source keeps its
        /// playback position.
        /// </summary>
        public void Pause() => m_Playing = false;
        /// <summary>
        /// Both PlayClipAtPoint overloads do nothing here. Unity plays the clip from a temporary
        /// object at that position.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    // ---------------- physics: the colliders' axis-aligned boxes; rigid bodies do not move ----------------
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public void AddForce(Vector3 f) { }
        public void AddExplosionForce(float force, Vector3 position, float radius) { }
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
        // A ray against the collider's own box (the axis-aligned bounds).
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Bounds b = bounds;
            float near = 0f, far = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Math.Abs(d) < 1e-8f) { if (o < b.min[i] || o > b.max[i]) return false; continue; }
                float t1 = (b.min[i] - o) / d, t2 = (b.max[i] - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = this };
            return enabled;
        }
    }
    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale));
    }

    public class Collision
    {
        public Collider collider { get; set; }
        public Vector3 relativeVelocity { get; set; }
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        public Transform transform => collider?.transform;
        public GameObject gameObject => collider?.gameObject;
    }
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        public Transform transform => collider?.transform;
    }

    public struct LayerMask
    {
        int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask m) => m.m_Mask;
        public static implicit operator LayerMask(int i) => new LayerMask { m_Mask = i };
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static string LayerToName(int layer) => layer >= 0 && layer < s_Names.Length ? s_Names[layer] : "";
        public static int NameToLayer(string name) => Array.IndexOf(s_Names, name);
    }

    // Queries over the enabled colliders of active objects, by their boxes (Collider.bounds): a ray hits the
    // nearest box it enters (not one it starts inside), a sphere every box within its radius. A trigger's
    // scripts and those of the collider that came to overlap it hear OnTriggerEnter once, when they start
    // to overlap (EngineLoop steps this after FixedUpdate).
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5, AllLayers = -1;
        static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();

        static IEnumerable<Collider> Live(int layerMask)
        {
            foreach (Collider c in Object.FindAll(typeof(Collider), false))
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0) yield return c;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (Collider c in Live(layerMask))
                if (!c.bounds.Contains(ray.origin) && c.Raycast(ray, out RaycastHit hit, maxDistance) && (!found || hit.distance < hitInfo.distance))
                {
                    hitInfo = hit;
                    found = true;
                }
            return found;
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Live(layerMask))
                if (!c.bounds.Contains(ray.origin) && c.Raycast(ray, out RaycastHit hit, maxDistance)) hits.Add(hit);
            return hits.ToArray();
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius) => OverlapSphere(position, radius, AllLayers);
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            var found = new List<Collider>();
            foreach (Collider c in Live(layerMask))
                if (c.bounds.SqrDistance(position) <= radius * radius) found.Add(c);
            return found.ToArray();
        }

        internal static void Step()
        {
            var live = new List<Collider>(Live(AllLayers));
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider a in live)
                foreach (Collider b in live)
                {
                    // Trigger pairs need no Rigidbody here. Unity sends trigger messages only when
                    // at least one of the two colliders has a Rigidbody.
                    if (!a.isTrigger || a == b || a.gameObject == b.gameObject || (b.isTrigger && b.GetInstanceID() < a.GetInstanceID())) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    if (s_Touching.Contains((a, b))) continue;
                    Messages.Send(a.gameObject, "OnTriggerEnter", b);
                    Messages.Send(b.gameObject, "OnTriggerEnter", a);
                }
            // Pairs that stop overlapping are simply dropped from the set, and pairs that keep
            // overlapping send nothing more. Unity sends OnTriggerExit and OnTriggerStay for those
            // cases.
            s_Touching = now;
        }
        internal static void Reset() => s_Touching.Clear();
    }

    public static class StaticBatchingUtility
    {
        /// <summary>
        /// Does nothing in this stub. Unity combines the static meshes under the given root into
        /// batches.
        /// </summary>
        public static void Combine(GameObject staticBatchRoot) { }
    }
}
