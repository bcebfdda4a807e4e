// Stand-in of NGUI (the Unity UI library), written from the game's callers: NGUITools, NGUIMath, NGUIText, and the
// stand-in-only NGUIDebugTree (the text picture of the active UI that the host prints instead of rendering).
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class NGUITools
{
    // ---- hierarchy ----

    public static GameObject AddChild(GameObject parent)
    {
        var go = new GameObject("GameObject");
        if (parent != null) Attach(parent, go.transform);
        return go;
    }

    // A copy of the prefab under the parent, at its origin, on the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        if (prefab == null) { Debug.LogError("NGUITools.AddChild: no prefab"); return null; }
        var go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null) Attach(parent, go.transform);
        return go;
    }

    // The project's own addition: moves an existing object under the parent, at its origin, on the
    // parent's layer (the same placing as AddChild with a prefab, without the copy).
    public static GameObject AddChild(GameObject parent, Transform child)
    {
        if (child == null) return null;
        if (parent != null) Attach(parent, child);
        return child.gameObject;
    }

    static void Attach(GameObject parent, Transform t)
    {
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        t.gameObject.layer = parent.layer;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    // A new widget child drawn above the widgets already under the object.
    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        int depth = CalculateNextDepth(go);
        T widget = AddChild<T>(go);
        widget.width = 100;
        widget.height = 100;
        widget.depth = depth;
        return widget;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go != null ? FindInParents<T>(go.transform) : null;
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    public static GameObject GetRoot(GameObject go)
    {
        if (go == null) return null;
        Transform t = go.transform;
        while (t.parent != null) t = t.parent;
        return t.gameObject;
    }

    public static string GetHierarchy(GameObject go)
    {
        if (go == null) return "";
        var sb = new StringBuilder(go.name);
        for (Transform t = go.transform.parent; t != null; t = t.parent) sb.Insert(0, t.name + "/");
        return sb.ToString();
    }

    // Objects leave their parent at once (Destroy itself waits for the end of the frame).
    public static void Destroy(UnityEngine.Object obj)
    {
        if (obj == null) return;
        var go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        UnityEngine.Object.Destroy(obj);
    }

    public static void DestroyImmediate(UnityEngine.Object obj)
    {
        if (obj != null) UnityEngine.Object.DestroyImmediate(obj);
    }

    // ---- activity and layers ----

    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go != null) go.SetActive(state);
    }

    public static void SetActiveChildren(GameObject go, bool state)
    {
        if (go == null) return;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) t.GetChild(i).gameObject.SetActive(state);
    }

    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    public static void SetLayer(GameObject go, int layer)
    {
        if (go == null) return;
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
    }

    public static Camera FindCameraForLayer(int layer)
    {
        UICamera ui = UICamera.FindCameraForLayer(layer);
        if (ui != null) return ui.cachedCamera;
        return Camera.main;
    }

    // ---- depth ----

    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        if (go != null) foreach (var w in go.GetComponentsInChildren<UIWidget>(true)) depth = Math.Max(depth, w.depth);
        return depth + 1;
    }

    // Shifts the depth of the panels under the object, or of its widgets when there is no panel.
    // Returns 1 when panels moved, 2 when widgets moved, 0 when there was nothing.
    public static int AdjustDepth(GameObject go, int adjustment)
    {
        if (go == null) return 0;
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
        if (panels.Length > 0)
        {
            foreach (var p in panels) p.depth += adjustment;
            return 1;
        }
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
        foreach (var w in widgets) w.depth += adjustment;
        return widgets.Length > 0 ? 2 : 0;
    }

    // ---- colour ----

    public static Color ApplyPMA(Color c)
    {
        if (c.a != 1f) { c.r *= c.a; c.g *= c.a; c.b *= c.a; }
        return c;
    }

    // The project's own addition: tints every sprite on the object and below it (the game passes
    // black for a greyed-out button and white for a live one, or a quality colour for an icon).
    public static void ApplySpriteColor(GameObject go, Color color)
    {
        if (go == null) return;
        foreach (var sp in go.GetComponentsInChildren<UISprite>(true)) sp.color = color;
    }

    // ---- UI creation ----

    public static UIPanel CreateUI(bool advanced3D) { return CreateUI(advanced3D, 5); }

    // A UI root (UIRoot + UIPanel) with an orthographic camera child carrying UICamera.
    public static UIPanel CreateUI(bool advanced3D, int layer)
    {
        var root = new GameObject("UI Root");
        root.layer = layer;
        root.AddComponent<UIRoot>();
        UIPanel panel = root.AddComponent<UIPanel>();
        var camGo = new GameObject("Camera");
        camGo.layer = layer;
        camGo.transform.parent = root.transform;
        camGo.transform.localPosition = Vector3.zero;
        Camera cam = camGo.AddComponent<Camera>();
        cam.orthographic = !advanced3D;
        cam.orthographicSize = 1f;
        cam.cullingMask = 1 << layer;
        cam.clearFlags = CameraClearFlags.Depth;
        cam.nearClipPlane = -10f;
        cam.farClipPlane = 10f;
        camGo.AddComponent<UICamera>();
        return panel;
    }

    // ---- sound (there is no audio output: the source keeps what it plays) ----

    public static float soundVolume = 1f;

    public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1f, 1f); }
    public static AudioSource PlaySound(AudioClip clip, float volume) { return PlaySound(clip, volume, 1f); }
    // The clip once, at volume × soundVolume, from a source at the listener (one is added to the main
    // camera, or else to any camera, when there is none); null without a camera.
    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        if (clip == null) return null;
        AudioListener listener = UnityEngine.Object.FindObjectOfType<AudioListener>();
        if (listener == null)
        {
            Camera cam = Camera.main;
            if (cam == null) cam = UnityEngine.Object.FindObjectOfType<Camera>();
            if (cam == null) return null;
            listener = cam.gameObject.AddComponent<AudioListener>();
        }
        AudioSource source = listener.GetComponent<AudioSource>();
        if (source == null) source = listener.gameObject.AddComponent<AudioSource>();
        source.pitch = pitch;
        source.PlayOneShot(clip, volume * soundVolume);
        return source;
    }
}

