/// <summary>
/// Part of the screen a layout editor item (BattleUISetupItem) may be dragged within. Half areas
/// split at the middle lines; Top is the upper half, as screen y grows upwards. The values are
/// implicit, so FullScreen (0) is the default.
/// </summary>
public enum ScreenArea
{
    FullScreen,
    Left,
    Right,
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}
