// Stand-in of NGUI (the Unity UI library), written from the game's callers: rects, widgets, sprites, labels, panels, root.
// Nothing is drawn: widgets keep their state (text, sprite name, colour, alpha, size, depth) for the code and the tree dump.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    GameObject mGo;
    Transform mTrans;

    public GameObject cachedGameObject { get { if (mGo == null) mGo = gameObject; return mGo; } }
    public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

    public abstract float alpha { get; set; }

    // Own alpha times the alpha of the nearest widget or panel above.
    public virtual float finalAlpha
    {
        get
        {
            UIRect p = parent;
            return alpha * (p != null ? p.finalAlpha : 1f);
        }
    }

    public UIRect parent
    {
        get
        {
            Transform t = cachedTransform.parent;
            while (t != null)
            {
                UIRect r = t.GetComponent<UIRect>();
                if (r != null) return r;
                t = t.parent;
            }
            return null;
        }
    }

    public UIRoot root { get { return NGUITools.FindInParents<UIRoot>(cachedGameObject); } }

    public virtual void Invalidate(bool includeChildren) { }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;

    public OnDimensionsChanged onChange;
    public OnPostFillCallback onPostFill;
    public bool autoResizeBoxCollider = false;
    public bool hideIfOffScreen = false;

    [NonSerialized] public bool mChanged = true;
    [NonSerialized] public UIDrawCall drawCall;  // nothing is batched: stays null

    public Color color
    {
        get { return mColor; }
        set { if (mColor != value) { mColor = value; MarkAsChanged(); } }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { if (mColor.a != value) { mColor.a = value; MarkAsChanged(); } }
    }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public void SetDimensions(int w, int h)
    {
        w = Math.Max(w, 0);
        h = Math.Max(h, 0);
        if (w == mWidth && h == mHeight) return;
        mWidth = w;
        mHeight = h;
        MarkAsChanged();
        if (onChange != null) onChange();
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    /// <summary>
    /// In this stub the value is only the widget's own depth. In NGUI the widget's panel depth
    /// times 1000 is added, so widgets in deeper panels are hit first.
    /// </summary>
    public int raycastDepth { get { return mDepth; } }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; MarkAsChanged(); }
    }

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    // Corners in the widget's own space: bottom-left, top-left, top-right, bottom-right.
    public Vector3[] localCorners
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; ++i) c[i] = cachedTransform.TransformPoint(c[i]);
            return c;
        }
    }

    // Local rectangle as (left, bottom, right, top).
    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    public bool isVisible { get { return enabled && cachedGameObject.activeInHierarchy && finalAlpha > 0.001f; } }

    public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(cachedGameObject); } }

    public virtual Texture mainTexture { get { return null; } set { } }
    public virtual Material material { get { return null; } set { } }
    public virtual Shader shader { get { return null; } set { } }

    public virtual void MarkAsChanged() { mChanged = true; }
    public virtual void MakePixelPerfect() { }
    /// <summary>
    /// The body is empty in this stub, so an attached BoxCollider keeps its size. NGUI resizes the
    /// widget's box collider to match the widget.
    /// </summary>
    public void ResizeCollider() { }

    // Builds the widget's geometry. Nothing is rendered here, so the base adds nothing.
    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) { }
}

// Holds the size and position of one sprite inside an atlas (pixels).
[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x = 0, y = 0, width = 0, height = 0;
    public int borderLeft = 0, borderRight = 0, borderTop = 0, borderBottom = 0;
    public int paddingLeft = 0, paddingRight = 0, paddingTop = 0, paddingBottom = 0;

    public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
}

// A set of sprites on one texture. A blank atlas (no sprites) is the placeholder of the art.
public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material material;
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
    [SerializeField] float mPixelSize = 1f;
    [SerializeField] bool mPremultipliedAlpha = false;

    public Material spriteMaterial { get { return material; } set { material = value; } }
    public Texture texture { get { return material != null ? material.mainTexture : null; } }
    public float pixelSize { get { return mPixelSize; } set { mPixelSize = value; } }
    public bool premultipliedAlpha { get { return mPremultipliedAlpha; } }

    public List<UISpriteData> spriteList
    {
        get { return mSprites; }
        set { mSprites = value ?? new List<UISpriteData>(); }
    }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (var s in mSprites) if (s != null && s.name == name) return s;
        return null;
    }

    public BetterList<string> GetListOfSprites()
    {
        var list = new BetterList<string>();
        foreach (var s in mSprites) if (s != null && !string.IsNullOrEmpty(s.name)) list.Add(s.name);
        return list;
    }

    public void MarkAsChanged() { }
}

