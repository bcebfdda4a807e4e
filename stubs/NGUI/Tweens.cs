// Stand-in of NGUI (the Unity UI library), written from the game's callers: tweens, UIPlayTween, UIPlayAnimation,
// ActiveAnimation, TypewriterEffect. Motion jumps: an enabled tween reaches its end on its next Update and then
// runs onFinished (looping tweens sit at their end value and never finish).
using System;
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

namespace AnimationOrTween
{
    // What starts a UIPlayTween / UIPlayAnimation (the other AnimationOrTween enums are in the game's tree).
    public enum Trigger
    {
        OnClick, OnHover, OnPress, OnHoverTrue, OnHoverFalse, OnPressTrue, OnPressFalse,
        OnActivate, OnActivateTrue, OnActivateFalse, OnDoubleClick, OnSelect, OnSelectTrue, OnSelectFalse,
    }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public bool ignoreTimeScale = true;
    public float delay = 0f;
    public float duration = 1f;
    public bool steeperCurves = false;
    public int tweenGroup = 0;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    [NonSerialized] protected bool mStarted = false;
    [NonSerialized] float mFactor = 0f;
    [NonSerialized] float mAmountPerDelta = 1f;

    // Only the sign matters here: forward (+) or reverse (-).
    public float amountPerDelta { get { return mAmountPerDelta; } }

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    public Direction direction { get { return amountPerDelta < 0f ? Direction.Reverse : Direction.Forward; } }

    protected virtual void Start() { mStarted = true; }

    // Jumps to the end of the current direction and finishes.
    protected virtual void Update()
    {
        mStarted = true;
        // The stub never reads delay, duration or ignoreTimeScale and sets the factor straight to
        // its end. In NGUI, Update waits out the delay and then advances the factor by elapsed
        // time divided by duration. NGUI also wraps the factor for Loop and reverses it for
        // PingPong; here looping tweens stay parked at their end.
        bool forward = amountPerDelta >= 0f;
        mFactor = forward ? 1f : 0f;
        if (style != Style.Once)
        {
            Sample(mFactor, false);
            return;
        }
        Sample(mFactor, true);
        enabled = false;
        UITweener prev = current;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
        }
        finally { current = prev; }
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    public void RemoveOnFinished(EventDelegate del) { EventDelegate.Remove(onFinished, del); }

    protected virtual void OnDisable() { }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        // The easing here is quadratic, so EaseIn, EaseOut and EaseInOut give curves other than
        // NGUI's sine-based ones. BounceIn and BounceOut fall through as Linear, and steeperCurves
        // is never applied. For example, with factor 0.5 this EaseIn gives 0.25, whereas NGUI's
        // EaseIn gives about 0.29.
        if (method == Method.EaseIn) val = val * val;
        else if (method == Method.EaseOut) val = 1f - (1f - val) * (1f - val);
        else if (method == Method.EaseInOut) val = val < 0.5f ? 2f * val * val : 1f - 2f * (1f - val) * (1f - val);
        if (animationCurve != null && animationCurve.length > 0) val = animationCurve.Evaluate(val);
        OnUpdate(val, isFinished);
    }

    [Obsolete("Use PlayForward() instead")]
    public void Play() { Play(true); }
    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        enabled = true;
    }

    // Forward again, without starting.
    internal void ResetDirection() { mAmountPerDelta = Mathf.Abs(mAmountPerDelta); }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void Toggle()
    {
        if (mFactor > 0f) mAmountPerDelta = -amountPerDelta;
        else mAmountPerDelta = Mathf.Abs(amountPerDelta);
        enabled = true;
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    // Puts a tween of type T on the object (reusing one there) and starts it forward from its start.
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp != null && comp.tweenGroup != 0)
        {
            comp = null;
            foreach (T t in go.GetComponents<T>()) if (t != null && t.tweenGroup == 0) { comp = t; break; }
        }
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = 1f;
        comp.style = Style.Once;
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.enabled = true;
        return comp;
    }

    public virtual void SetStartToCurrentValue() { }
    public virtual void SetEndToCurrentValue() { }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace = false;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.worldSpace = worldSpace;
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public bool updateTable = false;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
        if (updateTable)
        {
            UITable table = NGUITools.FindInParents<UITable>(gameObject);
            if (table != null) table.repositionNow = true;
        }
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Quaternion.Euler(new Vector3(
            Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
    }

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        TweenRotation comp = Begin<TweenRotation>(go, duration);
        comp.from = comp.value.eulerAngles;
        comp.to = rot.eulerAngles;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value.eulerAngles; }
    public override void SetEndToCurrentValue() { to = value.eulerAngles; }
}

