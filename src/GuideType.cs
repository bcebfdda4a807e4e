/// <summary>
/// Starts at 1, so the default value 0 matches no guide type.
/// </summary>
public enum GuideType
{
    //第一种指导方式:对话引导
    DIALOG = 1,

    //左提示框
    TIP_LEFT = 2,

    //右提示框
    TIP_RIGHT = 3,
}