public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
    [SerializeField] protected float mFillAmount = 1f;
    [SerializeField] protected bool mInvert = false;
    [SerializeField] protected Flip mFlip = Flip.Nothing;

    public virtual Type type { get { return mType; } set { mType = value; MarkAsChanged(); } }
    public Flip flip { get { return mFlip; } set { mFlip = value; MarkAsChanged(); } }
    public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; MarkAsChanged(); } }
    public bool invert { get { return mInvert; } set { mInvert = value; MarkAsChanged(); } }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { float v = Mathf.Clamp01(value); if (v != mFillAmount) { mFillAmount = v; MarkAsChanged(); } }
    }

    public virtual bool premultipliedAlpha { get { return false; } }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    [NonSerialized] protected UISpriteData mSprite;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set
        {
            if (ReferenceEquals(mAtlas, value)) return;
            mAtlas = value;
            mSprite = null;
            MarkAsChanged();
        }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                if (string.IsNullOrEmpty(mSpriteName)) return;
                mSpriteName = "";
            }
            else
            {
                if (mSpriteName == value) return;
                mSpriteName = value;
            }
            mSprite = null;
            MarkAsChanged();
        }
    }

    public bool isValid { get { return GetAtlasSprite() != null; } }

    public UISpriteData GetAtlasSprite()
    {
        if (mSprite == null && mAtlas != null && !string.IsNullOrEmpty(mSpriteName))
            mSprite = mAtlas.GetSprite(mSpriteName);
        return mSprite;
    }

    public override Texture mainTexture { get { return mAtlas != null ? mAtlas.texture : null; } set { } }
    public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : null; } set { } }
    public override bool premultipliedAlpha { get { return mAtlas != null && mAtlas.premultipliedAlpha; } }

    // Takes the sprite's own pixel size (with padding) when the atlas knows the sprite.
    public override void MakePixelPerfect()
    {
        UISpriteData sp = GetAtlasSprite();
        if (sp == null) return;
        if (mType == Type.Simple || mType == Type.Filled || !sp.hasBorder)
        {
            // The atlas pixelSize is not applied here. NGUI multiplies the sprite's padded size by
            // the atlas pixelSize and rounds. NGUI also falls back to the widget's own
            // MakePixelPerfect for bordered Sliced or Tiled sprites, where this stub leaves the
            // size unchanged.
            int w = sp.width + sp.paddingLeft + sp.paddingRight;
            int h = sp.height + sp.paddingTop + sp.paddingBottom;
            if (w > 0 && h > 0) SetDimensions(w, h);
        }
    }
}

public class UITexture : UIBasicSprite
{
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
    [SerializeField] Texture mTexture;
    [SerializeField] Material mMat;
    [SerializeField] Shader mShader;