// Fades a widget or panel (the UIRect on the object, or the first one below it).
public class TweenAlpha : UITweener
{
    [Range(0f, 1f)] public float from = 1f;
    [Range(0f, 1f)] public float to = 1f;

    [NonSerialized] UIRect mRect;

    UIRect rect
    {
        get
        {
            if (mRect == null) mRect = GetComponent<UIRect>();
            if (mRect == null) mRect = GetComponentInChildren<UIRect>();
            return mRect;
        }
    }

    public float value
    {
        get { return rect != null ? rect.alpha : 1f; }
        set { if (rect != null) rect.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    [NonSerialized] UIWidget mWidget;

    public Color value
    {
        get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget != null ? mWidget.color : Color.white; }
        set { if (mWidget == null) mWidget = GetComponent<UIWidget>(); if (mWidget != null) mWidget.color = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = Begin<TweenColor>(go, duration);
        comp.from = comp.value;
        comp.to = color;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;
    public bool updateTable = false;

    public int value
    {
        get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.width : 0; }
        set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.width = value; }
    }

    /// <summary>
    /// updateTable is never read in this stub. NGUI's TweenWidth sets repositionNow on the UITable
    /// above it when updateTable is true. Here no table is told to reposition when the width
    /// changes.
    /// </summary>
    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }

    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
        comp.from = widget.width;
        comp.to = width;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class TweenHeight : UITweener
{
    public int from = 100;
    public int to = 100;
    public bool updateTable = false;

    public int value
    {
        get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.height : 0; }
        set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.height = value; }
    }

    /// <summary>
    /// updateTable is never read in this stub. NGUI's TweenHeight sets repositionNow on the UITable
    /// above it when updateTable is true. Here no table is told to reposition when the height
    /// changes.
    /// </summary>
    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }

    public static TweenHeight Begin(UIWidget widget, float duration, int height)
    {
        TweenHeight comp = Begin<TweenHeight>(widget.gameObject, duration);
        comp.from = widget.height;
        comp.to = height;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

// Plays the tweens of a target (of one tween group) on a trigger, and runs onFinished when all are done.
public class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay = false;
    public bool resetIfDisabled = false;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public bool includeChildren = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    [NonSerialized] int mActive = 0;
    [NonSerialized] Direction mLastDirection = Direction.Forward;

    List<UITweener> Tweens()
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        var result = new List<UITweener>();
        UITweener[] all = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        foreach (var tw in all) if (tw != null && tw.tweenGroup == tweenGroup) result.Add(tw);
        return result;
    }

    // OnActivate triggers follow the toggle on the same object.
    void Start()
    {
        if (trigger == Trigger.OnActivate || trigger == Trigger.OnActivateTrue || trigger == Trigger.OnActivateFalse)
        {
            UIToggle toggle = GetComponent<UIToggle>();
            if (toggle != null) EventDelegate.Add(toggle.onChange, OnToggle);
        }
    }

    void OnClick() { if (enabled && trigger == Trigger.OnClick) Play(true); }
    void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Play(true); }

    void OnHover(bool isOver)
    {
        if (!enabled) return;
        if (trigger == Trigger.OnHover || (trigger == Trigger.OnHoverTrue && isOver) || (trigger == Trigger.OnHoverFalse && !isOver))
            Play(isOver);
    }

    void OnPress(bool isPressed)
    {
        if (!enabled) return;
        if (trigger == Trigger.OnPress || (trigger == Trigger.OnPressTrue && isPressed) || (trigger == Trigger.OnPressFalse && !isPressed))
            Play(isPressed);
    }

    void OnSelect(bool isSelected)
    {
        if (!enabled) return;
        if (trigger == Trigger.OnSelect || (trigger == Trigger.OnSelectTrue && isSelected) || (trigger == Trigger.OnSelectFalse && !isSelected))
            Play(isSelected);
    }

    void OnToggle()
    {
        if (!enabled || UIToggle.current == null) return;
        bool on = UIToggle.current.value;
        if (trigger == Trigger.OnActivate || (trigger == Trigger.OnActivateTrue && on) || (trigger == Trigger.OnActivateFalse && !on))
            Play(on);
    }

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeInHierarchy)
        {
            if (ifDisabledOnPlay != EnableCondition.EnableThenPlay) return;
            NGUITools.SetActive(go, true);
        }
        List<UITweener> tweens = Tweens();
        Direction dir = forward ? playDirection : (Direction)(-(int)playDirection);
        mLastDirection = dir;
        mActive = 0;
        foreach (UITweener tw in tweens)
        {
            if (resetOnPlay || (resetIfDisabled && !tw.enabled)) tw.ResetToBeginning();
            ++mActive;
            EventDelegate.Add(tw.onFinished, OnTweenFinished, true);
            if (dir == Direction.Toggle) tw.Toggle();
            else tw.Play(dir == Direction.Forward);
        }
        if (mActive == 0) Finish();
    }

    void OnTweenFinished()
    {
        if (--mActive <= 0) Finish();
    }

    void Finish()
    {
        mActive = 0;
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if ((disableWhenFinished == DisableCondition.DisableAfterForward && mLastDirection == Direction.Forward) ||
            (disableWhenFinished == DisableCondition.DisableAfterReverse && mLastDirection == Direction.Reverse))
            NGUITools.SetActive(go, false);
        UIPlayTween prev = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = prev; }
    }

    // The project's own addition: puts every tween back at its start, stopped, so that the next
    // Play starts over.
    public void Reset()
    {
        mActive = 0;
        foreach (UITweener tw in Tweens())
        {
            EventDelegate.Remove(tw.onFinished, OnTweenFinished);
            tw.enabled = false;
            tw.ResetDirection();
            tw.ResetToBeginning();
        }
    }
}

