/// <summary>
/// View ids passed to Notice.OnSwitchToView, equal to the ViewManager constants.
/// </summary>
public class EviewGameObject
{
    public const int GuildView = ViewManager.LEGION_VIEW; // 军团界面
}