    public override Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
        set { if (!ReferenceEquals(mTexture, value)) { mTexture = value; MarkAsChanged(); } }
    }

    public override Material material { get { return mMat; } set { mMat = value; MarkAsChanged(); } }
    public override Shader shader { get { return mShader; } set { mShader = value; MarkAsChanged(); } }
    public Rect uvRect { get { return mRect; } set { mRect = value; MarkAsChanged(); } }

    public override void MakePixelPerfect()
    {
        Texture tex = mainTexture;
        if (tex != null && tex.width > 0 && tex.height > 0) SetDimensions(tex.width, tex.height);
    }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
    public enum Crispness { Never, OnDesktop, Always }

    [SerializeField] Font mTrueTypeFont;
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] FontStyle mFontStyle = FontStyle.Normal;
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] bool mEncoding = true;
    [SerializeField] int mMaxLineCount = 0;
    [SerializeField] Effect mEffectStyle = Effect.None;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] Vector2 mEffectDistance = Vector2.one;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] int mSpacingX = 0;
    [SerializeField] int mSpacingY = 0;

    [NonSerialized] int mTextValue;

    public string text
    {
        get { return mText; }
        set
        {
            if (value == null) value = "";
            if (mText == value) return;
            mText = value;
            MarkAsChanged();
            ProcessText();
        }
    }

    // The project's own addition: shows a number (the text becomes the number's digits).
    public int textValue
    {
        get { return mTextValue; }
        set { mTextValue = value; text = value.ToString(); }
    }

    public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; MarkAsChanged(); } }
    public int fontSize { get { return mFontSize; } set { mFontSize = Mathf.Clamp(value, 0, 256); MarkAsChanged(); ProcessText(); } }
    public FontStyle fontStyle { get { return mFontStyle; } set { mFontStyle = value; MarkAsChanged(); } }
    public NGUIText.Alignment alignment { get { return mAlignment; } set { mAlignment = value; MarkAsChanged(); } }
    public bool supportEncoding { get { return mEncoding; } set { mEncoding = value; MarkAsChanged(); } }
    public int maxLineCount { get { return mMaxLineCount; } set { mMaxLineCount = Math.Max(value, 0); MarkAsChanged(); } }
    public bool multiLine { get { return mMaxLineCount != 1; } set { mMaxLineCount = value ? 0 : 1; MarkAsChanged(); } }
    public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; MarkAsChanged(); } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; MarkAsChanged(); } }
    public Vector2 effectDistance { get { return mEffectDistance; } set { mEffectDistance = value; MarkAsChanged(); } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; MarkAsChanged(); ProcessText(); } }
    public int spacingX { get { return mSpacingX; } set { mSpacingX = value; MarkAsChanged(); } }
    public int spacingY { get { return mSpacingY; } set { mSpacingY = value; MarkAsChanged(); } }

    public override Material material { get { return mTrueTypeFont != null ? mTrueTypeFont.material : null; } set { } }

    // The text as it would be printed (symbols stay; there is no wrapping without a font).
    public string processedText { get { return mText; } }

    public Vector2 printedSize
    {
        get { UpdateNGUIText(); return NGUIText.CalculatePrintedSize(mText); }
    }

    // Copies this label's settings into NGUIText, so that NGUIText's measuring calls use them.
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.fontStyle = mFontStyle;
        NGUIText.spacingX = mSpacingX;
        NGUIText.spacingY = mSpacingY;
        NGUIText.encoding = mEncoding;
        NGUIText.alignment = mAlignment;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.rectWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
        NGUIText.rectHeight = (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ? 1000000 : mHeight;
    }

    // Resizing labels take the size of their text.
    void ProcessText()
    {
        // ShrinkContent and ClampContent labels keep their size and their font size here. In NGUI,
        // a ShrinkContent label reduces its printed font size until the text fits the rectangle,
        // and a ClampContent label cuts off the text that does not fit.
        if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight) return;
        UpdateNGUIText();
        Vector2 size = NGUIText.CalculatePrintedSize(mText);
        if (mOverflow == Overflow.ResizeFreely) SetDimensions(Mathf.CeilToInt(size.x), Mathf.CeilToInt(size.y));
        else
        {
            float lineW = Math.Max(mWidth, 1);
            float lines = 0f;
            foreach (string line in NGUIText.StripSymbols(mText).Split('\n'))
                lines += Math.Max(1f, Mathf.Ceil(NGUIText.CalculatePrintedSize(line).x / lineW));
            SetDimensions(mWidth, Mathf.CeilToInt(lines * (mFontSize + mSpacingY)));
        }
    }

    public override void MakePixelPerfect() { ProcessText(); }

    // Without glyph positions the link under the point cannot be told apart: the label's first
    // [url=...] link stands for it (null when the label has none).
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        int i = mText.IndexOf("[url=", StringComparison.Ordinal);
        if (i < 0) return null;
        int end = mText.IndexOf(']', i);
        if (end < 0) return null;
        return mText.Substring(i + 5, end - i - 5);
    }
}

// One batch of geometry (nothing is rendered; kept for the clipping enum and renderQueue).
public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None = 0, HardClip = 1, AlphaClip = 2, SoftClip = 3, ConstrainButDontClip = 4 }

    public int renderQueue = 3000;
}

public class UIPanel : UIRect
{
    public enum RenderQueue { Automatic, StartAt, Explicit }
    public delegate void OnClippingMoved(UIPanel panel);

    public static List<UIPanel> list = new List<UIPanel>();

    [SerializeField] float mAlpha = 1f;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;
    [SerializeField] int mDepth = 0;
    [SerializeField] int mSortingOrder = 0;

    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;
    public bool depthPass = false;
    public bool widgetsAreStatic = false;
    public OnClippingMoved onClipMove;

    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    public override float alpha
    {
        get { return mAlpha; }
        set { float v = Mathf.Clamp01(value); if (v != mAlpha) { mAlpha = v; SetDirty(); } }
    }

    public int depth { get { return mDepth; } set { mDepth = value; } }
    public int sortingOrder { get { return mSortingOrder; } set { mSortingOrder = value; } }

