// Stand-in of NGUI (the Unity UI library), written from the game's callers: tables, grids, scroll views, centring, springs.
// Layout works on plain local positions computed from the children's widget bounds; motion jumps to its end.
using System;
using System.Collections.Generic;
using UnityEngine;

// Base of the NGUI behaviours that hold widgets (the game's CustomGrid derives from it).
public class UIWidgetContainer : MonoBehaviour { }

// What UITable and UIGrid share: the children to lay out, in order, and a reposition on request.
public abstract class UILayoutGroup : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;
    public OnReposition onReposition;
    public Comparison<Transform> onCustomSort;

    [NonSerialized] protected bool mReposition = false;

    /// <summary>
    /// In NGUI a reposition request runs the layout on the next Update; this stub runs it the same
    /// way.
    /// </summary>
    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    protected virtual bool SortByName { get { return false; } }

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (mReposition) Reposition();
    }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (!hideInactive || (c != null && c.gameObject.activeSelf)) list.Add(c);
        }
        if (SortByName || sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    public abstract void Reposition();
}

// Lays its children out in rows and columns sized by each child's widget bounds.
public class UITable : UILayoutGroup
{
    public enum Direction { Down, Up }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Vector2 padding = Vector2.zero;

    [ContextMenu("Execute")]
    public override void Reposition()
    {
        mReposition = false;
        List<Transform> children = GetChildList();
        int n = children.Count;
        if (n > 0)
        {
            int cols = columns > 0 ? columns : n;
            int rows = (n + cols - 1) / cols;
            var bounds = new Bounds[n];
            var colW = new float[cols];
            var rowH = new float[rows];
            for (int i = 0; i < n; ++i)
            {
                bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(children[i], children[i]);
                Vector3 ls = children[i].localScale;
                Vector3 size = Vector3.Scale(bounds[i].size, ls);
                colW[i % cols] = Math.Max(colW[i % cols], size.x);
                rowH[i / cols] = Math.Max(rowH[i / cols], size.y);
            }
            for (int i = 0; i < n; ++i)
            {
                int c = i % cols, r = i / cols;
                float x = padding.x;
                for (int k = 0; k < c; ++k) x += colW[k] + padding.x * 2f;
                float y = padding.y;
                for (int k = 0; k < r; ++k) y += rowH[k] + padding.y * 2f;
                Transform t = children[i];
                Vector3 ls = t.localScale;
                Vector3 min = Vector3.Scale(bounds[i].min, ls), max = Vector3.Scale(bounds[i].max, ls);
                Vector3 pos = t.localPosition;
                pos.x = x - min.x;
                pos.y = direction == Direction.Down ? -y - max.y : y - min.y;
                t.localPosition = pos;
            }
        }
        if (keepWithinPanel)
        {
            UIPanel p = NGUITools.FindInParents<UIPanel>(gameObject);
            if (p != null) p.ConstrainTargetToBounds(transform, true);
        }
        if (onReposition != null) onReposition();
    }
}

// Lays its children out in fixed-size cells.
public class UIGrid : UILayoutGroup
{
    public enum Arrangement { Horizontal, Vertical, CellSnap }

    public Arrangement arrangement = Arrangement.Horizontal;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly = false;
    public bool sorted = false;

    protected override bool SortByName { get { return sorted; } }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    public void AddChild(Transform t) { if (t != null) { t.parent = transform; Reposition(); } }

    [ContextMenu("Execute")]
    public override void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; ++i)
        {
            int line = maxPerLine > 0 ? i / maxPerLine : 0;
            int slot = maxPerLine > 0 ? i % maxPerLine : i;
            Transform t = list[i];
            Vector3 pos = t.localPosition;
            if (arrangement == Arrangement.CellSnap)
            {
                if (cellWidth > 0) pos.x = Mathf.Round(pos.x / cellWidth) * cellWidth;
                if (cellHeight > 0) pos.y = Mathf.Round(pos.y / cellHeight) * cellHeight;
            }
            else if (arrangement == Arrangement.Horizontal) { pos.x = slot * cellWidth; pos.y = -line * cellHeight; }
            else { pos.x = line * cellWidth; pos.y = -slot * cellHeight; }
            t.localPosition = pos;
        }
        if (keepWithinPanel)
        {
            UIPanel p = NGUITools.FindInParents<UIPanel>(gameObject);
            if (p != null) p.ConstrainTargetToBounds(transform, true);
        }
        if (onReposition != null) onReposition();
    }
}

