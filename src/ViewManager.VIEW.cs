public partial class ViewManager
{
    /// <summary>
    /// The view ids as an enum, for callers that cast them to compare with ViewState. Each value
    /// is the constant of the same view.
    /// </summary>
    public enum VIEW
    {
        MainView = MAIN_VIEW,               // 主城外延界面
        PvePage = BATTLE_SEL_VIEW,          // 战役选择界面
        LegionWarView = LEGION_WAR_VIEW,    // 军团战详情界面
    }
}
