using UnityEngine;

/// <summary>
/// Drag-scrolled clipped panel for the recycling lists (CustomGrid). It sits on the UIPanel's
/// object and scrolls by moving its own transform, shifting the panel's clip offset the other way
/// so the clipped area stays where it is on screen. Unlike NGUI's scroll view its content bounds
/// can be set from outside: CustomGrid sets them from its data count, as most rows have no cell.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class CustomScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
    }

    public Movement movement = Movement.Vertical;

    /// <summary>
    /// Part of the view size moved by one unit of mouse wheel; a wheel step (about 0.1) moves a
    /// tenth of the view.
    /// </summary>
    private const float SCROLL_WHEEL_FACTOR = 1f;

    private UIPanel mPanel;
    private Transform mTrans;
    private bool mPressed = false;

    private Bounds mBounds;
    private bool mBoundsSet = false;

    private bool mStartSet = false;
    private Vector3 mStartPos;
    private Vector2 mStartClip;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    /// <summary>
    /// Extent of the content in the panel's space. Until set from outside it is the bounds of the
    /// widgets under the panel.
    /// </summary>
    public Bounds bounds
    {
        get
        {
            if (!mBoundsSet)
            {
                return NGUIMath.CalculateRelativeWidgetBounds(cachedTransform, cachedTransform);
            }
            return mBounds;
        }
        set
        {
            mBounds = value;
            mBoundsSet = true;
        }
    }

    private Transform cachedTransform
    {
        get
        {
            if (mTrans == null)
            {
                mTrans = transform;
            }
            return mTrans;
        }
    }

    private void Awake()
    {
        RememberStart();
    }

    /// <summary>
    /// The position and clip offset that ResetPosition goes back to, taken before the first move.
    /// </summary>
    private void RememberStart()
    {
        if (mStartSet)
        {
            return;
        }
        mStartSet = true;
        mStartPos = cachedTransform.localPosition;
        mStartClip = (panel != null) ? panel.clipOffset : Vector2.zero;
    }

    /// <summary>
    /// Moves the content by relative (panel space) while the clipped area stays put.
    /// </summary>
    private void MoveRelative(Vector3 relative)
    {
        RememberStart();
        cachedTransform.localPosition += relative;
        if (panel != null)
        {
            Vector2 offset = panel.clipOffset;
            offset.x -= relative.x;
            offset.y -= relative.y;
            panel.clipOffset = offset;
        }
    }

    /// <summary>
    /// Keeps only the part of a move along the scrolled axis.
    /// </summary>
    private Vector3 AlongMovement(Vector3 move)
    {
        if (movement == Movement.Horizontal)
        {
            move.y = 0f;
        }
        else
        {
            move.x = 0f;
        }
        move.z = 0f;
        return move;
    }

    /// <summary>
    /// Back to where the content was before it was first scrolled.
    /// </summary>
    public void ResetPosition()
    {
        RememberStart();
        MoveRelative(mStartPos - cachedTransform.localPosition);
        if (panel != null)
        {
            panel.clipOffset = mStartClip;
        }
    }

    /// <summary>
    /// Moves the content back inside the clipped area along the scrolled axis; true if it moved.
    /// There is no spring, so the move is immediate whether or not instant is set.
    /// </summary>
    public bool RestrictWithinBounds(bool instant)
    {
        if (panel == null)
        {
            return false;
        }
        Bounds b = bounds;
        Vector3 offset = AlongMovement(panel.CalculateConstrainOffset(b.min, b.max));
        if (offset.sqrMagnitude < 0.01f)
        {
            return false;
        }
        MoveRelative(offset);
        return true;
    }

    /// <summary>
    /// Nothing to update: the view has no scroll bars, and bounds not set from outside are
    /// measured again on every read.
    /// </summary>
    public void UpdateScrollbars(bool recalculateBounds)
    {
    }

    /// <summary>
    /// Press and release from the dragged object. A release puts the content back within its
    /// bounds.
    /// </summary>
    public void Press(bool pressed)
    {
        mPressed = pressed;
        if (!pressed)
        {
            RestrictWithinBounds(false);
        }
    }

    /// <summary>
    /// Follows the current touch's move along the scrolled axis, while pressed. The touch moves in
    /// screen pixels, turned into UI units by the root's pixel size.
    /// </summary>
    public void Drag()
    {
        UICamera.MouseOrTouch touch = UICamera.currentTouch;
        if (!mPressed || touch == null)
        {
            return;
        }
        float pixelSize = UIRoot.GetPixelSizeAdjustment(gameObject);
        Vector3 move = new Vector3(touch.delta.x, touch.delta.y, 0f) * pixelSize;
        move = AlongMovement(move);
        if (move.sqrMagnitude > 0f)
        {
            MoveRelative(move);
        }
    }

    /// <summary>
    /// Mouse wheel: a positive delta (wheel forward) brings the earlier rows back, that is the
    /// content moves down (vertical) or right (horizontal).
    /// </summary>
    public void Scroll(float delta)
    {
        if (panel == null || delta == 0f)
        {
            return;
        }
        Vector3 move;
        if (movement == Movement.Horizontal)
        {
            move = new Vector3(delta * SCROLL_WHEEL_FACTOR * panel.width, 0f, 0f);
        }
        else
        {
            move = new Vector3(0f, -delta * SCROLL_WHEEL_FACTOR * panel.height, 0f);
        }
        MoveRelative(move);
        RestrictWithinBounds(true);
    }
}
