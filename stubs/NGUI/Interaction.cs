// Stand-in of NGUI (the Unity UI library), written from the game's callers: the event camera, listeners, buttons,
// toggles, inputs, sliders, pop-up lists. There is no screen: a click or typed text arrives through the
// stand-in-only helpers UICamera.SimulateClick / SimulateType / SimulateDrag, and reaches the objects exactly as
// UICamera would send it (SendMessage of OnPress, OnSelect, OnClick, ...).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ClickNotification { None, Always, BasedOnDelta }
    public enum EventType { World_3D, UI_3D, World_2D, UI_2D }

    public delegate void OnScreenResize();
    public delegate void OnCustomInput();

    // State of one touch (or the mouse) while its events are sent.
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public float pressTime = 0f;
        public float clickTime = 0f;
        public ClickNotification clickNotification = ClickNotification.Always;
        public bool touchBegan = true;
        public bool pressStarted = false;
        public bool dragStarted = false;
    }

    public static List<UICamera> list = new List<UICamera>();
    public static OnScreenResize onScreenResize;
    public static OnCustomInput onCustomInput;

    public static Vector2 lastTouchPosition = Vector2.zero;
    public static RaycastHit lastHit;
    public static UICamera current = null;
    public static Camera currentCamera = null;
    public static int currentTouchID = -1;
    public static MouseOrTouch currentTouch = null;
    public static bool inputHasFocus = false;
    public static GameObject fallThrough;
    public static GameObject genericEventHandler;
    public static bool isDragging = false;
    public static GameObject hoveredObject;

    static GameObject mSelected;
    static int mLastWidth = -1, mLastHeight = -1;

    public EventType eventType = EventType.UI_3D;
    public LayerMask eventReceiverMask = -1;
    public bool useMouse = true;
    public bool useTouch = true;
    public bool useKeyboard = true;

    Camera mCam;

    public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

    // The camera of the first event camera (the UI camera); Camera.main when there is no UICamera.
    public static Camera mainCamera
    {
        get
        {
            UICamera ui = eventHandler;
            return ui != null ? ui.cachedCamera : Camera.main;
        }
    }

    public static UICamera eventHandler
    {
        get
        {
            foreach (var c in list) if (c != null && c.enabled && c.gameObject.activeInHierarchy) return c;
            return null;
        }
    }

    // Selecting an object sends OnSelect(false) to the old one and OnSelect(true) to the new one.
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            // inputHasFocus is never updated here. NGUI's selection change sets it to whether the
            // newly selected object carries a UIInput, so code that reads it sees a different
            // value in this stub.
            mSelected = value;
            if (old != null) Notify(old, "OnSelect", false);
            if (value != null) Notify(value, "OnSelect", true);
        }
    }

    public static bool IsHighlighted(GameObject go) { return go != null && hoveredObject == go; }

    public static UICamera FindCameraForLayer(int layer)
    {
        foreach (var c in list)
        {
            if (c == null) continue;
            Camera cam = c.cachedCamera;
            if (cam != null && (cam.cullingMask & (1 << layer)) != 0) return c;
        }
        return null;
    }

    // Sends the event to the object as NGUI does: SendMessage, no receiver required.
    public static void Notify(GameObject go, string funcName, object obj)
    {
        // Only a null object is skipped. An inactive one still gets the message, for example the
        // OnHover(false) or OnSelect(false) sent to an object that was hidden meanwhile. NGUI's
        // Notify sends nothing to an object that is not active in the hierarchy.
        if (go == null) return;
        if (obj == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
        else go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        if (genericEventHandler != null && genericEventHandler != go)
        {
            if (obj == null) genericEventHandler.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
            else genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected virtual void Awake() { mCam = GetComponent<Camera>(); }
    /// <summary>
    /// Cameras stay in the order they were enabled. NGUI sorts its camera list by camera depth, so
    /// eventHandler, mainCamera and the camera that runs Update can be a different one here when
    /// several UI cameras exist.
    /// </summary>
    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    // Tells the listeners when the screen changes size.
    protected virtual void Update()
    {
        // This Update only watches the screen size. NGUI's UICamera.Update also reads mouse, touch
        // and keyboard input and sends the resulting events, which here arrive only through the
        // Simulate methods.
        if (list.Count == 0 || list[0] != this) return;
        if (currentCamera == null) currentCamera = cachedCamera;
        if (mLastWidth != Screen.width || mLastHeight != Screen.height)
        {
            bool first = mLastWidth < 0;
            mLastWidth = Screen.width;
            mLastHeight = Screen.height;
            if (!first && onScreenResize != null) onScreenResize();
        }
    }

    // ---------------- stand-in only: input from the text host and tests ----------------

    // Whether a touch could land on the object: it is active, and a disabled collider or a
    // disabled button (whose collider NGUI switches off) does not take touches.
    public static bool CanReceiveTouch(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null && !btn.isEnabled) return false;
        return true;
    }

    static MouseOrTouch BeginTouch(GameObject go)
    {
        var touch = new MouseOrTouch();
        Camera cam = mainCamera;
        current = eventHandler;
        currentCamera = cam;
        Vector2 pos = lastTouchPosition;
        try { if (cam != null) { Vector3 sp = cam.WorldToScreenPoint(go.transform.position); pos = new Vector2(sp.x, sp.y); } }
        catch (Exception) { }
        touch.pos = touch.lastPos = pos;
        touch.current = touch.last = go;
        touch.pressedCam = cam;
        touch.pressTime = touch.clickTime = Time.realtimeSinceStartup;
        lastTouchPosition = pos;
        RaycastHit hit = new RaycastHit();
        hit.point = go.transform.position;
        lastHit = hit;
        currentTouchID = -1;
        currentTouch = touch;
        return touch;
    }

    static void EndTouch()
    {
        currentTouch = null;
        currentTouchID = -1;
        current = null;
    }

    // A tap on the object as UICamera sends it: OnHover(true), OnPress(true), selection (OnSelect),
    // OnPress(false), then OnClick unless a handler switched the click off. Returns false (and sends
    // nothing) when the object cannot take a touch (inactive, disabled collider or button).
    public static bool SimulateClick(GameObject go)
    {
        if (!CanReceiveTouch(go)) return false;
        MouseOrTouch touch = BeginTouch(go);
        try
        {
            if (hoveredObject != go)
            {
                if (hoveredObject != null) Notify(hoveredObject, "OnHover", false);
                hoveredObject = go;
                Notify(go, "OnHover", true);
            }
            touch.pressed = go;
            touch.pressStarted = true;
            Notify(go, "OnPress", true);
            selectedObject = go;
            Notify(go, "OnPress", false);
            if (touch.clickNotification != ClickNotification.None && touch.pressed == go)
                Notify(go, "OnClick", null);
            touch.pressed = null;
        }
        finally { EndTouch(); }
        return true;
    }

    // A press, a drag by delta (UI units, in one step) and a release, as UICamera sends them:
    // OnPress(true), OnDragStart, OnDrag(delta), OnDragEnd, OnPress(false). No click follows.
    public static bool SimulateDrag(GameObject go, Vector2 delta)
    {
        if (!CanReceiveTouch(go)) return false;
        MouseOrTouch touch = BeginTouch(go);
        try
        {
            touch.pressed = go;
            Notify(go, "OnPress", true);
            selectedObject = go;
            touch.dragged = go;
            touch.dragStarted = true;
            isDragging = true;
            Notify(go, "OnDragStart", null);
            touch.delta = delta;
            touch.totalDelta = delta;
            touch.pos = touch.lastPos + delta;
            lastTouchPosition = touch.pos;
            Notify(go, "OnDrag", delta);
            Notify(go, "OnDragEnd", null);
            isDragging = false;
            Notify(go, "OnPress", false);
        }
        finally { isDragging = false; EndTouch(); }
        return true;
    }

    // Typing into a text field: the UIInput on the object (or above or below it) gets the text as
    // its new value (OnSelect, onChange), then Enter (onSubmit) when submit is true. A UIPopupList
    // takes the text as its chosen item. Returns false when there is no such field.
    public static bool SimulateType(GameObject go, string text, bool submit = true)
    {
        if (go == null || !go.activeInHierarchy) return false;
        UIInput input = go.GetComponent<UIInput>();
        if (input == null) input = NGUITools.FindInParents<UIInput>(go);
        if (input == null) input = go.GetComponentInChildren<UIInput>();
        if (input != null)
        {
            selectedObject = input.gameObject;
            input.value = text;
            if (submit) input.Submit();
            return true;
        }
        UIPopupList popup = go.GetComponent<UIPopupList>();
        if (popup == null) popup = NGUITools.FindInParents<UIPopupList>(go);
        if (popup == null) popup = go.GetComponentInChildren<UIPopupList>();
        if (popup != null)
        {
            popup.value = text;
            return true;
        }
        return false;
    }

    // Sends the screen-resize notice now (the host may call this after changing the screen size).
    public static void SimulateScreenResize()
    {
        mLastWidth = Screen.width;
        mLastHeight = Screen.height;
        if (onScreenResize != null) onScreenResize();
    }
}

// Turns the events that reach an object into C# delegates: UIEventListener.Get(go).onClick = ...
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    public object parameter;

    public VoidDelegate onSubmit;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public FloatDelegate onScroll;
    public VoidDelegate onDragStart;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;
    public VoidDelegate onDragEnd;
    public ObjectDelegate onDrop;
    public KeyCodeDelegate onKey;
    public BoolDelegate onTooltip;

    void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
    void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
    void OnScroll(float delta) { if (onScroll != null) onScroll(gameObject, delta); }
    void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    void OnDragOver() { if (onDragOver != null) onDragOver(gameObject); }
    void OnDragOut() { if (onDragOut != null) onDragOut(gameObject); }
    void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }
    void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
    void OnKey(KeyCode key) { if (onKey != null) onKey(gameObject, key); }
    void OnTooltip(bool show) { if (onTooltip != null) onTooltip(gameObject, show); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

// Tints a target widget by state: normal, hovered, pressed, disabled (the change is immediate).
public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    [NonSerialized] protected Color mDefaultColor;
    [NonSerialized] protected bool mInitDone = false;
    [NonSerialized] protected State mState = State.Normal;
    [NonSerialized] UIWidget mWidget;

    public State state { get { return mState; } set { SetState(value, false); } }

    public Color defaultColor
    {
        get { if (!mInitDone) OnInit(); return mDefaultColor; }
        set
        {
            if (!mInitDone) OnInit();
            mDefaultColor = value;
            if (mState == State.Normal) ApplyColor(value);
        }
    }

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    protected virtual void Awake() { if (!mInitDone) OnInit(); }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        mWidget = tweenTarget.GetComponent<UIWidget>();
        // Only a UIWidget's colour is read. NGUI also takes the colour of a Renderer's material or
        // of a Light on the target, where this stub falls back to white and then never applies a
        // colour, because mWidget stays null.
        mDefaultColor = mWidget != null ? mWidget.color : Color.white;
    }

    void ApplyColor(Color c)
    {
        if (!mInitDone) OnInit();
        if (mWidget != null) mWidget.color = c;
    }

    /// <summary>
    /// instant makes no difference here. NGUI starts a TweenColor on the target that fades to the
    /// new colour over duration seconds, and jumps straight to it only when instant is true.
    /// </summary>
    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone) OnInit();
        mState = state;
        switch (state)
        {
            case State.Hover: ApplyColor(hover); break;
            case State.Pressed: ApplyColor(pressed); break;
            case State.Disabled: ApplyColor(disabledColor); break;
            default: ApplyColor(mDefaultColor); break;
        }
    }

    public void ResetDefaultColor() { defaultColor = mDefaultColor; }

    protected virtual void OnHover(bool isOver)
    {
        if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false);
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (!isEnabled) return;
        if (isPressed) SetState(State.Pressed, false);
        else SetState(UICamera.hoveredObject == gameObject ? State.Hover : State.Normal, false);
    }
}

