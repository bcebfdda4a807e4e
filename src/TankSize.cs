/// <summary>
/// 驱动类型
/// </summary>
public enum TankSize
{
    /// <summary>
    /// 轻型
    /// </summary>
    Light = 1,
    /// <summary>
    /// 中型
    /// </summary>
    Medium = 2,
    /// <summary>
    /// 重型
    /// </summary>
    Heavy = 3,
}