public static class NGUIMath
{
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }

    static UIWidget[] Widgets(Transform content, bool considerInactive)
    {
        var list = new List<UIWidget>();
        if (content == null) return list.ToArray();
        foreach (var w in content.GetComponentsInChildren<UIWidget>(true))
            if (considerInactive || (w.enabled && w.gameObject.activeInHierarchy)) list.Add(w);
        return list.ToArray();
    }

    // Bounds of the widgets under the transform, in world space (zero size at the origin when none).
    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (var w in Widgets(trans, false))
            foreach (Vector3 c in w.worldCorners) Grow(ref any, ref min, ref max, c);
        return MakeBounds(any, min, max);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans, false); }
    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive) { return CalculateRelativeWidgetBounds(trans, trans, considerInactive); }
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content) { return CalculateRelativeWidgetBounds(relativeTo, content, false); }

    // Bounds of the widgets under content (from their sizes, pivots and positions), in relativeTo's space.
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        if (relativeTo != null)
        {
            foreach (var w in Widgets(content, considerInactive))
                foreach (Vector3 c in w.localCorners) Grow(ref any, ref min, ref max, ToSpaceOf(relativeTo, w.cachedTransform, c));
        }
        return MakeBounds(any, min, max);
    }

    // A point of 'from' in the space of 'to', through the local transforms up to 'to' (exact when 'to'
    // is above 'from'); otherwise up to world space and down into 'to'.
    static Vector3 ToSpaceOf(Transform to, Transform from, Vector3 p)
    {
        for (Transform t = from; t != null; t = t.parent)
        {
            if (t == to) return p;
            p = t.localRotation * Vector3.Scale(p, t.localScale) + t.localPosition;
        }
        return to.InverseTransformPoint(p);
    }

    static void Grow(ref bool any, ref Vector3 min, ref Vector3 max, Vector3 p)
    {
        if (!any) { min = max = p; any = true; return; }
        min = Vector3.Min(min, p);
        max = Vector3.Max(max, p);
    }

    static Bounds MakeBounds(bool any, Vector3 min, Vector3 max)
    {
        if (!any) return new Bounds(Vector3.zero, Vector3.zero);
        var b = new Bounds(min, Vector3.zero);
        b.Encapsulate(max);
        return b;
    }

    // Pixel rectangle (origin at the top-left of the texture) to 0..1 texture coordinates.
    public static Rect ConvertToTexCoords(Rect rect, int width, int height)
    {
        Rect r = rect;
        if (width != 0f && height != 0f)
        {
            r.xMin = rect.xMin / width;
            r.xMax = rect.xMax / width;
            r.yMin = 1f - rect.yMax / height;
            r.yMax = 1f - rect.yMin / height;
        }
        return r;
    }

    // Share of the remaining distance to cover in deltaTime for a spring of the given strength.
    public static float SpringLerp(float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        return Mathf.Clamp01(1f - Mathf.Exp(-strength * deltaTime));
    }

    public static float SpringLerp(float from, float to, float strength, float deltaTime)
    {
        return Mathf.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Vector2 SpringLerp(Vector2 from, Vector2 to, float strength, float deltaTime)
    {
        return Vector2.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Quaternion SpringLerp(Quaternion from, Quaternion to, float strength, float deltaTime)
    {
        return Quaternion.Slerp(from, to, SpringLerp(strength, deltaTime));
    }

    // Offset along one axis that brings [min, max] inside [areaMin, areaMax]; when the content is
    // larger than the area, its leading edge (left, or top when topFirst) is kept in place.
    public static float ConstrainAxis(float min, float max, float areaMin, float areaMax, bool topFirst)
    {
        if (max - min > areaMax - areaMin)
        {
            if (topFirst) { if (max < areaMax) return areaMax - max; if (min > areaMin) return areaMin - min; }
            else { if (min > areaMin) return areaMin - min; if (max < areaMax) return areaMax - max; }
            return 0f;
        }
        if (min < areaMin) return areaMin - min;
        if (max > areaMax) return areaMax - max;
        return 0f;
    }
}

// Text settings and measuring. Without a font a character is as wide as half the font size, or the
// full size for wide (CJK) characters; lines are fontSize + spacingY tall; there is no wrapping.
public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    public static int fontSize = 16;
    public static FontStyle fontStyle = FontStyle.Normal;
    public static int spacingX = 0;
    public static int spacingY = 0;
    public static bool encoding = true;
    public static Alignment alignment = Alignment.Left;
    public static int maxLines = 0;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;

    static bool IsWide(char ch)
    {
        return ch >= 0x1100 && (ch <= 0x115F || (ch >= 0x2E80 && ch <= 0xA4CF) || (ch >= 0xAC00 && ch <= 0xD7A3) ||
            (ch >= 0xF900 && ch <= 0xFAFF) || (ch >= 0xFE30 && ch <= 0xFE4F) || (ch >= 0xFF00 && ch <= 0xFF60) || (ch >= 0xFFE0 && ch <= 0xFFE6));
    }

    public static float CalculateWidth(string line)
    {
        float w = 0f;
        int n = 0;
        foreach (char ch in line)
        {
            if (ch == '\r') continue;
            w += IsWide(ch) ? fontSize : fontSize * 0.5f;
            ++n;
        }
        if (n > 1) w += spacingX * (n - 1);
        return w;
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text)) return Vector2.zero;
        if (encoding) text = StripSymbols(text);
        string[] lines = text.Split('\n');
        float w = 0f;
        foreach (string line in lines) w = Math.Max(w, CalculateWidth(line));
        int count = lines.Length;
        if (maxLines > 0 && count > maxLines) count = maxLines;
        return new Vector2(w, count * fontSize + (count - 1) * spacingY);
    }

    // Length of the symbol starting at index (a colour [rrggbb] / [rrggbbaa], [-], [b] [i] [u] [s] [c]
    // [sub] [sup] and their closings, [url=...] and [/url]); 0 when there is none.
    public static int ParseSymbol(string text, int index)
    {
        if (index < 0 || index + 2 >= text.Length || text[index] != '[') return 0;
        int close = text.IndexOf(']', index + 1);
        if (close < 0) return 0;
        string tag = text.Substring(index + 1, close - index - 1);
        int len = close - index + 1;
        switch (tag)
        {
            case "-": case "b": case "i": case "u": case "s": case "c": case "sub": case "sup":
            case "/b": case "/i": case "/u": case "/s": case "/c": case "/sub": case "/sup": case "/url":
                return len;
        }
        if (tag.StartsWith("url=", StringComparison.Ordinal)) return len;
        if (tag.Length == 6 || tag.Length == 8)
        {
            foreach (char ch in tag) if (!Uri.IsHexDigit(ch)) return 0;
            return len;
        }
        return 0;
    }

    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        var sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length;)
        {
            int len = text[i] == '[' ? ParseSymbol(text, i) : 0;
            if (len > 0) { i += len; continue; }
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }

    public static string EncodeColor(Color c)
    {
        Color32 c32 = c;
        return c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2");
    }
}