// A clipped panel whose content moves. The panel's transform moves and its clip offset follows
// the other way, so the clipped area stays put on screen.
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }
    public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }
    public delegate void OnDragNotification();

    public static List<UIScrollView> list = new List<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits = false;
    public bool smoothDragStart = true;
    public bool iOSDragEmulation = true;
    public float scrollWheelFactor = 0.25f;
    public float momentumAmount = 35f;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;
    public Vector3 currentMomentum = Vector3.zero;

    [NonSerialized] UIPanel mPanel;
    [NonSerialized] bool mStartSet = false;
    [NonSerialized] Vector3 mStartPos;
    [NonSerialized] Vector2 mStartClip;
    [NonSerialized] bool mPressed = false;

    public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }
    public bool isDragging { get { return mPressed; } }
    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); } }

    public virtual Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

    protected virtual void Awake() { RememberStart(); }
    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    void RememberStart()
    {
        if (mStartSet) return;
        mStartSet = true;
        mStartPos = transform.localPosition;
        mStartClip = panel != null ? panel.clipOffset : Vector2.zero;
    }

    public void MoveRelative(Vector3 relative)
    {
        RememberStart();
        transform.localPosition += relative;
        if (panel != null)
        {
            Vector2 co = panel.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            panel.clipOffset = co;
        }
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        MoveRelative(transform.InverseTransformPoint(absolute) - transform.InverseTransformPoint(Vector3.zero));
    }

    // Back to where the content started.
    [ContextMenu("Reset Clipping Position")]
    public void ResetPosition()
    {
        RememberStart();
        DisableSpring();
        MoveRelative(mStartPos - transform.localPosition);
        if (panel != null) panel.clipOffset = mStartClip;
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        // Only a request to go to the start (both fractions zero or less) does anything in this
        // stub. NGUI moves the content to the given fraction of its scrollable range.
        if (x <= 0f && y <= 0f) ResetPosition();
    }

    public bool RestrictWithinBounds(bool instant) { return RestrictWithinBounds(instant, true, true); }

    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        if (panel == null) return false;
        Bounds b = bounds;
        // The instant flag is ignored, so the content always jumps inside the panel. In NGUI a
        // non-instant call with a spring drag effect eases back through SpringPanel.
        Vector3 off = panel.CalculateConstrainOffset(b.min, b.max);
        if (!horizontal || !canMoveHorizontally) off.x = 0f;
        if (!vertical || !canMoveVertically) off.y = 0f;
        if (off.sqrMagnitude <= 0.1f) return false;
        MoveRelative(off);
        return true;
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
    }

    /// <summary>
    /// These four are empty in this stub, so scroll bars never follow the content. Bounds are
    /// computed afresh on each read, so nothing is cached to invalidate.
    /// </summary>
    public void InvalidateBounds() { }
    public void UpdateScrollbars() { }
    public virtual void UpdateScrollbars(bool recalculateBounds) { }
    public void UpdatePosition() { }

    public void Press(bool pressed)
    {
        mPressed = pressed;
        if (pressed) { if (onDragStarted != null) onDragStarted(); }
        else
        {
            if (restrictWithinPanel) RestrictWithinBounds(true);
            if (onDragFinished != null) onDragFinished();
            // Fired as soon as the press ends, because this stub has no momentum. NGUI fires it
            // when the content has come to rest.
            if (onStoppedMoving != null) onStoppedMoving();
        }
    }

    // Follows the current touch's delta (in UI units) along the allowed axes.
    public void Drag()
    {
        var touch = UICamera.currentTouch;
        if (touch == null) return;
        // The drag follows the raw delta. Momentum, springs, drag thresholds, iOS drag emulation
        // and disableDragIfFits all have no effect in this stub, and currentMomentum is never
        // changed.
        Vector3 d = new Vector3(touch.delta.x, touch.delta.y, 0f);
        if (movement == Movement.Horizontal) d.y = 0f;
        else if (movement == Movement.Vertical) d.x = 0f;
        else if (movement == Movement.Custom) { d.x *= customMovement.x; d.y *= customMovement.y; }
        MoveRelative(d);
    }

    /// <summary>
    /// Scroll-wheel input is ignored here. NGUI's scroll view turns the delta, scaled by
    /// scrollWheelFactor, into movement.
    /// </summary>
    public void Scroll(float delta) { }
}

