/// <summary>
/// A higher value means a higher post; the default is Common (0).
/// </summary>
public enum LegionPosts
{
    /// <summary>
    /// 团长
    /// </summary>
    Head = 100,
    /// <summary>
    /// 副团长
    /// </summary>
    Deputy = 99,
    /// <summary>
    /// 精英
    /// </summary>
    Elite =2,
    /// <summary>
    /// 团员
    /// </summary>
    Common = 0
}