// Stand-in only: the text picture of the UI that the renderer would show. One line per active
// object, indented by depth, with what its NGUI components show:
//   label="text"  sprite="name"  texture="name"  input="value"  popup="value"  toggle=on|off
//   value=0.50 (slider / progress bar)  button / button(disabled)  [click] (takes clicks)  (hidden: alpha 0 or disabled widget)
public static class NGUIDebugTree
{
    // The tree under root (root included), active objects only.
    public static string Print(GameObject root)
    {
        var sb = new StringBuilder();
        if (root != null && root.activeInHierarchy) Append(sb, root.transform, 0);
        return sb.ToString();
    }

    // Every active UI root (UIRoot objects), one after another.
    public static string PrintAll()
    {
        var sb = new StringBuilder();
        foreach (UIRoot r in UnityEngine.Object.FindObjectsOfType<UIRoot>())
            if (r != null && r.gameObject.activeInHierarchy) Append(sb, r.transform, 0);
        return sb.ToString();
    }

    // Finds an active object by its path ("UI Root/Panel/Button"): a full path from a scene root,
    // or the end of the path of an object under a UI root ("Panel/Button", "Button").
    public static GameObject Find(string path)
    {
        if (string.IsNullOrEmpty(path)) return null;
        path = path.Trim().Trim('/');
        GameObject go = GameObject.Find(path);
        if (go != null && go.activeInHierarchy) return go;
        foreach (UIRoot r in UnityEngine.Object.FindObjectsOfType<UIRoot>())
        {
            if (r == null || !r.gameObject.activeInHierarchy) continue;
            Transform found = FindUnder(r.transform, path);
            if (found != null) return found.gameObject;
        }
        return null;
    }

