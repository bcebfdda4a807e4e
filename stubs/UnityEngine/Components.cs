// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Plain components and assets of rendering, physics, audio, particles and lights: they keep their state and
// draw, simulate and play nothing (a raycast hits nothing). No art ships here: textures, clips, meshes
// and materials are blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // ---------------- assets ----------------
    public class Texture : Object
    {
        public virtual int width { get; set; } = 2;
        public virtual int height { get; set; } = 2;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
        public float mipMapBias { get; set; }
        public IntPtr GetNativeTexturePtr() => IntPtr.Zero;
    }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, ETC_RGB4 = 34 }

    public class Texture2D : Texture
    {
        Color[] m_Pixels;
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { this.format = format; }
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public int mipmapCount => 1;
        static Texture2D s_White, s_Black;
        public static Texture2D whiteTexture => s_White ?? (s_White = new Texture2D(4, 4) { name = "white" });
        public static Texture2D blackTexture => s_Black ?? (s_Black = new Texture2D(4, 4) { name = "black" });
        Color[] Px => m_Pixels ?? (m_Pixels = new Color[Math.Max(1, width * height)]);
        public Color GetPixel(int x, int y) { int i = y * width + x; return i >= 0 && i < Px.Length ? Px[i] : Color.clear; }
        public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * (width - 1)), (int)(v * (height - 1)));
        public void SetPixel(int x, int y, Color c) { int i = y * width + x; if (i >= 0 && i < Px.Length) Px[i] = c; }
        public Color[] GetPixels() => (Color[])Px.Clone();
        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }
        public Color32[] GetPixels32() { var r = new Color32[Px.Length]; for (int i = 0; i < r.Length; i++) r[i] = Px[i]; return r; }
        public void SetPixels32(Color32[] colors) { m_Pixels = new Color[colors.Length]; for (int i = 0; i < colors.Length; i++) m_Pixels[i] = colors[i]; }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int w, int h) { width = w; height = h; m_Pixels = null; return true; }
        public bool LoadImage(byte[] data) => data != null;
        public byte[] EncodeToPNG() => new byte[0];
        public byte[] EncodeToJPG() => new byte[0];
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public void Compress(bool highQuality) { }
    }
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }
        public static RenderTexture active { get; set; }
        public bool Create() => true;
        public void Release() { }
        public bool IsCreated() => true;
        public static RenderTexture GetTemporary(int w, int h) => new RenderTexture(w, h, 0);
        public static RenderTexture GetTemporary(int w, int h, int d) => new RenderTexture(w, h, d);
        public static void ReleaseTemporary(RenderTexture t) { }
    }
    public sealed class Cubemap : Texture { }

    public sealed class Sprite : Object
    {
        public Rect rect { get; set; }
        public Texture2D texture { get; set; }
        public Vector2 pivot { get; set; }
        public Bounds bounds { get; set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, pivot = pivot };
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) { lock (s_Ids) { if (!s_Ids.TryGetValue(name, out int id)) s_Ids[name] = id = s_Ids.Count + 1; return id; } }
        public bool isSupported => true;
        public int renderQueue { get; set; } = 2000;
        public int maximumLOD { get; set; }
        public static int globalMaximumLOD { get; set; }
        public static void SetGlobalColor(string name, Color c) { }
        public static void SetGlobalFloat(string name, float v) { }
        public static void SetGlobalTexture(string name, Texture t) { }
        public static void SetGlobalVector(string name, Vector4 v) { }
        public static void WarmupAllShaders() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        Shader m_Shader;
        int m_RenderQueue = -1;
        public Material(Shader shader) { m_Shader = shader; name = shader?.name ?? ""; }
        public Material(Material source)
        {
            m_Shader = source?.m_Shader;
            name = source?.name ?? "";
            if (source != null) { foreach (var kv in source.m_Props) m_Props[kv.Key] = kv.Value; m_RenderQueue = source.m_RenderQueue; }
        }
        public Material(string contents) { m_Shader = new Shader { name = "Custom" }; }
        internal Material() { }
        public Shader shader { get => m_Shader; set => m_Shader = value; }
        public int renderQueue { get => m_RenderQueue >= 0 ? m_RenderQueue : (m_Shader?.renderQueue ?? 2000); set => m_RenderQueue = value; }
        public int passCount => 1;
        public string[] shaderKeywords { get; set; } = new string[0];
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }
        T Get<T>(string n, T def) => m_Props.TryGetValue(n, out var v) && v is T t ? t : def;
        public bool HasProperty(string n) => true;
        public bool HasProperty(int id) => true;
        public void SetColor(string n, Color c) => m_Props[n] = c;
        public void SetColor(int id, Color c) => m_Props["#" + id] = c;
        public Color GetColor(string n) => Get(n, Color.white);
        public Color GetColor(int id) => Get("#" + id, Color.white);
        public void SetFloat(string n, float v) => m_Props[n] = v;
        public void SetFloat(int id, float v) => m_Props["#" + id] = v;
        public float GetFloat(string n) => Get(n, 0f);
        public float GetFloat(int id) => Get("#" + id, 0f);
        public void SetInt(string n, int v) => m_Props[n] = (float)v;
        public int GetInt(string n) => (int)Get(n, 0f);
        public void SetVector(string n, Vector4 v) => m_Props[n] = v;
        public Vector4 GetVector(string n) => Get(n, Vector4.zero);
        public void SetTexture(string n, Texture t) => m_Props[n] = t;
        public void SetTexture(int id, Texture t) => m_Props["#" + id] = t;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public Texture GetTexture(int id) => Get<Texture>("#" + id, null);
        public void SetTextureOffset(string n, Vector2 v) => m_Props[n + "_ST_o"] = v;
        public Vector2 GetTextureOffset(string n) => Get(n + "_ST_o", Vector2.zero);
        public void SetTextureScale(string n, Vector2 v) => m_Props[n + "_ST_s"] = v;
        public Vector2 GetTextureScale(string n) => Get(n + "_ST_s", Vector2.one);
        public void SetMatrix(string n, Matrix4x4 m) => m_Props[n] = m;
        public void EnableKeyword(string k) { }
        public void DisableKeyword(string k) { }
        public bool SetPass(int pass) => true;
        public void CopyPropertiesFromMaterial(Material m) { if (m != null) foreach (var kv in m.m_Props) m_Props[kv.Key] = kv.Value; }
    }
    public sealed class MaterialPropertyBlock
    {
        public void Clear() { }
        public void SetColor(string n, Color c) { }
        public void SetFloat(string n, float v) { }
        public void SetTexture(string n, Texture t) { }
        public void SetVector(string n, Vector4 v) { }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public string[] fontNames { get; set; }
        public bool dynamic => true;
        public int fontSize => 16;
        public int ascent => 16;
        public int lineHeight => 20;
        public static event Action<Font> textureRebuilt;
        public bool HasCharacter(char c) => true;
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info) => GetCharacterInfo(ch, out info, 16, FontStyle.Normal);
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) => GetCharacterInfo(ch, out info, size, FontStyle.Normal);
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            int w = Math.Max(1, size / 2);
            info = new CharacterInfo { index = ch, size = size, style = style, advance = w, glyphWidth = w, glyphHeight = size, maxX = w, maxY = size, minX = 0, minY = 0 };
            return true;
        }
        internal static void RaiseRebuilt(Font f) => textureRebuilt?.Invoke(f);
    }
    public struct CharacterInfo
    {
        public int index, size, advance, glyphWidth, glyphHeight, minX, maxX, minY, maxY;
        public FontStyle style;
        public Rect uv, vert;
        public float width;
        public bool flipped;
        public Vector2 uvBottomLeft, uvBottomRight, uvTopLeft, uvTopRight;
    }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }
    public sealed class Mesh : Object
    {
        int[][] m_SubMeshes = { new int[0] };
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get => m_SubMeshes[0]; set => m_SubMeshes[0] = value ?? new int[0]; }
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public Bounds bounds { get; set; }
        public int vertexCount => vertices?.Length ?? 0;
        public int subMeshCount
        {
            get => m_SubMeshes.Length;
            set { var n = new int[Math.Max(1, value)][]; for (int i = 0; i < n.Length; i++) n[i] = i < m_SubMeshes.Length ? m_SubMeshes[i] : new int[0]; m_SubMeshes = n; }
        }
        public bool isReadable => true;
        public void Clear() => Clear(true);
        public void Clear(bool keepVertexLayout)
        {
            vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; uv2 = new Vector2[0];
            colors = new Color[0]; colors32 = new Color32[0]; tangents = new Vector4[0]; m_SubMeshes = new[] { new int[0] };
        }
        public int[] GetTriangles(int submesh) => m_SubMeshes[submesh];
        public void SetTriangles(int[] t, int submesh) { if (submesh >= m_SubMeshes.Length) subMeshCount = submesh + 1; m_SubMeshes[submesh] = t; }
        public int[] GetIndices(int submesh) => m_SubMeshes[submesh];
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) => SetTriangles(indices, submesh);
        public void RecalculateBounds()
        {
            if (vertices == null || vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals() { normals = new Vector3[vertexCount]; }
        public void Optimize() { }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLongerReadable) { }
        public void CombineMeshes(CombineInstance[] combine) { }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) { }
    }
    public struct BoneWeight { public int boneIndex0, boneIndex1, boneIndex2, boneIndex3; public float weight0, weight1, weight2, weight3; }
    public struct CombineInstance { public Mesh mesh { get; set; } public int subMeshIndex { get; set; } public Matrix4x4 transform { get; set; } }

    public sealed class PhysicMaterial : Object
    {
        public float bounciness { get; set; }
        public float dynamicFriction { get; set; }
        public float staticFriction { get; set; }
    }

    // ---------------- renderers ----------------
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool m_Instanced;
        public bool enabled { get; set; } = true;
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public bool castShadows { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; }
        public bool useLightProbes { get; set; }
        public Transform probeAnchor { get; set; }
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
        public Material[] sharedMaterials { get => (Material[])m_Materials.Clone(); set => m_Materials = (Material[])(value ?? new Material[0]).Clone(); }
        // the per-renderer copies, made on first use as the engine does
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
        public void SetPropertyBlock(MaterialPropertyBlock p) { }
        public void GetPropertyBlock(MaterialPropertyBlock p) { }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public Bounds localBounds { get; set; }
        public void BakeMesh(Mesh mesh) { }
    }
    public class LineRenderer : Renderer
    {
        public bool useWorldSpace { get; set; } = true;
        public int positionCount { get; set; }
        public void SetVertexCount(int count) => positionCount = count;
        public void SetPosition(int index, Vector3 position) { }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
    }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public bool autodestruct { get; set; }
        public float minVertexDistance { get; set; } = 0.1f;
        public void Clear() { }
    }
    public sealed class ParticleRenderer : Renderer
    {
        public float lengthScale { get; set; }
        public float velocityScale { get; set; }
        public float maxParticleSize { get; set; }
    }
    public sealed class ParticleSystemRenderer : Renderer
    {
        public Mesh mesh { get; set; }
        public float lengthScale { get; set; }
        public float maxParticleSize { get; set; }
    }
    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;
        public Mesh sharedMesh { get => m_Mesh; set => m_Mesh = value; }
        public Mesh mesh { get => m_Mesh ?? (m_Mesh = new Mesh()); set => m_Mesh = value; }
    }
    public sealed class Projector : Behaviour
    {
        public Material material { get; set; }
        public float orthographicSize { get; set; }
        public bool orthographic { get; set; }
        public int ignoreLayers { get; set; }
    }
    public sealed class LODGroup : Component
    {
        public bool enabled { get; set; } = true;
        public int lodCount => 0;
        public void ForceLOD(int index) { }
    }

    // ---------------- particles ----------------
    public sealed class ParticleSystem : Component
    {
        bool m_Playing, m_Paused;
        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public float startRotation { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public float emissionRate { get; set; } = 10f;
        public bool enableEmission { get; set; } = true;
        public float gravityModifier { get; set; }
        public int maxParticles { get; set; } = 1000;
        public float time { get; set; }
        public int particleCount => 0;
        public bool isPlaying => m_Playing;
        public bool isPaused => m_Paused;
        public bool isStopped => !m_Playing && !m_Paused;
        public bool IsAlive() => m_Playing;
        public bool IsAlive(bool withChildren) => m_Playing;
        public void Play() => Play(true);
        public void Play(bool withChildren) { foreach (var p in Each(withChildren)) { p.m_Playing = true; p.m_Paused = false; } }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { foreach (var p in Each(withChildren)) { p.m_Playing = false; p.m_Paused = false; } }
        public void Pause() => Pause(true);
        public void Pause(bool withChildren) { foreach (var p in Each(withChildren)) { p.m_Paused = p.m_Playing; p.m_Playing = false; } }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren) { }
        public void Simulate(float t, bool withChildren, bool restart) { }
        public void Emit(int count) { }
        IEnumerable<ParticleSystem> Each(bool withChildren) => withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
    }
    public class ParticleEmitter : Component
    {
        public bool enabled { get; set; } = true;
        public bool emit { get; set; } = true;
        public float minSize { get; set; }
        public float maxSize { get; set; }
        public float minEnergy { get; set; }
        public float maxEnergy { get; set; }
        public float minEmission { get; set; }
        public float maxEmission { get; set; }
        public int particleCount => 0;
        public bool useWorldSpace { get; set; }
        public Vector3 worldVelocity { get; set; }
        public Vector3 localVelocity { get; set; }
        public Vector3 rndVelocity { get; set; }
        public void Emit() { }
        public void Emit(int count) { }
        public void ClearParticles() { }
    }
    public sealed class ParticleAnimator : Component
    {
        public bool autodestruct { get; set; }
        public bool doesAnimateColor { get; set; }
        public Color[] colorAnimation { get; set; } = new Color[0];
        public Vector3 force { get; set; }
        public Vector3 rndForce { get; set; }
        public float damping { get; set; }
    }

    // ---------------- lights and cameras ----------------
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2 }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_Cameras = new List<Camera>();
        public Camera() { s_Cameras.Add(this); }
        // the enabled camera tagged MainCamera
        public static Camera main { get { s_Cameras.RemoveAll(c => c.m_Destroyed); return s_Cameras.Find(c => c.isActiveAndEnabled && c.CompareTag("MainCamera")); } }
        public static Camera current => main;
        public static Camera[] allCameras { get { s_Cameras.RemoveAll(c => c.m_Destroyed); return s_Cameras.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
        public static int allCamerasCount => allCameras.Length;
        public static int GetAllCameras(Camera[] cams) { var a = allCameras; int n = Math.Min(a.Length, cams.Length); Array.Copy(a, cams, n); return n; }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public bool isOrthoGraphic { get => orthographic; set => orthographic = value; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public float aspect { get => (float)pixelWidth / Math.Max(1, pixelHeight); set { } }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect { get => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); set { } }
        public int pixelWidth => (int)(rect.width * Screen.width);
        public int pixelHeight => (int)(rect.height * Screen.height);
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool useOcclusionCulling { get; set; } = true;
        public bool hdr { get; set; }
        public float[] layerCullDistances { get; set; } = new float[32];
        public bool layerCullSpherical { get; set; }
        public Matrix4x4 worldToCameraMatrix => transform.worldToLocalMatrix;
        public Matrix4x4 cameraToWorldMatrix => transform.localToWorldMatrix;
        public Matrix4x4 projectionMatrix { get; set; } = Matrix4x4.identity;
        public Vector3 velocity => Vector3.zero;
        public void Render() { }
        public void ResetAspect() { }
        public void ResetProjectionMatrix() { }
        public void SetReplacementShader(Shader shader, string tag) { }
        public void ResetReplacementShader() { }

        // Simple pinhole/orthographic projection around the camera's transform.
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * pixelWidth + rect.x * Screen.width, v.y * pixelHeight + rect.y * Screen.height, v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            if (orthographic)
                return new Vector3(0.5f + l.x / (2f * orthographicSize * aspect), 0.5f + l.y / (2f * orthographicSize), l.z);
            float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Math.Max(Math.Abs(l.z), 1e-5f);
            return new Vector3(0.5f + l.x / (2f * h * aspect), 0.5f + l.y / (2f * h), l.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 l;
            if (orthographic) l = new Vector3((v.x - 0.5f) * 2f * orthographicSize * aspect, (v.y - 0.5f) * 2f * orthographicSize, v.z);
            else
            {
                float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
                l = new Vector3((v.x - 0.5f) * 2f * h * aspect, (v.y - 0.5f) * 2f * h, v.z);
            }
            return transform.position + transform.rotation * l;
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3((p.x - rect.x * Screen.width) / Math.Max(1, pixelWidth), (p.y - rect.y * Screen.height) / Math.Max(1, pixelHeight), p.z);
        public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * pixelWidth + rect.x * Screen.width, v.y * pixelHeight + rect.y * Screen.height, v.z);
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
        public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
        public Ray ViewportPointToRay(Vector3 v)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(v.x, v.y, farClipPlane));
            return new Ray(near, far - near);
        }
    }

    public class GUIElement : Behaviour
    {
        public bool HitTest(Vector3 screenPosition) => false;
        public bool HitTest(Vector3 screenPosition, Camera camera) => false;
        public Rect GetScreenRect() => new Rect();
    }
    public sealed class GUILayer : Behaviour { public GUIElement HitTest(Vector3 screenPosition) => null; }
    public sealed class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public Vector2 pixelOffset { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
    }
    public sealed class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = Color.gray;
        public Rect pixelInset { get; set; }
    }
    public sealed class Flare : Object { }
    public sealed class LensFlare : Behaviour { public float brightness { get; set; } = 1f; public Color color { get; set; } = Color.white; public Flare flare { get; set; } }
    public sealed class Skybox : Behaviour { public Material material { get; set; } }

    // ---------------- audio ----------------
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }
    public enum AudioVelocityUpdateMode { Auto = 0, Fixed = 1, Dynamic = 2 }

    public sealed class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; } = 44100;
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
        public bool isReadyToPlay => true;
        public bool GetData(float[] data, int offsetSamples) => true;
        public bool SetData(float[] data, int offsetSamples) => true;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
            => new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / Math.Max(1, frequency) };
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => Create(name, lengthSamples, channels, frequency, false, stream);
    }

    // Keeps clip, volume, loop and play state; plays nothing. A non-looping clip ends after its length (game time).
    public sealed class AudioSource : Behaviour
    {
        bool m_Playing, m_Paused;
        float m_StartTime;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool ignoreListenerVolume { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool bypassEffects { get; set; }
        public bool bypassListenerEffects { get; set; }
        public bool bypassReverbZones { get; set; }
        public int priority { get; set; } = 128;
        public float panStereo { get; set; }
        public float pan { get; set; }
        public float panLevel { get; set; } = 1f;
        public float spatialBlend { get; set; }
        public float spread { get; set; }
        public float dopplerLevel { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
        public float time
        {
            get => m_Playing && clip != null ? (Time.time - m_StartTime) % Math.Max(clip.length, 1e-3f) : 0f;
            set => m_StartTime = Time.time - value;
        }
        public int timeSamples { get; set; }
        public bool isPlaying
        {
            get
            {
                if (m_Playing && !loop && clip != null && Time.time - m_StartTime >= clip.length / Math.Max(pitch, 1e-3f)) m_Playing = false;
                return m_Playing;
            }
        }
        public void Play() { m_Playing = clip != null; m_Paused = false; m_StartTime = Time.time; }
        public void Play(ulong delay) => Play();
        public void PlayDelayed(float delay) { Play(); m_StartTime += delay; }
        public void PlayScheduled(double time) => Play();
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public void Stop() { m_Playing = false; m_Paused = false; }
        public void Pause() { m_Paused = m_Playing; m_Playing = false; }
        public void UnPause() { if (m_Paused) { m_Playing = true; m_Paused = false; } }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
        public void GetOutputData(float[] samples, int channel) { }
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window) { }
    }
    public enum FFTWindow { Rectangular = 0, Triangle = 1, Hamming = 2, Hanning = 3, Blackman = 4, BlackmanHarris = 5 }
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
        public float velocityUpdateMode { get; set; }
    }
    public sealed class AudioReverbZone : Behaviour { public float minDistance { get; set; } public float maxDistance { get; set; } }
    public sealed class Microphone
    {
        public static string[] devices => new string[0];
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) => null;
        public static void End(string deviceName) { }
        public static bool IsRecording(string deviceName) => false;
        public static int GetPosition(string deviceName) => 0;
    }

    // ---------------- physics ----------------
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }
    public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
    [Flags] public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }
        public bool detectCollisions { get; set; } = true;
        public float maxAngularVelocity { get; set; } = 7f;
        public RigidbodyConstraints constraints { get; set; }
        public CollisionDetectionMode collisionDetectionMode { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public Vector3 centerOfMass { get; set; }
        public Vector3 worldCenterOfMass => transform.TransformPoint(centerOfMass);
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public int solverIterationCount { get; set; } = 6;
        public float sleepThreshold { get; set; } = 0.005f;
        public void MovePosition(Vector3 p) => transform.position = p;
        public void MoveRotation(Quaternion r) => transform.rotation = r;
        public void AddForce(Vector3 f) { }
        public void AddForce(Vector3 f, ForceMode mode) { if (mode == ForceMode.VelocityChange) velocity += f; else if (mode == ForceMode.Impulse) velocity += f / Math.Max(mass, 1e-4f); }
        public void AddForce(float x, float y, float z) { }
        public void AddForce(float x, float y, float z, ForceMode mode) => AddForce(new Vector3(x, y, z), mode);
        public void AddRelativeForce(Vector3 f) { }
        public void AddRelativeForce(Vector3 f, ForceMode mode) { }
        public void AddTorque(Vector3 t) { }
        public void AddTorque(Vector3 t, ForceMode mode) { }
        public void AddRelativeTorque(Vector3 t) { }
        public void AddRelativeTorque(Vector3 t, ForceMode mode) { }
        public void AddForceAtPosition(Vector3 f, Vector3 p) { }
        public void AddForceAtPosition(Vector3 f, Vector3 p, ForceMode mode) { }
        public void AddExplosionForce(float force, Vector3 position, float radius) { }
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) { }
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier, ForceMode mode) { }
        public void Sleep() { }
        public void WakeUp() { }
        public bool IsSleeping() => false;
        public Vector3 GetPointVelocity(Vector3 p) => velocity;
        public bool SweepTest(Vector3 direction, out RaycastHit hit) { hit = default; return false; }
        public bool SweepTest(Vector3 direction, out RaycastHit hit, float distance) { hit = default; return false; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public PhysicMaterial material { get; set; }
        public PhysicMaterial sharedMaterial { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public float contactOffset { get; set; }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public Vector3 ClosestPointOnBounds(Vector3 p) => bounds.ClosestPoint(p);
        public Vector3 ClosestPoint(Vector3 p) => bounds.ClosestPoint(p);
    }
    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale));
    }
    public sealed class SphereCollider : Collider { public Vector3 center { get; set; } public float radius { get; set; } = 0.5f; }
    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
    }
    public sealed class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
        public bool smoothSphereCollisions { get; set; }
    }
    public sealed class WheelCollider : Collider { public float radius { get; set; } public float suspensionDistance { get; set; } public float motorTorque { get; set; } public float brakeTorque { get; set; } public float steerAngle { get; set; } public float rpm => 0f; public bool isGrounded => false; }
    public sealed class TerrainCollider : Collider { }
    public class CharacterController : Collider
    {
        public Vector3 velocity { get; private set; }
        public bool isGrounded { get; private set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; velocity = motion / Math.Max(Time.deltaTime, 1e-4f); return CollisionFlags.None; }
        public bool SimpleMove(Vector3 speed) { transform.position += speed * Time.deltaTime; velocity = speed; return false; }
    }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    public class Joint : Component { public Rigidbody connectedBody { get; set; } public float breakForce { get; set; } = float.PositiveInfinity; public float breakTorque { get; set; } = float.PositiveInfinity; }
    public sealed class HingeJoint : Joint { }
    public sealed class FixedJoint : Joint { }
    public sealed class SpringJoint : Joint { public float spring { get; set; } public float damper { get; set; } }
    public sealed class ConstantForce : Behaviour { public Vector3 force { get; set; } public Vector3 relativeForce { get; set; } public Vector3 torque { get; set; } }

    public struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public Collider thisCollider { get; set; }
        public Collider otherCollider { get; set; }
    }
    public class Collision
    {
        public Vector3 relativeVelocity { get; set; }
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        public Collider collider { get; set; }
        public Transform transform => collider?.transform;
        public GameObject gameObject => collider?.gameObject;
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
        public Vector3 impulse { get; set; }
    }
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Vector3 barycentricCoordinate { get; set; }
        public int triangleIndex => -1;
        public Vector2 textureCoord => Vector2.zero;
        public Vector2 lightmapCoord => Vector2.zero;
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
        public static int GetMask(params string[] names)
        {
            int m = 0;
            foreach (var n in names) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }

    // Nothing collides here: every query misses.
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public static float bounceThreshold { get; set; } = 2f;
        public static int solverIterationCount { get; set; } = 6;
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool Raycast(Vector3 origin, Vector3 direction) => false;
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => false;
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => false;
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default; return false; }
        public static bool Raycast(Ray ray) => false;
        public static bool Raycast(Ray ray, float maxDistance) => false;
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) => false;
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default; return false; }
        public static RaycastHit[] RaycastAll(Ray ray) => new RaycastHit[0];
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => new RaycastHit[0];
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => new RaycastHit[0];
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) => new RaycastHit[0];
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => new RaycastHit[0];
        public static bool Linecast(Vector3 start, Vector3 end) => false;
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask) => false;
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { hitInfo = default; return false; }
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default; return false; }
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public static bool CapsuleCast(Vector3 p1, Vector3 p2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public static Collider[] OverlapSphere(Vector3 position, float radius) => new Collider[0];
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => new Collider[0];
        public static bool CheckSphere(Vector3 position, float radius) => false;
        public static bool CheckSphere(Vector3 position, float radius, int layerMask) => false;
        public static void IgnoreCollision(Collider a, Collider b) { }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore) { }
        public static void IgnoreLayerCollision(int a, int b) { }
        public static void IgnoreLayerCollision(int a, int b, bool ignore) { }
        public static bool GetIgnoreLayerCollision(int a, int b) => false;
    }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot) { }
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
    }
}