    public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }
    public bool hasClipping { get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.AlphaClip || mClipping == UIDrawCall.Clipping.HardClip; } }

    // Centre (x, y) and size (z, w) of the clipped area, in the panel's space.
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; if (onClipMove != null) onClipMove(this); } }
    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { if (mClipOffset != value) { mClipOffset = value; if (onClipMove != null) onClipMove(this); } }
    }
    public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }

    public Vector4 finalClipRegion
    {
        get
        {
            Vector2 size = GetViewSize();
            if (mClipping != UIDrawCall.Clipping.None)
                return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, size.x, size.y);
            return new Vector4(0f, 0f, size.x, size.y);
        }
    }

    public float width { get { return GetViewSize().x; } }
    public float height { get { return GetViewSize().y; } }

    // The clipped size, or the screen in UI units when the panel does not clip.
    public Vector2 GetViewSize()
    {
        if (mClipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
        float adj = UIRoot.GetPixelSizeAdjustment(cachedGameObject);
        return new Vector2(Screen.width * adj, Screen.height * adj);
    }

    public List<UIWidget> widgets
    {
        get { return new List<UIWidget>(GetComponentsInChildren<UIWidget>(true)); }
    }

    // Nothing is batched: marks the widgets as changed.
    public void SetDirty()
    {
        foreach (var w in GetComponentsInChildren<UIWidget>(true)) w.MarkAsChanged();
    }

    public void Refresh() { SetDirty(); }
    public void RebuildAllDrawCalls() { SetDirty(); }

    public bool IsVisible(UIWidget w) { return w != null && w.isVisible; }

    // Offset that moves the (min, max) rectangle inside the clipped area (top-left kept when larger).
    public virtual Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float ox = cr.z * 0.5f, oy = cr.w * 0.5f;
        if (mClipping == UIDrawCall.Clipping.SoftClip) { ox -= mClipSoftness.x; oy -= mClipSoftness.y; }
        return new Vector3(
            NGUIMath.ConstrainAxis(min.x, max.x, cr.x - ox, cr.x + ox, false),
            NGUIMath.ConstrainAxis(min.y, max.y, cr.y - oy, cr.y + oy, true), 0f);
    }

    public bool ConstrainTargetToBounds(Transform target, ref Bounds targetBounds, bool immediate)
    {
        // The immediate flag is ignored, so the target is always moved at once. In NGUI, when
        // immediate is false, the target is moved there over time by a SpringPosition; the jump
        // happens straight away only when immediate is true.
        Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);
        if (offset.sqrMagnitude <= 0f) return false;
        target.localPosition += offset;
        targetBounds.center += offset;
        return true;
    }

    public bool ConstrainTargetToBounds(Transform target, bool immediate)
    {
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(cachedTransform, target);
        return ConstrainTargetToBounds(target, ref b, immediate);
    }

    public static UIPanel Find(Transform trans) { return NGUITools.FindInParents<UIPanel>(trans); }
}

public class UIRoot : MonoBehaviour
{
    public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }

    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.PixelPerfect;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool adjustByDPI = false;
    public bool shrinkPortraitUI = false;

    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    int screenHeight { get { return Screen.height > 0 ? Screen.height : manualHeight; } }

    public int activeHeight
    {
        get
        {
            // FixedSizeOnMobiles returns manualHeight on every platform here, while NGUI uses the
            // fixed height only on mobile platforms. adjustByDPI and shrinkPortraitUI are never
            // read by this stub.
            if (scalingStyle == Scaling.FixedSize || scalingStyle == Scaling.FixedSizeOnMobiles) return manualHeight;
            return Mathf.Clamp(screenHeight, minimumHeight, Math.Max(minimumHeight, maximumHeight));
        }
    }

    public float pixelSizeAdjustment { get { return (float)activeHeight / screenHeight; } }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        return root != null ? root.pixelSizeAdjustment : 1f;
    }

    protected virtual void Start() { UpdateScale(); }
    protected virtual void Update() { UpdateScale(); }

    // The root scales its children so that activeHeight units fill the screen height (2 world units).
    public void UpdateScale()
    {
        int h = activeHeight;
        if (h <= 0) return;
        float s = 2f / h;
        Vector3 ls = transform.localScale;
        if (ls.x != s || ls.y != s || ls.z != s) transform.localScale = new Vector3(s, s, s);
    }

    public static void Broadcast(string funcName)
    {
        foreach (var r in list.ToArray()) if (r != null) r.BroadcastMessage(funcName, SendMessageOptions.DontRequireReceiver);
    }

    public static void Broadcast(string funcName, object param)
    {
        foreach (var r in list.ToArray()) if (r != null) r.BroadcastMessage(funcName, param, SendMessageOptions.DontRequireReceiver);
    }
}
