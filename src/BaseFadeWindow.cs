/*
 * Slides and scales an NGUI window in and out relative to its parent, using a legacy Animation
 * clip built at runtime. WindowFadeIn or WindowFadeOut sets the phase and measures the parent
 * area. It then picks start and end positions and scales from the fade type, window size and
 * offsets. FadeAniamtion turns those into 0.2 second curves, and an animation event at the end
 * calls OnFadeFinish, which moves the phase on to Showing or None. Subclasses set the fade type
 * and window size before calling the fade methods, and can hook OnFadeIn.
 */
using UnityEngine;

public class BaseFadeWindow : MonoBehaviour
{
    /// <summary>
    /// Lifecycle of the window: FadeIn and FadeOut last while the clip plays, Showing follows the
    /// end of fade-in, and None means hidden or finished fading out.
    /// </summary>
    public enum DialogPhase
    {
        None,
        FadeIn,
        FadeOut,
        Showing,
    }

    protected DialogPhase mPhase;
    public DialogPhase Phase
    {
        get {   return mPhase;  }
        set { mPhase = value;   }
    }
    protected Transform mTrans;

    protected GameObject mGameObj;

    protected DialogFadeType mFadeType;
    protected Vector2 mWindwoSize;

    /// <summary>
    /// Resting local position of the window; it is the end point for FromCenter fade-in and the
    /// base of both ends for fade types without their own case.
    /// </summary>
    protected Vector3 vPostion;
    /// <summary>
    /// Added to the start point of fade-in; the edge types also use it for the off-screen point of
    /// fade-out.
    /// </summary>
    protected Vector3 vOffsetFrom;
    protected Vector3 vOffsetTo;
    protected Vector3 vMoveFrom;
    protected Vector3 vMoveTo;

    protected Vector3 vScaleFrom;
    protected Vector3 vScaleTo;

    private UIWidget[] mWidgets;

    public Vector3 Position
    {
        set { vPostion = value; }
    }

    public Vector3 OffsetFrom
    {
        get {   return vOffsetFrom;     }
        set {   vOffsetFrom = value;    }
    }

    public Vector3 OffsetTo
    {
        get { return vOffsetTo; }
        set { vOffsetTo = value; }
    }

    /// <summary>
    /// Caches the transform and game object that the fade methods and FadeAniamtion use, so Awake
    /// must run before any fade; WindowFadeOut checks the cached transform for that reason.
    /// </summary>
    public void Awake()
    {
        mTrans = this.transform;
        mGameObj = this.gameObject;
        vScaleFrom = Vector3.zero;
        vScaleTo = Vector3.one;
        mWidgets = this.mGameObj.GetComponentsInChildren<UIWidget>();
    }