// A clickable button: OnClick runs the onClick delegates (with UIButton.current set).
public class UIButton : UIButtonColor
{
    public static UIButton current;

    public bool dragHighlight = false;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public bool pixelSnap = false;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    [NonSerialized] UISprite mSprite;
    [NonSerialized] string mNormalSprite;

    // The collider takes the enabled state when there is one (a disabled button takes no touches);
    // otherwise the component itself.
    public override bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            // A button without a collider counts as enabled here. NGUI's UIButton, which also
            // checks a Collider2D, reports false when no enabled collider is present. Because of
            // this, CanReceiveTouch lets such a button be tapped in this stub.
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            Collider col = GetComponent<Collider>();
            if (col != null) { col.enabled = value; if (value) enabled = true; }
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public string normalSprite
    {
        get { if (!mInitDone) OnInit(); return mNormalSprite; }
        set
        {
            if (!mInitDone) OnInit();
            mNormalSprite = value;
            if (mSprite != null && mState == State.Normal) mSprite.spriteName = value;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        mSprite = tweenTarget != null ? tweenTarget.GetComponent<UISprite>() : null;
        if (mSprite != null) mNormalSprite = mSprite.spriteName;
    }

    protected virtual void OnEnable()
    {
        if (mInitDone) SetState(isEnabled ? State.Normal : State.Disabled, true);
    }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        if (mSprite == null) return;
        string name = mNormalSprite;
        if (state == State.Hover && !string.IsNullOrEmpty(hoverSprite)) name = hoverSprite;
        else if (state == State.Pressed && !string.IsNullOrEmpty(pressedSprite)) name = pressedSprite;
        else if (state == State.Disabled && !string.IsNullOrEmpty(disabledSprite)) name = disabledSprite;
        if (!string.IsNullOrEmpty(name)) mSprite.spriteName = name;
    }

