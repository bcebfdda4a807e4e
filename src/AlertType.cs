/// <summary>
/// Alert placements numbered implicitly from CENTER as 0, plus a delegate that receives content as
/// a string.
/// </summary>
public enum AlertType
{
    CENTER,
    TOP,
    BUTTOM,
    TOPRIGHT,
    BUTTOMRIGHT,
    TOPLEFT,
    BUTTOMLEFT
}

public delegate void ContentEditorCallback(string content);