// Watches one played animation and runs onFinished when it is done: when its clip has run to its
// length (the engine stand-in plays clips over time), at once on the next Update when there is no clip.
// Played in reverse, the animation jumps back to its start.
public class ActiveAnimation : MonoBehaviour
{
    public static ActiveAnimation current;

    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    [NonSerialized] Animation mAnim;
    [NonSerialized] Direction mLastDirection = Direction.Forward;
    [NonSerialized] DisableCondition mDisableDirection = DisableCondition.DoNotDisable;
    [NonSerialized] bool mPlaying = false;

    public bool isPlaying { get { return mPlaying; } }

    bool ClipRunning()
    {
        if (mAnim == null || mLastDirection == Direction.Reverse) return false;
        foreach (AnimationState st in mAnim)
            if (st != null && st.enabled && st.length > 0f && st.time < st.length) return true;
        return false;
    }

    void Update()
    {
        if (!mPlaying) { enabled = false; return; }
        if (ClipRunning()) return;
        mPlaying = false;
        enabled = false;
        ActiveAnimation prev = current;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
        }
        finally { current = prev; }
        if (mDisableDirection != DisableCondition.DoNotDisable && (int)mLastDirection == (int)mDisableDirection)
            NGUITools.SetActive(gameObject, false);
    }

    /// <summary>
    /// In this stub, Finish only stops watching, so the next Update disables the component without
    /// running onFinished and without moving the clip. NGUI's Finish moves every state of the
    /// animation to its end for the last direction, or to its start in reverse, and samples it.
    /// </summary>
    public void Finish() { mPlaying = false; }
    /// <summary>
    /// The body is empty in this stub, so no clip time is touched. NGUI's Reset rewinds every state
    /// to its start for a forward play, or to its end for a reverse play.
    /// </summary>
    public void Reset() { }

    public static ActiveAnimation Play(Animation anim, Direction playDirection) { return Play(anim, null, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable); }
    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection) { return Play(anim, clipName, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable); }

    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection, EnableCondition enableBeforePlay, DisableCondition disableCondition)
    {
        if (anim == null) return null;
        return Play(anim.gameObject, anim, clipName, playDirection, enableBeforePlay, disableCondition);
    }

    // Also used with no Animation at all (a placeholder without clips): it then only finishes.
    internal static ActiveAnimation Play(GameObject go, Animation anim, string clipName, Direction playDirection, EnableCondition enableBeforePlay, DisableCondition disableCondition)
    {
        if (!go.activeInHierarchy)
        {
            if (enableBeforePlay != EnableCondition.EnableThenPlay) return null;
            NGUITools.SetActive(go, true);
        }
        if (anim != null)
        {
            if (playDirection == Direction.Reverse)
            {
                AnimationState st = string.IsNullOrEmpty(clipName) ? null : anim[clipName];
                AnimationClip clip = st != null ? st.clip : anim.clip;
                anim.Stop();
                if (clip != null) clip.SampleAnimation(anim.gameObject, 0f);
            }
            else if (string.IsNullOrEmpty(clipName)) anim.Play();
            else anim.Play(clipName);
        }
        ActiveAnimation aa = go.GetComponent<ActiveAnimation>();
        if (aa == null) aa = go.AddComponent<ActiveAnimation>();
        aa.mAnim = anim;
        aa.mLastDirection = playDirection;
        aa.mDisableDirection = disableCondition;
        aa.mPlaying = true;
        aa.onFinished.Clear();
        aa.eventReceiver = null;
        aa.callWhenFinished = null;
        aa.enabled = true;
        return aa;
    }
}

