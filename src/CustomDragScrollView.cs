/*
 * Forwards press, drag and scroll events from a UI object to a CustomScrollView, so dragging a
 * child element moves the scroll view around it. OnEnable moves the hidden draggablePanel value
 * into scrollView, then finds the nearest CustomScrollView among the parents. If scrollView was
 * empty or matches that parent, mAutoFind is set, and the view is looked up again each time the
 * press is released. With StrictDrag on, drags running mainly across the configured movement axis
 * are dropped before they reach the view.
 */
using UnityEngine;

public class CustomDragScrollView : MonoBehaviour
{
    [HideInInspector]
    [SerializeField]
	private CustomScrollView draggablePanel;
    public CustomScrollView scrollView;

    [SerializeField]
    private bool StrictDrag;

    [SerializeField]
    private CustomScrollView.Movement movement = CustomScrollView.Movement.Vertical;

    [SerializeField]
    private float StrictValue = 10f;

    private Transform mTrans;
    private CustomScrollView mScroll;
    private bool mAutoFind = false;
    
    void OnEnable()
    {
        mTrans = transform;

        // The copy only happens when scrollView is unset, and draggablePanel is cleared afterwards
        // so it cannot be copied again.
        if (scrollView == null && draggablePanel != null)
        {
            scrollView = draggablePanel;
            draggablePanel = null;
        }

        FindScrollView();
    }

    void FindScrollView()
    {
        CustomScrollView sp = NGUITools.FindInParents<CustomScrollView>(mTrans);

        if (scrollView == null)
        {
            scrollView = sp;
            mAutoFind = true;
        }
        else if (scrollView == sp)
        {
            mAutoFind = true;
        }
        mScroll = scrollView;
    }

    void Start() { FindScrollView(); }

    void OnPress(bool pressed)
    {
        // If scrollView was reassigned from outside since the last lookup, auto-finding stops and
        // the new view is tracked.
        if (mAutoFind && mScroll != scrollView)
        {
            mScroll = scrollView;
            mAutoFind = false;
        }

        if (scrollView && enabled && NGUITools.GetActive(gameObject))
        {
            scrollView.Press(pressed);


            // Re-finding on release means that if the object was moved under another parent, later
            // events go to that parent's scroll view.
            if (!pressed && mAutoFind)
            {
                scrollView = NGUITools.FindInParents<CustomScrollView>(mTrans);
                mScroll = scrollView;
            }
        }
    }
    void OnDrag(Vector2 delta)
    {
        if (StrictDrag)
        {
        // Example: with Vertical movement, delta (8, 3) is dropped because |x| > |y| and |x| > 5.
        // Delta (4, 1) still drags because |x| is not above 5.
        if (movement == CustomScrollView.Movement.Vertical && Mathf.Abs(delta.x) > Mathf.Abs(delta.y) && Mathf.Abs(delta.x) > 5f)
            return;
        else if (movement == CustomScrollView.Movement.Horizontal && Mathf.Abs(delta.y) > Mathf.Abs(delta.x) && Mathf.Abs(delta.y) > 5f)
            return;

        if (scrollView && NGUITools.GetActive(this))
            scrollView.Drag();
        }
        else
        {
            if (scrollView && NGUITools.GetActive(this))
                scrollView.Drag();
        }
    }

    void OnScroll(float delta)
    {
        if (StrictDrag)
        {
            if (scrollView && NGUITools.GetActive(this))
                scrollView.Scroll(delta);
        }
        else
        {
            if (scrollView && NGUITools.GetActive(this))
                scrollView.Scroll(delta);
        }
    }
}
