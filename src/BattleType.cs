/// <summary>
/// 战斗类型
/// </summary>
public enum BattleType
{
    /// <summary>
    /// 组队模式
    /// </summary>
    TEAM = 1,
    /// <summary>
    /// 混战模式
    /// </summary>
    MELEE = 2,
    /// <summary>
    /// 试驾模式
    /// </summary>
    DRIVE_TEST = 3,
    /// <summary>
    /// 军团战1v1
    /// </summary>
    LEGION_WAR_1 = 4,
    /// <summary>
    /// 军团战2v2
    /// </summary>
    LEGION_WAR_2 = 5,
    /// <summary>
    /// 要塞战
    /// </summary>
    FORTRESS = 6,
    /// <summary>
    /// 无类型
    /// </summary>
    NONE = 999
}