// Forwards the presses and drags of a widget to the scroll view above it.
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void Start()
    {
        if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
    }

    void OnPress(bool pressed) { if (scrollView != null && enabled) scrollView.Press(pressed); }
    void OnDrag(Vector2 delta) { if (scrollView != null && enabled) scrollView.Drag(); }
    void OnScroll(float delta) { if (scrollView != null && enabled) scrollView.Scroll(delta); }
}

// Moves a panel to a target position. Motion jumps: the panel arrives on the next Update.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPanel current;

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        UIPanel panel = GetComponent<UIPanel>();
        Vector3 before = transform.localPosition;
        transform.localPosition = target;
        if (panel != null)
        {
            Vector3 delta = target - before;
            Vector2 co = panel.clipOffset;
            co.x -= delta.x;
            co.y -= delta.y;
            panel.clipOffset = co;
        }
        enabled = false;
        if (onFinished != null) { current = this; onFinished(); current = null; }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}

// Centres the scroll view on one of its children.
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public float nextPageThreshold = 0f;
    public SpringPanel.OnFinished onFinished;
    public OnCenterCallback onCenter;

    [NonSerialized] GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    public void CenterOn(Transform target)
    {
        // A null target does nothing here. NGUI's CenterOn with no target centres on the child
        // nearest the panel's centre.
        if (target == null) return;
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null) return;
        Vector4 cr = panel.finalClipRegion;
        Vector3 centerWorld = panel.cachedTransform.TransformPoint(new Vector3(cr.x, cr.y, 0f));
        Vector3 offset = panel.cachedTransform.InverseTransformPoint(target.position) - panel.cachedTransform.InverseTransformPoint(centerWorld);
        mCenteredObject = target.gameObject;
        Vector3 lp = panel.cachedTransform.localPosition - Vector3.Scale(offset, panel.cachedTransform.localScale);
        SpringPanel.Begin(panel.cachedGameObject, lp, springStrength).onFinished = onFinished;
        if (onCenter != null) onCenter(mCenteredObject);
    }

    /// <summary>
    /// Only re-centres on the object centred last. NGUI's Recenter looks for the child nearest the
    /// centre, and that search is where nextPageThreshold applies.
    /// </summary>
    public void Recenter() { if (mCenteredObject != null) CenterOn(mCenteredObject.transform); }
}

// Clicking this child centres its scroll view on it.
public class UICenterOnClick : MonoBehaviour
{
    void OnClick()
    {
        UICenterOnChild center = NGUITools.FindInParents<UICenterOnChild>(gameObject);
        if (center != null) { if (center.enabled) center.CenterOn(transform); return; }
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null || panel.clipping == UIDrawCall.Clipping.None) return;
        Vector4 cr = panel.finalClipRegion;
        Vector3 offset = panel.cachedTransform.InverseTransformPoint(transform.position) - new Vector3(cr.x, cr.y, 0f);
        SpringPanel.Begin(panel.cachedGameObject, panel.cachedTransform.localPosition - offset, 6f);
    }
}