// Plays an animation (legacy Animation component) on a trigger; onFinished runs when it is done.
public class UIPlayAnimation : MonoBehaviour
{
    public static UIPlayAnimation current;

    public Animation target;
    public string clipName;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay = false;
    public bool clearSelection = false;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    [NonSerialized] Direction mLastDirection = Direction.Forward;

    void OnClick() { if (enabled && trigger == Trigger.OnClick) Play(true, false); }
    void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Play(true, false); }

    void OnHover(bool isOver)
    {
        if (!enabled) return;
        if (trigger == Trigger.OnHover || (trigger == Trigger.OnHoverTrue && isOver) || (trigger == Trigger.OnHoverFalse && !isOver))
            Play(isOver, false);
    }

    void OnPress(bool isPressed)
    {
        if (!enabled) return;
        if (trigger == Trigger.OnPress || (trigger == Trigger.OnPressTrue && isPressed) || (trigger == Trigger.OnPressFalse && !isPressed))
            Play(isPressed, false);
    }

    void OnSelect(bool isSelected)
    {
        if (!enabled) return;
        if (trigger == Trigger.OnSelect || (trigger == Trigger.OnSelectTrue && isSelected) || (trigger == Trigger.OnSelectFalse && !isSelected))
            Play(isSelected, false);
    }

    public void Play(bool forward) { Play(forward, true); }

    // onlyIfDifferent: skip when the last play went the same way.
    public void Play(bool forward, bool onlyIfDifferent)
    {
        Direction dir = forward ? playDirection : (Direction)(-(int)playDirection);
        if (onlyIfDifferent && dir == mLastDirection) return;
        mLastDirection = dir;
        if (clearSelection && UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
        Animation anim = target != null ? target : GetComponentInChildren<Animation>();
        GameObject go = anim != null ? anim.gameObject : gameObject;
        if (anim != null && resetOnPlay) { if (string.IsNullOrEmpty(clipName)) anim.Rewind(); else anim.Rewind(clipName); }
        ActiveAnimation aa = ActiveAnimation.Play(go, anim, clipName, dir, ifDisabledOnPlay, disableWhenFinished);
        if (aa == null) return;
        EventDelegate.Add(aa.onFinished, OnFinished, true);
    }

    void OnFinished()
    {
        UIPlayAnimation prev = current;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
        }
        finally { current = prev; }
    }
}

// Types a label's text out letter by letter. Typing jumps: the full text is there at once and
// onFinished runs on the next Update after the effect starts (or is reset).
[RequireComponent(typeof(UILabel))]
public class TypewriterEffect : MonoBehaviour
{
    public static TypewriterEffect current;

    public int charsPerSecond = 20;
    public float fadeInTime = 0f;
    public float delayOnPeriod = 0f;
    public float delayOnNewLine = 0f;
    public UIScrollView scrollView;
    public bool keepFullDimensions = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    [NonSerialized] bool mActive = false;

    public bool isActive { get { return mActive; } }

    void OnEnable() { mActive = true; }

    public void ResetToBeginning() { mActive = true; enabled = true; }

    public void Finish()
    {
        if (!mActive) return;
        mActive = false;
        TypewriterEffect prev = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = prev; }
    }

    void Update() { if (mActive) Finish(); }
}