    protected virtual void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            try { EventDelegate.Execute(onClick); }
            finally { current = null; }
        }
    }
}

// An on/off switch; toggles sharing a non-zero group behave as radio buttons.
public class UIToggle : UIWidgetContainer
{
    public static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group = 0;
    public UIWidget activeSprite;
    public Animation activeAnimation;
    public bool startsActive = false;
    public bool instantTween = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [NonSerialized] bool mIsActive = false;
    [NonSerialized] bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        // Once the toggle has started, every value goes to Set, so code can switch off the active
        // option of a radio group. NGUI's setter ignores false for a grouped toggle unless
        // optionCanBeNone is set. Only OnClick guards that case here.
        set
        {
            if (!mStarted) startsActive = value;
            else Set(value);
        }
    }

    public bool isChecked { get { return value; } set { this.value = value; } }

    public static UIToggle GetActiveToggle(int group)
    {
        foreach (var t in list) if (t != null && t.group == group && t.mIsActive) return t;
        return null;
    }

    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    // The starting state is applied without calling onChange.
    protected virtual void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mIsActive = startsActive;
        ShowState();
    }

    void ShowState()
    {
        // The alpha changes at once. NGUI fades activeSprite with a short alpha tween unless
        // instantTween is set or the toggle is inactive.
        if (activeSprite != null) activeSprite.alpha = mIsActive ? 1f : 0f;
    }

    // A radio option that is on stays on when clicked again (unless optionCanBeNone).
    protected virtual void OnClick()
    {
        if (!enabled) return;
        if (group != 0 && value && !optionCanBeNone) return;
        value = !value;
    }

    public void Set(bool state)
    {
        if (!mStarted) { startsActive = state; return; }
        if (mIsActive == state) return;
        if (group != 0 && state)
        {
            foreach (var t in list.ToArray())
                if (t != null && t != this && t.group == group && t.mIsActive) t.Set(false);
        }
        mIsActive = state;
        ShowState();
        if (activeAnimation != null)
            ActiveAnimation.Play(activeAnimation, null, state ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse,
                AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
        UIToggle prev = current;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = prev; }
    }
}

