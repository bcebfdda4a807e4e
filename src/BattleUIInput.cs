/*
 * Relays touch input from this component to static events, so other code can subscribe without
 * holding an instance. While enabled, the component registers with OzTouchInputManager and hooks
 * its private handlers onto the touch callbacks it inherits. Each handler then re-raises the
 * matching static event if that event has subscribers. Pinch passes a float and the back button
 * uses a parameterless Action. Listeners are attached on enable and in InitInputEvent, and
 * detached on disable and destroy.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class BattleUIInput : OzTouchInput
{
    /// <summary>
    /// Unlike the touch events below, this is a plain public field, so assigning to it replaces
    /// every earlier subscriber.
    /// </summary>
    public static Action backButtonEvent;

    /// <summary>
    /// Backing delegates for the public static events below. Because they are static, every
    /// BattleUIInput instance shares them.
    /// </summary>
    private static OzTouchInput.TouchInputEvent downEvent;

    private static OzTouchInput.TouchInputEvent moveEvent;

    private static OzTouchInput.TouchInputEvent moveDeltaEvent;

    private static OzTouchInput.TouchInputEvent upEvent;

    private static OzTouchInput.TouchInputEvent cancelEvent;

    private static OzTouchInput.TouchInputPinchEvent pinchEvent;

    public static event OzTouchInput.TouchInputEvent touchInputDownEvent
    {
        // Synchronized on a static accessor locks on the type, so concurrent adds and removes
        // cannot lose a subscriber.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            BattleUIInput.downEvent += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            BattleUIInput.downEvent -= value;
        }
    }

    public static event OzTouchInput.TouchInputEvent touchInputMoveEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            BattleUIInput.moveEvent += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            BattleUIInput.moveEvent -= value;
        }
    }

    public static event OzTouchInput.TouchInputEvent touchInputMoveDeltaEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            BattleUIInput.moveDeltaEvent += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            BattleUIInput.moveDeltaEvent -= value;
        }
    }

    public static event OzTouchInput.TouchInputEvent touchInputUpEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            BattleUIInput.upEvent += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            BattleUIInput.upEvent -= value;
        }
    }

    public static event OzTouchInput.TouchInputEvent touchInputCancelEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            BattleUIInput.cancelEvent += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            BattleUIInput.cancelEvent -= value;
        }
    }

    public static event OzTouchInput.TouchInputPinchEvent touchInputPinchEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            BattleUIInput.pinchEvent += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            BattleUIInput.pinchEvent -= value;
        }
    }

    protected override void OnDestroy()
    {
        this.AddOrRemoveListeners(false);
        base.OnDestroy();
    }

    protected override void InitInputEvent()
    {
        // Overrides the base hook. Both this and OnEnable can attach listeners, which
        // AddOrRemoveListeners absorbs by detaching first.
        this.AddOrRemoveListeners(true);
    }

    private void OnDisable()
    {
        this.AddOrRemoveListeners(false);
        OzTouchInputManager.UnregisterTouchInput(this);
    }

    private void OnEnable()
    {
        // OnEnable registers before attaching and OnDisable detaches before unregistering, so the
        // two mirror each other.
        OzTouchInputManager.RegisterTouchInput(this);
        this.AddOrRemoveListeners(true);
    }

    private void AddOrRemoveListeners(bool val)
    {
        if (val)
        {
            // Detaching first makes attaching idempotent. Removing a delegate that is not
            // subscribed does nothing, so repeated calls never leave a handler attached, and
            // firing, twice.
            this.AddOrRemoveListeners(false);
            touchInputDownEventHandler += this.downHandler;
            touchInputMoveEventHandler += this.moveHandler;
            touchInputMoveDeltaEventHandler += this.moveDeltaHandler;
            touchInputUpEventHandler += this.upHandler;
            touchInputCancelEventHandler += this.cancelHandler;
            touchInputPinchEventHandler += this.pinchHandler;
            backButtonEventHandler += this.backHandler;
            return;
        }
        touchInputDownEventHandler -= this.downHandler;
        touchInputMoveEventHandler -= this.moveHandler;
        touchInputMoveDeltaEventHandler -= this.moveDeltaHandler;
        touchInputUpEventHandler -= this.upHandler;
        touchInputCancelEventHandler -= this.cancelHandler;
        touchInputPinchEventHandler -= this.pinchHandler;
        backButtonEventHandler -= this.backHandler;
    }

    private void downHandler(Vector2 pos)
    {
        // Each handler checks for subscribers because invoking a null delegate throws.
        if (BattleUIInput.downEvent != null)
        {
            BattleUIInput.downEvent(pos);
        }
    }

    private void moveHandler(Vector2 pos)
    {
        if (BattleUIInput.moveEvent != null)
        {
            BattleUIInput.moveEvent(pos);
        }
    }

    private void moveDeltaHandler(Vector2 pos)
    {
        if (BattleUIInput.moveDeltaEvent != null)
        {
            BattleUIInput.moveDeltaEvent(pos);
        }
    }

    private void upHandler(Vector2 pos)
    {
        if (BattleUIInput.upEvent != null)
        {
            BattleUIInput.upEvent(pos);
        }
    }

    private void cancelHandler(Vector2 pos)
    {
        if (BattleUIInput.cancelEvent != null)
        {
            BattleUIInput.cancelEvent(pos);
        }
    }

    /// <summary>
    /// The pinch value is passed through unscaled; BattleUISetupController scales it by 0.01.
    /// </summary>
    private void pinchHandler(float d)
    {
        if (BattleUIInput.pinchEvent != null)
        {
            BattleUIInput.pinchEvent(d);
        }
    }

    private void backHandler()
    {
        if (BattleUIInput.backButtonEvent != null)
        {
            BattleUIInput.backButtonEvent();
        }
    }
}
