// The battle HUD's joystick, the module's (GameUIControllerImpl puts it on GameUIController.mJoystick):
// OzJoystick with the touch. A touch that begins on the pad (its collider) is followed; the axis is the
// offset from the pad's centre over the pad's half width, at most 1, and goes back to zero when the
// finger lifts. It raises OzJoystick's On_JoystickMoveStart/Move/MoveEnd.
using UnityEngine;

public class OzJoystickImpl : OzJoystick
{
    Vector2 mAxis;
    Vector2 mLastAxis;
    bool mActive;

    public override string joystickName { get { return name; } }
    public override Vector2 joystickAxis { get { return mAxis; } }
    public override Vector2 LastJoystickAxis { get { return mLastAxis; } }

    protected override void InitInputEvent()
    {
        OzTouchInputManager.RegisterTouchInput(this);
        touchInputDownEventHandler += OnDown;
        touchInputMoveEventHandler += OnMove;
        touchInputUpEventHandler += OnUp;
        touchInputCancelEventHandler += OnUp;
    }

    /// <summary>
    /// The pad is the joystick's: another input leaves a touch starting there to it.
    /// </summary>
    public override bool CheckPosition(Vector2 pos)
    {
        Camera cam = UICamera.mainCamera;
        RaycastHit hit;
        return cam != null && GetComponent<Collider>() != null && GetComponent<Collider>().Raycast(cam.ScreenPointToRay(pos), out hit, 10000f);
    }

    void OnDown(Vector2 pos)
    {
        mActive = CheckPosition(pos);
        if (!mActive)
            return;
        SetAxis(pos);
        if (On_JoystickMoveStart != null)
            On_JoystickMoveStart(this);
    }

    void OnMove(Vector2 pos)
    {
        if (!mActive)
            return;
        SetAxis(pos);
        if (On_JoystickMove != null)
            On_JoystickMove(this);
    }

    void OnUp(Vector2 pos)
    {
        if (!mActive)
            return;
        mActive = false;
        mLastAxis = mAxis;
        mAxis = Vector2.zero;
        if (On_JoystickMoveEnd != null)
            On_JoystickMoveEnd(this);
    }

    void SetAxis(Vector2 pos)
    {
        Camera cam = UICamera.mainCamera;
        Vector3 centre = cam.WorldToScreenPoint(transform.position);
        float radius = cam.WorldToScreenPoint(transform.position + Vector3.right * GetComponent<Collider>().bounds.extents.x).x - centre.x;
        Vector2 axis = new Vector2(pos.x - centre.x, pos.y - centre.y) / radius;
        mLastAxis = mAxis;
        mAxis = axis.magnitude > 1f ? axis.normalized : axis;
    }
}