// A text field. The value shows in its label (the default text when empty).
public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, AutoCorrect, Password }
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name }

    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public Validation validation = Validation.None;
    public int characterLimit = 0;
    public string savedAs;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected string mValue = "";
    [SerializeField] protected string mDefaultText;  // null until taken from the label
    [NonSerialized] protected bool mDoInit = true;

    public string defaultText
    {
        get { if (mDoInit) Init(); return mDefaultText ?? ""; }
        set { if (mDoInit) Init(); mDefaultText = value; UpdateLabel(); }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set { if (!value) { if (isSelected) UICamera.selectedObject = null; } else UICamera.selectedObject = gameObject; }
    }

    public string value
    {
        get { if (mDoInit) Init(); return mValue; }
        set
        {
            if (mDoInit) Init();
            if (value == null) value = "";
            value = Validate(value);
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue == value) return;
            mValue = value;
            SaveToPlayerPrefs(value);
            UpdateLabel();
            ExecuteOnChange();
        }
    }

    protected virtual void Start()
    {
        if (mDoInit) Init();
        if (!string.IsNullOrEmpty(savedAs) && PlayerPrefs.HasKey(savedAs)) value = PlayerPrefs.GetString(savedAs);
    }

    // The label's text at the start is the default text (shown while the value is empty).
    protected void Init()
    {
        if (!mDoInit || label == null) return;
        mDoInit = false;
        if (mDefaultText == null) mDefaultText = label.text;
        UpdateLabel();
    }

    string Validate(string text)
    {
        if (validation == Validation.None) return text;
        var sb = new System.Text.StringBuilder();
        foreach (char ch in text)
        {
            bool ok;
            switch (validation)
            {
                case Validation.Integer: ok = char.IsDigit(ch) || (ch == '-' && sb.Length == 0); break;
                case Validation.Float: ok = char.IsDigit(ch) || (ch == '-' && sb.Length == 0) || (ch == '.' && sb.ToString().IndexOf('.') < 0); break;
                case Validation.Alphanumeric: ok = char.IsLetterOrDigit(ch); break;
                case Validation.Username: ok = char.IsLetterOrDigit(ch) || ch == '_' || ch == '-'; break;
                // Name keeps letters, spaces and apostrophes exactly as typed. NGUI's Name check
                // also capitalises the first letter of each word, lowers the others and drops
                // repeated spaces or apostrophes, so "jOHN  smith" stays "jOHN  smith" here.
                default: ok = char.IsLetter(ch) || ch == ' ' || ch == '\''; break;
            }
            if (ok) sb.Append(validation == Validation.Username ? char.ToLowerInvariant(ch) : ch);
        }
        return sb.ToString();
    }

    protected void UpdateLabel()
    {
        if (label == null) return;
        if (string.IsNullOrEmpty(mValue)) label.text = mDefaultText ?? label.text;
        else label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
    }

    void SaveToPlayerPrefs(string val)
    {
        if (string.IsNullOrEmpty(savedAs)) return;
        if (string.IsNullOrEmpty(val)) PlayerPrefs.DeleteKey(savedAs);
        else PlayerPrefs.SetString(savedAs, val);
    }

    protected void ExecuteOnChange()
    {
        if (EventDelegate.IsValid(onChange))
        {
            UIInput prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }

    // Enter: runs onSubmit (with UIInput.current set).
    public void Submit()
    {
        if (EventDelegate.IsValid(onSubmit))
        {
            UIInput prev = current;
            current = this;
            try { EventDelegate.Execute(onSubmit); }
            finally { current = prev; }
        }
        SaveToPlayerPrefs(mValue);
    }

    public void RemoveFocus() { isSelected = false; }
    public void SaveValue() { SaveToPlayerPrefs(mValue); }
    public void LoadValue() { if (!string.IsNullOrEmpty(savedAs) && PlayerPrefs.HasKey(savedAs)) value = PlayerPrefs.GetString(savedAs); }

    protected virtual void OnSelect(bool isSelected)
    {
        if (isSelected) selection = this;
        else if (selection == this) selection = null;
    }
}

