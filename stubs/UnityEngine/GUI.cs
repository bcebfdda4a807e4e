// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Immediate-mode GUI, Gizmos, GL and Graphics: nothing is drawn here (OnGUI and OnDrawGizmos are never
// called by EngineLoop); the calls keep their state and return "not clicked".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }
    public enum TextClipping { Overflow = 0, Clip = 1 }
    public enum ImagePosition { ImageLeft = 0, ImageAbove = 1, ImageOnly = 2, TextOnly = 3 }
    public enum ScaleMode { StretchToFill = 0, ScaleAndCrop = 1, ScaleToFit = 2 }
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Ignore = 11, Used = 12 }
    [Flags] public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8 }

    public sealed class Event
    {
        public static Event current { get; set; } = new Event();
        public EventType type { get; set; } = EventType.Layout;
        public Vector2 mousePosition { get; set; }
        public Vector2 delta { get; set; }
        public int button { get; set; }
        public int clickCount { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public EventModifiers modifiers { get; set; }
        public bool shift => (modifiers & EventModifiers.Shift) != 0;
        public bool control => (modifiers & EventModifiers.Control) != 0;
        public bool alt => (modifiers & EventModifiers.Alt) != 0;
        public bool command => (modifiers & EventModifiers.Command) != 0;
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
        public bool isMouse => type <= EventType.MouseDrag;
        public string commandName { get; set; } = "";
        public void Use() => type = EventType.Used;
    }

    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public GUIContent(GUIContent src) { text = src?.text; image = src?.image; tooltip = src?.tooltip; }
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public static GUIContent none => new GUIContent("");
    }
    public class GUIStyleState { public Texture2D background { get; set; } public Color textColor { get; set; } = Color.black; }
    public class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
    }
    public class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { if (other != null) { name = other.name; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap; richText = other.richText; font = other.font; } }
        public static GUIStyle none => new GUIStyle();
        public string name { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; }
        public bool stretchWidth { get; set; }
        public bool stretchHeight { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public TextClipping clipping { get; set; }
        public ImagePosition imagePosition { get; set; }
        public Vector2 contentOffset { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState onNormal { get; set; } = new GUIStyleState();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset overflow { get; set; } = new RectOffset();
        public float lineHeight => fontSize > 0 ? fontSize : 16;
        public Vector2 CalcSize(GUIContent content) => new Vector2((content?.text?.Length ?? 0) * lineHeight * 0.5f, lineHeight);
        public float CalcHeight(GUIContent content, float width) => lineHeight;
        public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
    }
    public sealed class GUISkin : Object
    {
        public Font font { get; set; }
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle textArea { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle toggle { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
        public GUIStyle horizontalSlider { get; set; } = new GUIStyle();
        public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalSlider { get; set; } = new GUIStyle();
        public GUIStyle verticalSliderThumb { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle scrollView { get; set; } = new GUIStyle();
        public GUIStyle GetStyle(string name) => new GUIStyle { name = name };
        public GUIStyle FindStyle(string name) => new GUIStyle { name = name };
    }
    public sealed class GUILayoutOption { }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static GUISkin skin { get; set; } = new GUISkin();
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static int depth { get; set; }
        public static string tooltip { get; set; } = "";
        public static void Label(Rect r, string text) { }
        public static void Label(Rect r, string text, GUIStyle style) { }
        public static void Label(Rect r, GUIContent c) { }
        public static void Label(Rect r, GUIContent c, GUIStyle style) { }
        public static void Label(Rect r, Texture image) { }
        public static void Box(Rect r, string text) { }
        public static void Box(Rect r, string text, GUIStyle style) { }
        public static void Box(Rect r, GUIContent c) { }
        public static void Box(Rect r, Texture image) { }
        public static bool Button(Rect r, string text) => false;
        public static bool Button(Rect r, string text, GUIStyle style) => false;
        public static bool Button(Rect r, GUIContent c) => false;
        public static bool Button(Rect r, Texture image) => false;
        public static bool RepeatButton(Rect r, string text) => false;
        public static string TextField(Rect r, string text) => text;
        public static string TextField(Rect r, string text, int maxLength) => text;
        public static string TextField(Rect r, string text, GUIStyle style) => text;
        public static string TextArea(Rect r, string text) => text;
        public static string TextArea(Rect r, string text, int maxLength) => text;
        public static string TextArea(Rect r, string text, GUIStyle style) => text;
        public static string PasswordField(Rect r, string password, char maskChar) => password;
        public static bool Toggle(Rect r, bool value, string text) => value;
        public static bool Toggle(Rect r, bool value, GUIContent c) => value;
        public static int Toolbar(Rect r, int selected, string[] texts) => selected;
        public static int SelectionGrid(Rect r, int selected, string[] texts, int xCount) => selected;
        public static float HorizontalSlider(Rect r, float value, float left, float right) => value;
        public static float VerticalSlider(Rect r, float value, float top, float bottom) => value;
        public static float HorizontalScrollbar(Rect r, float value, float size, float left, float right) => value;
        public static float VerticalScrollbar(Rect r, float value, float size, float top, float bottom) => value;
        public static void DrawTexture(Rect r, Texture image) { }
        public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { }
        public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { }
        public static void DrawTextureWithTexCoords(Rect r, Texture image, Rect texCoords) { }
        public static Rect Window(int id, Rect r, WindowFunction func, string text) => r;
        public static Rect Window(int id, Rect r, WindowFunction func, GUIContent c) => r;
        public static Rect Window(int id, Rect r, WindowFunction func, string text, GUIStyle style) => r;
        public static void DragWindow() { }
        public static void DragWindow(Rect r) { }
        public static void BringWindowToFront(int id) { }
        public static void FocusWindow(int id) { }
        public static void FocusControl(string name) { }
        public static void SetNextControlName(string name) { }
        public static string GetNameOfFocusedControl() => "";
        public static void BeginGroup(Rect r) { }
        public static void BeginGroup(Rect r, GUIStyle style) { }
        public static void EndGroup() { }
        public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view) => scroll;
        public static void EndScrollView() { }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float w) => new GUILayoutOption();
        public static GUILayoutOption Height(float h) => new GUILayoutOption();
        public static GUILayoutOption MinWidth(float w) => new GUILayoutOption();
        public static GUILayoutOption MaxWidth(float w) => new GUILayoutOption();
        public static GUILayoutOption MinHeight(float h) => new GUILayoutOption();
        public static GUILayoutOption MaxHeight(float h) => new GUILayoutOption();
        public static GUILayoutOption ExpandWidth(bool e) => new GUILayoutOption();
        public static GUILayoutOption ExpandHeight(bool e) => new GUILayoutOption();
        public static void Label(string text, params GUILayoutOption[] o) { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] o) { }
        public static void Label(GUIContent c, params GUILayoutOption[] o) { }
        public static void Label(Texture image, params GUILayoutOption[] o) { }
        public static void Box(string text, params GUILayoutOption[] o) { }
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] o) { }
        public static bool Button(string text, params GUILayoutOption[] o) => false;
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] o) => false;
        public static bool Button(GUIContent c, params GUILayoutOption[] o) => false;
        public static bool Button(Texture image, params GUILayoutOption[] o) => false;
        public static bool RepeatButton(string text, params GUILayoutOption[] o) => false;
        public static bool Toggle(bool value, string text, params GUILayoutOption[] o) => value;
        public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] o) => selected;
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] o) => selected;
        public static string TextField(string text, params GUILayoutOption[] o) => text;
        public static string TextField(string text, int maxLength, params GUILayoutOption[] o) => text;
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] o) => text;
        public static string TextArea(string text, params GUILayoutOption[] o) => text;
        public static string TextArea(string text, int maxLength, params GUILayoutOption[] o) => text;
        public static string TextArea(string text, GUIStyle style, params GUILayoutOption[] o) => text;
        public static string PasswordField(string password, char maskChar, params GUILayoutOption[] o) => password;
        public static float HorizontalSlider(float value, float left, float right, params GUILayoutOption[] o) => value;
        public static float VerticalSlider(float value, float top, float bottom, params GUILayoutOption[] o) => value;
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] o) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] o) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] o) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] o) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect r) { }
        public static void BeginArea(Rect r, string text) { }
        public static void BeginArea(Rect r, GUIStyle style) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scroll, params GUILayoutOption[] o) => scroll;
        public static Vector2 BeginScrollView(Vector2 scroll, GUIStyle style, params GUILayoutOption[] o) => scroll;
        public static Vector2 BeginScrollView(Vector2 scroll, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] o) => scroll;
        public static void EndScrollView() { }
        public static Rect Window(int id, Rect r, GUI.WindowFunction func, string text, params GUILayoutOption[] o) => r;
        public static Rect Window(int id, Rect r, GUI.WindowFunction func, GUIContent c, params GUILayoutOption[] o) => r;
        public static Rect Window(int id, Rect r, GUI.WindowFunction func, string text, GUIStyle style, params GUILayoutOption[] o) => r;
    }
    public static class GUIUtility
    {
        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }
        public static Vector2 GUIToScreenPoint(Vector2 p) => p;
        public static Vector2 ScreenToGUIPoint(Vector2 p) => p;
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot) { }
        public static void RotateAroundPivot(float angle, Vector2 pivot) { }
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawRay(Ray r) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawIcon(Vector3 center, string name) { }
        public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation) { }
        public static void DrawFrustum(Vector3 center, float fov, float maxRange, float minRange, float aspect) { }
        public static void DrawGUITexture(Rect screenRect, Texture texture) { }
    }

    public static class GL
    {
        public const int TRIANGLES = 4, TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1;
        public static bool wireframe { get; set; }
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void LoadIdentity() { }
        public static void LoadPixelMatrix() { }
        public static void LoadProjectionMatrix(Matrix4x4 m) { }
        public static void MultMatrix(Matrix4x4 m) { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex(Vector3 v) { }
        public static void Vertex3(float x, float y, float z) { }
        public static void Color(Color c) { }
        public static void TexCoord(Vector3 v) { }
        public static void TexCoord2(float x, float y) { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
        public static void Viewport(Rect r) { }
        public static void Flush() { }
        public static void IssuePluginEvent(int eventID) { }
    }

    public static class Graphics
    {
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void SetRenderTarget(RenderTexture rt) { }
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static Material skybox { get; set; }
        public static float haloStrength { get; set; }
        public static float flareStrength { get; set; }
    }
    public enum ShadowProjection { CloseFit = 0, StableFit = 1 }
    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public static class QualitySettings
    {
        public static string[] names => new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        static int s_Level = 3;
        public static int GetQualityLevel() => s_Level;
        public static void SetQualityLevel(int index) => s_Level = index;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => s_Level = index;
        public static void IncreaseLevel() => s_Level++;
        public static void DecreaseLevel() => s_Level--;
        public static int pixelLightCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int vSyncCount { get; set; }
        public static int masterTextureLimit { get; set; }
        public static float shadowDistance { get; set; } = 40f;
        public static int shadowCascades { get; set; }
        public static ShadowProjection shadowProjection { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static bool softVegetation { get; set; }
        public static BlendWeights blendWeights { get; set; } = BlendWeights.TwoBones;
        public static ColorSpace activeColorSpace => ColorSpace.Gamma;
    }
    public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }
    public sealed class LightmapData { public Texture2D lightmapFar { get; set; } public Texture2D lightmapNear { get; set; } }
    public static class LightmapSettings { public static LightmapData[] lightmaps { get; set; } = new LightmapData[0]; }
}