    public virtual void WindowFadeIn()
    {
        // The hook runs before the phase and the positions are set, so a subclass can still change
        // the offsets or the position here.
        OnFadeIn();

        mPhase = DialogPhase.FadeIn;
        // Size of the area the window moves in: the parent widget's width and height, or else the
        // bounds of the widgets under the parent. The transform must have a parent.
        Vector2 vScreen = Vector2.zero;
        UIWidget uiWiget = mTrans.parent.GetComponent<UIWidget>();
        if (uiWiget != null)
        {
            vScreen = new Vector3(uiWiget.width, uiWiget.height);
        }
        else
        {
            Bounds uiBound = NGUIMath.CalculateRelativeWidgetBounds(mTrans.parent);
            vScreen = uiBound.size;
        }
        switch (mFadeType)
        {
            // Moves from the parent's center plus OffsetFrom to Position plus OffsetTo, while
            // growing from 80% to full scale.
            case DialogFadeType.FromCenter:
                vMoveFrom = Vector3.zero + vOffsetFrom;
                vMoveTo = vPostion + vOffsetTo;
                vScaleFrom = 0.8f * Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromRight:
                // Edge types start just outside that edge and end flush against it on the inside.
                // Example with parent width 1280, window width 400 and zero offsets: FromRight
                // starts at x = 640 + 200 = 840 and ends at 640 - 200 = 440.
                vMoveFrom = new Vector3(vScreen.x * 0.5f + mWindwoSize.x * 0.5f + vOffsetFrom.x, vOffsetFrom.y, 0);
                vMoveTo = new Vector3(vScreen.x * 0.5f - mWindwoSize.x * 0.5f + vOffsetTo.x, vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromLeft:
                vMoveFrom = new Vector3(-vScreen.x * 0.5f - mWindwoSize.x * 0.5f + vOffsetFrom.x, vOffsetFrom.y, 0);
                vMoveTo = new Vector3(-vScreen.x * 0.5f + mWindwoSize.x * 0.5f + vOffsetTo.x, vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromUp:
                vMoveFrom = new Vector3(vOffsetFrom.x, vScreen.y * 0.5f + mWindwoSize.y * 0.5f + vOffsetFrom.y, 0);
                vMoveTo = new Vector3(vOffsetTo.x, vScreen.y * 0.5f - mWindwoSize.y * 0.5f + vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromDown:
                vMoveFrom = new Vector3(vOffsetFrom.x, -vScreen.y * 0.5f - mWindwoSize.y * 0.5f + vOffsetFrom.y, 0);
                vMoveTo = new Vector3(vOffsetTo.x, -vScreen.y * 0.5f + mWindwoSize.y * 0.5f + vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            default:
                // Any other fade type only moves between Position plus each offset, at full scale.
                vMoveFrom = vPostion + vOffsetFrom;
                vMoveTo = vPostion + vOffsetTo;
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
        }
        FadeAniamtion();
    }
    public virtual void WindowFadeOut()
    {
        // Awake has not run, so there is nothing to animate; the phase is reset here and no
        // animation event will follow.
        if (mTrans == null){
            Phase = DialogPhase.None;
            return;
        }
        this.mPhase = DialogPhase.FadeOut;
        Vector2 vScreen = Vector2.zero;
        UIWidget uiWiget = mTrans.parent.GetComponent<UIWidget>();
        if (uiWiget != null){
            vScreen = new Vector3(uiWiget.width, uiWiget.height);
        }
        else{
            Bounds uiBound = NGUIMath.CalculateRelativeWidgetBounds(mTrans.parent);
            vScreen = uiBound.size;
        }
        // Each case mirrors fade-in, taking the window from its shown spot back out past the same
        // edge. There is no default case, so any other fade type replays the move and scale values
        // left by the last fade.
        switch (mFadeType)
        {
            case DialogFadeType.FromCenter:
                vMoveFrom = vPostion;
                vMoveTo = Vector3.zero;
                vScaleFrom = Vector3.one;
                vScaleTo = 0.8f * Vector3.one;
                break;
            case DialogFadeType.FromRight:
                vMoveTo = new Vector3(vScreen.x * 0.5f + mWindwoSize.x * 0.5f + vOffsetFrom.x, vOffsetFrom.y, 0);
                vMoveFrom = new Vector3(vScreen.x * 0.5f - mWindwoSize.x * 0.5f + vOffsetTo.x, vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromLeft:
                vMoveTo = new Vector3(-vScreen.x * 0.5f - mWindwoSize.x * 0.5f + vOffsetFrom.x, vOffsetFrom.y, 0);
                vMoveFrom = new Vector3(-vScreen.x * 0.5f + mWindwoSize.x * 0.5f + vOffsetTo.x, vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromUp:
                vMoveTo = new Vector3(vOffsetFrom.x, vScreen.y * 0.5f + mWindwoSize.y * 0.5f + vOffsetFrom.y, 0);
                vMoveFrom = new Vector3(vOffsetTo.x, vScreen.y * 0.5f - mWindwoSize.y * 0.5f + vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromDown:
                vMoveTo = new Vector3(vOffsetTo.x, -vScreen.y * 0.5f - mWindwoSize.y * 0.5f + vOffsetTo.y, 0);
                vMoveFrom = new Vector3(vOffsetFrom.x, -vScreen.y * 0.5f + mWindwoSize.y * 0.5f + vOffsetFrom.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.one;
                break;
            case DialogFadeType.FromTopRight:
                // Leaves past the right edge at a height equal to the window height while
                // shrinking to zero scale.
                vMoveTo = new Vector3(vScreen.x * 0.5f + mWindwoSize.x * 0.5f + vOffsetFrom.x, mWindwoSize.y, 0);
                vMoveFrom = new Vector3(vScreen.x * 0.5f - mWindwoSize.x * 0.5f + vOffsetTo.x, vOffsetTo.y, 0);
                vScaleFrom = Vector3.one;
                vScaleTo = Vector3.zero;
                break;
        }
        FadeAniamtion();
    }

    protected void FadeAniamtion()
    {
        // A new clip is built on each fade; adding it under the same name replaces the previous
        // one, so the Animation component holds only the latest clip.
        AnimationClip clip = new AnimationClip();
        clip.ClearCurves();
        float fScaleDuration = 0.2f;
        float fMoveDuration = 0.2f;

        // Only local x and y are animated, and local z position is left as it is. Move and scale
        // share the same 0.2 second length.
        AnimationCurve moveXCurve = AnimationCurve.EaseInOut(0, vMoveFrom.x, fMoveDuration, vMoveTo.x);
        AnimationCurve moveYCurve = AnimationCurve.EaseInOut(0, vMoveFrom.y, fMoveDuration, vMoveTo.y);

        AnimationCurve scalXCurve = AnimationCurve.EaseInOut(0, vScaleFrom.x, fScaleDuration, vScaleTo.x);
        AnimationCurve scalYCurve = AnimationCurve.EaseInOut(0, vScaleFrom.y, fScaleDuration, vScaleTo.y);
        AnimationCurve scalZCurve = AnimationCurve.EaseInOut(0, vScaleFrom.z, fScaleDuration, vScaleTo.z);

        clip.SetCurve(string.Empty, typeof(Transform), "localPosition.x", moveXCurve);
        clip.SetCurve(string.Empty, typeof(Transform), "localPosition.y", moveYCurve);

        clip.SetCurve(string.Empty, typeof(Transform), "localScale.x", scalXCurve);
        clip.SetCurve(string.Empty, typeof(Transform), "localScale.y", scalYCurve);
        clip.SetCurve(string.Empty, typeof(Transform), "localScale.z", scalZCurve);

        // When playback reaches this time, Unity calls the named method on the game object's
        // components, which is how the phase advances; renaming OnFadeFinish would stop it.
        AnimationEvent fadeFinishEvent = new AnimationEvent();
        fadeFinishEvent.functionName = "OnFadeFinish";
        fadeFinishEvent.time = fScaleDuration;
        clip.AddEvent(fadeFinishEvent);

        // Adds an Animation component on first use, so the window needs none set up in the scene.
        Animation ani = mTrans.GetComponent<Animation>();
        if (ani == null)
        {
            ani = mGameObj.AddComponent<Animation>();
        }
        ani.AddClip(clip, "FadeWindowAnimation");
        mTrans.GetComponent<Animation>().Play("FadeWindowAnimation");
    }

    public virtual void OnFadeFinish()
    {
        if (this.mPhase == DialogPhase.FadeIn)
        {
            mPhase = DialogPhase.Showing;
            // Marks every child panel dirty so that its geometry is rebuilt at the final position
            // and scale.
            UIPanel[] panels = mTrans.GetComponentsInChildren<UIPanel>();
            foreach (UIPanel panel in panels)
            {
                panel.SetDirty();
            }
        }
        else if (this.mPhase == DialogPhase.FadeOut)
        {
            mPhase = DialogPhase.None;
        }
    }

    protected virtual void OnFadeIn() { }
}