// A 0..1 value shown by a foreground widget.
public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
    public delegate void OnDragFinished();

    public static UIProgressBar current;

    public Transform thumb;
    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public FillDirection fillDirection = FillDirection.LeftToRight;
    public int numberOfSteps = 0;
    public OnDragFinished onDragFinished;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;

    [NonSerialized] int mFullSize = -1;

    public float value
    {
        get
        {
            if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            float before = this.value;
            mValue = v;
            ForceUpdate();
            if (before != this.value && EventDelegate.IsValid(onChange))
            {
                UIProgressBar prev = current;
                current = this;
                try { EventDelegate.Execute(onChange); }
                finally { current = prev; }
            }
        }
    }

    public float alpha
    {
        get { return foregroundWidget != null ? foregroundWidget.alpha : (backgroundWidget != null ? backgroundWidget.alpha : 1f); }
        set
        {
            if (foregroundWidget != null) foregroundWidget.alpha = value;
            if (backgroundWidget != null) backgroundWidget.alpha = value;
        }
    }

    protected virtual void Start() { ForceUpdate(); }

    // A filled sprite shows the value as its fill amount; another widget takes a share of its size.
    public virtual void ForceUpdate()
    {
        if (foregroundWidget == null) return;
        float v = value;
        UIBasicSprite sp = foregroundWidget as UIBasicSprite;
        if (sp != null && sp.type == UIBasicSprite.Type.Filled) { sp.fillAmount = v; return; }
        bool horizontal = fillDirection == FillDirection.LeftToRight || fillDirection == FillDirection.RightToLeft;
        if (mFullSize < 0) mFullSize = horizontal ? foregroundWidget.width : foregroundWidget.height;
        // A widget that is not a filled sprite is resized to a share of its first-seen width or
        // height, for example 200 wide at 0.25 becomes 50, and it is hidden near zero. NGUI's
        // progress bar keeps the size and crops the widget's drawRegion instead. It also moves the
        // thumb, which is never moved here, and honours the fill direction, which only picks width
        // or height here.
        int size = Mathf.RoundToInt(mFullSize * v);
        if (horizontal) foregroundWidget.width = size; else foregroundWidget.height = size;
        foregroundWidget.enabled = v > 0.001f;
    }
}

