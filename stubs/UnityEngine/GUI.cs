// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Immediate-mode GUI and Gizmos: nothing is drawn here (EngineLoop never calls OnGUI or OnDrawGizmos);
// the calls keep their state and report "not clicked".
namespace UnityEngine
{
    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Only fontSize, fontStyle and wordWrap are copied here, while Unity's copy constructor
        /// copies every setting of the style.
        /// </summary>
        public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; fontStyle = other.fontStyle; wordWrap = other.wordWrap; } }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool wordWrap { get; set; }
    }
    public sealed class GUISkin : Object
    {
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle textArea { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
    }
    public sealed class GUILayoutOption { }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static GUISkin skin { get; set; } = new GUISkin();
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void Label(Rect r, string text) { }
        public static void Label(Rect r, string text, GUIStyle style) { }
        public static void Box(Rect r, string text) { }
        public static bool Button(Rect r, string text) => false;
        public static string TextArea(Rect r, string text) => text;
        public static string TextArea(Rect r, string text, int maxLength) => text;
        public static void DragWindow() { }
        public static void DragWindow(Rect r) { }
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] o) { }
        public static bool Button(string text, params GUILayoutOption[] o) => false;
        public static string TextArea(string text, params GUILayoutOption[] o) => text;
        public static void BeginArea(Rect r) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scroll, params GUILayoutOption[] o) => scroll;
        public static void EndScrollView() { }
        /// <summary>
        /// The window function is never called and the rect comes back unchanged, while Unity calls
        /// the function to lay out the window's contents.
        /// </summary>
        public static Rect Window(int id, Rect r, GUI.WindowFunction func, string text, params GUILayoutOption[] o) => r;
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}
