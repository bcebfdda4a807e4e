/*
 * Base for joysticks on the touch input layer. It gives subclasses virtual defaults (empty name,
 * zero axes) and declares static move events that every joystick shares, each event passing the
 * sending instance.
 */
using UnityEngine;

public class OzJoystick : OzTouchInput
{
    public delegate void JoystickEventHandler(OzJoystick joystick);
    public static JoystickEventHandler On_JoystickMoveStart;
    public static JoystickEventHandler On_JoystickMove;
    public static JoystickEventHandler On_JoystickMoveEnd;
    public virtual string joystickName
    {
        get { return string.Empty; }
    }

    public virtual Vector2 joystickAxis
    {
        get { return Vector2.zero; }
    }

    public virtual Vector2 LastJoystickAxis
    {
        get { return Vector2.zero; }
    }
};