public class UISlider : UIProgressBar
{
    [Obsolete("Use 'value' instead")]
    public float sliderValue { get { return value; } set { this.value = value; } }
}

// A pop-up choice of strings. The chosen item is 'value'; choosing one runs onChange.
public class UIPopupList : UIWidgetContainer
{
    public static UIPopupList current;

    public UIAtlas atlas;
    public Font trueTypeFont;
    public int fontSize = 16;
    public UILabel textLabel;
    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public bool isLocalized = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mSelectedItem;

    public object data
    {
        get
        {
            int i = items.IndexOf(mSelectedItem);
            return i >= 0 && i < itemData.Count ? itemData[i] : null;
        }
    }

    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            if (textLabel != null) textLabel.text = value;
            if (mSelectedItem != null && EventDelegate.IsValid(onChange))
            {
                UIPopupList prev = current;
                current = this;
                try { EventDelegate.Execute(onChange); }
                finally { current = prev; }
            }
        }
    }

    /// <summary>
    /// The list never opens: there is no OnClick here, so a tap shows no items and Close does
    /// nothing. NGUI's pop-up list opens its items on click and reports isOpen while they are
    /// shown. Here a choice is made only by setting value, as SimulateType does.
    /// </summary>
    public bool isOpen { get { return false; } }

    public void AddItem(string text) { items.Add(text); itemData.Add(null); }
    public void AddItem(string text, object data) { items.Add(text); itemData.Add(data); }
    public void Clear() { items.Clear(); itemData.Clear(); }
    public void Close() { }

    protected virtual void Start()
    {
        if (string.IsNullOrEmpty(mSelectedItem) && items.Count > 0) value = items[0];
        else if (textLabel != null && mSelectedItem != null) textLabel.text = mSelectedItem;
    }
}

// Plays a click sound on a trigger. There is no audio output: it keeps its settings only.
public class UIPlaySound : MonoBehaviour
{
    public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, Custom, OnEnable, OnDisable }

    public AudioClip audioClip;
    public Trigger trigger = Trigger.OnClick;
    [Range(0f, 1f)] public float volume = 1f;
    [Range(0f, 2f)] public float pitch = 1f;

    public void Play() { NGUITools.PlaySound(audioClip, volume, pitch); }

    /// <summary>
    /// Only the OnClick trigger is acted on. NGUI's UIPlaySound also plays on hover, mouse out,
    /// press, release, enable and disable when its trigger names them.
    /// </summary>
    void OnClick() { if (trigger == Trigger.OnClick && enabled) Play(); }
}