    static Transform FindUnder(Transform t, string path)
    {
        string full = NGUITools.GetHierarchy(t.gameObject);
        if (full == path || full.EndsWith("/" + path, StringComparison.Ordinal)) return t;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (!c.gameObject.activeSelf) continue;
            Transform f = FindUnder(c, path);
            if (f != null) return f;
        }
        return null;
    }

    static string Quote(string s)
    {
        if (s == null) return "\"\"";
        return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "").Replace("\n", "\\n") + "\"";
    }

    public static string Describe(GameObject go)
    {
        var sb = new StringBuilder(go.name);
        bool hidden = false;
        foreach (UIWidget w in go.GetComponents<UIWidget>())
        {
            if (w == null) continue;
            if (w is UILabel l) sb.Append(" label=").Append(Quote(l.text));
            else if (w is UISprite s) sb.Append(" sprite=").Append(Quote(s.spriteName)).Append(s.type == UIBasicSprite.Type.Filled ? " fill=" + s.fillAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) : "");
            else if (w is UITexture tx) sb.Append(" texture=").Append(Quote(tx.mainTexture != null ? tx.mainTexture.name : ""));
            if (!w.enabled || w.finalAlpha <= 0.001f) hidden = true;
        }
        UIInput input = go.GetComponent<UIInput>();
        if (input != null) sb.Append(" input=").Append(Quote(input.value));
        UIPopupList popup = go.GetComponent<UIPopupList>();
        if (popup != null) sb.Append(" popup=").Append(Quote(popup.value));
        UIToggle toggle = go.GetComponent<UIToggle>();
        if (toggle != null) sb.Append(" toggle=").Append(toggle.value ? "on" : "off");
        UIProgressBar bar = go.GetComponent<UIProgressBar>();
        if (bar != null) sb.Append(" value=").Append(bar.value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
        UIButton button = go.GetComponent<UIButton>();
        if (button != null) sb.Append(button.isEnabled ? " button" : " button(disabled)");
        bool clickable = button != null || toggle != null || input != null || popup != null
            || go.GetComponent<UIEventListener>() != null || go.GetComponent<Collider>() != null;
        if (clickable && UICamera.CanReceiveTouch(go)) sb.Append(" [click]");
        if (hidden) sb.Append(" (hidden)");
        return sb.ToString();
    }

    static void Append(StringBuilder sb, Transform t, int indent)
    {
        sb.Append(' ', indent * 2).Append(Describe(t.gameObject)).Append('\n');
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (c.gameObject.activeSelf) Append(sb, c, indent + 1);
        }
    }
}
