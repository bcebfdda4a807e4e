using System;
using UnityEngine;

/// <summary>
/// Base of the screen inputs (BattleUIInput, OzJoystick). Every frame it polls the touches, or the
/// left mouse button when no finger is down, follows one finger from down to up, and raises the
/// per-instance handlers with screen positions in pixels. Two fingers give a pinch, and the
/// Escape key (the Android back button) gives back.
/// </summary>
public class OzTouchInput : MonoBehaviour
{
    public delegate void TouchInputEvent(Vector2 pos);
    public delegate void TouchInputPinchEvent(float d);

    /// <summary>
    /// Finger id used for the mouse, and the id meaning no finger is followed.
    /// </summary>
    private const int MOUSE_FINGER = -2;
    private const int NO_FINGER = -1;

    /// <summary>
    /// Subclasses attach to these in InitInputEvent. Down, move, up and cancel get the position;
    /// move delta gets the change since the last reported position.
    /// </summary>
    public event TouchInputEvent touchInputDownEventHandler;
    public event TouchInputEvent touchInputMoveEventHandler;
    public event TouchInputEvent touchInputMoveDeltaEventHandler;
    public event TouchInputEvent touchInputUpEventHandler;
    public event TouchInputEvent touchInputCancelEventHandler;

    /// <summary>
    /// Gets the change in pixels of the distance between the first two fingers; positive when
    /// they move apart.
    /// </summary>
    public event TouchInputPinchEvent touchInputPinchEventHandler;

    public event Action backButtonEventHandler;

    private int mFingerId = NO_FINGER;
    private Vector2 mLastPos;

    // Distance between the first two fingers on the last frame; 0 while fewer than two are down.
    private float mLastPinchDistance;

    protected virtual void Start()
    {
        InitInputEvent();
    }

    /// <summary>
    /// Called once at start-up; the base attaches nothing.
    /// </summary>
    protected virtual void InitInputEvent()
    {
    }

    /// <summary>
    /// Drops every handler and the manager registration, so a destroyed input is never asked or
    /// raised again.
    /// </summary>
    protected virtual void OnDestroy()
    {
        touchInputDownEventHandler = null;
        touchInputMoveEventHandler = null;
        touchInputMoveDeltaEventHandler = null;
        touchInputUpEventHandler = null;
        touchInputCancelEventHandler = null;
        touchInputPinchEventHandler = null;
        backButtonEventHandler = null;
        OzTouchInputManager.UnregisterTouchInput(this);
    }

    /// <summary>
    /// True when this input claims pos for itself, so that other inputs leave a touch starting
    /// there to it. The base input owns no part of the screen and claims nothing; an input over a
    /// part of the screen (a joystick pad) overrides this.
    /// </summary>
    public virtual bool CheckPosition(Vector2 pos)
    {
        return false;
    }

    protected virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && backButtonEventHandler != null)
        {
            backButtonEventHandler();
        }

        if (Input.touchCount > 0)
        {
            UpdateTouches();
        }
        else
        {
            mLastPinchDistance = 0f;
            UpdateMouse();
        }
    }

    private void UpdateTouches()
    {
        int count = Input.touchCount;

        // While two fingers are down their distance change is a pinch, and the followed finger's
        // moves are not reported, so a pinch does not drag as well.
        bool pinching = count >= 2;
        if (pinching)
        {
            float distance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
            if (mLastPinchDistance > 0f && distance != mLastPinchDistance && touchInputPinchEventHandler != null)
            {
                touchInputPinchEventHandler(distance - mLastPinchDistance);
            }
            mLastPinchDistance = distance;
        }
        else
        {
            mLastPinchDistance = 0f;
        }

        // A mouse press still followed when fingers come down is cancelled.
        if (mFingerId == MOUSE_FINGER)
        {
            EndTouch(mLastPos, true);
        }

        bool found = false;
        for (int i = 0; i < count; i++)
        {
            Touch touch = Input.GetTouch(i);

            if (mFingerId == NO_FINGER)
            {
                // Only a new finger starts a touch; the first one accepted is followed.
                if (touch.phase == TouchPhase.Began && AcceptPosition(touch.position))
                {
                    BeginTouch(touch.fingerId, touch.position);
                    found = true;
                }
                continue;
            }

            if (touch.fingerId != mFingerId)
            {
                continue;
            }

            found = true;
            switch (touch.phase)
            {
                case TouchPhase.Moved:
                    if (!pinching)
                    {
                        MoveTouch(touch.position);
                    }
                    else
                    {
                        mLastPos = touch.position;
                    }
                    break;
                case TouchPhase.Ended:
                    EndTouch(touch.position, false);
                    break;
                case TouchPhase.Canceled:
                    EndTouch(touch.position, true);
                    break;
            }
        }

        // The followed finger vanished without an end phase (the input was off meanwhile).
        if (!found && mFingerId != NO_FINGER)
        {
            EndTouch(mLastPos, true);
        }
    }

    private void UpdateMouse()
    {
        Vector2 pos = Input.mousePosition;

        if (mFingerId == NO_FINGER)
        {
            if (Input.GetMouseButtonDown(0) && AcceptPosition(pos))
            {
                BeginTouch(MOUSE_FINGER, pos);
            }
            else
            {
                return;
            }
        }

        if (mFingerId != MOUSE_FINGER)
        {
            // A finger followed on the last frame is gone: its end was never seen.
            EndTouch(mLastPos, true);
            return;
        }

        if (pos != mLastPos)
        {
            MoveTouch(pos);
        }

        // Down and up on the same frame still give a down and an up.
        if (Input.GetMouseButtonUp(0) || !Input.GetMouseButton(0))
        {
            EndTouch(pos, false);
        }
    }

    /// <summary>
    /// A touch is taken unless another registered input claims its start position.
    /// </summary>
    private bool AcceptPosition(Vector2 pos)
    {
        return !OzTouchInputManager.CheckPosition(this, pos);
    }

    private void BeginTouch(int fingerId, Vector2 pos)
    {
        mFingerId = fingerId;
        mLastPos = pos;
        if (touchInputDownEventHandler != null)
        {
            touchInputDownEventHandler(pos);
        }
    }

    private void MoveTouch(Vector2 pos)
    {
        Vector2 delta = pos - mLastPos;
        mLastPos = pos;
        if (touchInputMoveEventHandler != null)
        {
            touchInputMoveEventHandler(pos);
        }
        if (touchInputMoveDeltaEventHandler != null)
        {
            touchInputMoveDeltaEventHandler(delta);
        }
    }

    private void EndTouch(Vector2 pos, bool cancel)
    {
        mFingerId = NO_FINGER;
        mLastPos = pos;
        if (cancel)
        {
            if (touchInputCancelEventHandler != null)
            {
                touchInputCancelEventHandler(pos);
            }
        }
        else if (touchInputUpEventHandler != null)
        {
            touchInputUpEventHandler(pos);
        }
    }
}
