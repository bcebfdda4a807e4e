/// <summary>
/// View ids passed to Notice.OnSwitchToView; they are ints (not an enum) because the notice takes
/// an int, and each equals the ViewManager constant of that view.
/// </summary>
public class ViewType
{
    public const int Battle = ViewManager.BATTLE_VIEW; // 战斗界面
}
