/// <summary>
/// NORMAL is 0, so an unset GMType means normal.
/// </summary>
internal enum GMType
{


    /// <summary>
    /// 正常
    /// </summary>
    NORMAL,

    /// <summary>
    /// 立刻发
    /// </summary>
    SEND_IMMEDIATELY

}
