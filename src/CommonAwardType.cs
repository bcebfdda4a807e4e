/// <summary>
/// 奖励类型常量
/// </summary>
public static class CommonAwardType
{
	/// <summary>
	/// 1,	金币	0	无
	/// 当前金币数
	/// </summary>
	public const int Gold = 1;
	/// <summary>
	/// 	积分	0	无
	/// 当前积分数
	/// </summary>
	public const int Score = 2;
	/// <summary>
	/// 3	钻石	0	无
	/// 当前钻石数
	/// </summary>
	public const int Coin = 3;
	/// <summary>
	/// 7	体力	0	无
	/// </summary>
	public const int Energy = 7;
	/// <summary>
	/// 4	军装	礼包ID	无
	/// 礼包ID，如101，初级迷彩军装之类
	/// </summary>
	public const int Coat = 4;
	/// <summary>
	/// 5	勋章	勋章ID	无
	/// 勋章ID，如101，铜质勋章之类
	/// </summary>
	public const int Sign = 5;
	/// <summary>
	/// 6	战车	战车ID	无
	/// 战车ID可用作礼包的ID
	/// </summary>
	public const int Tank = 6;
	/// <summary>
    ///  8	物资	物资ID（机器配件ID）	无
	/// </summary>
	public const int Materials = 8;
	/// <summary>
	///  9 道具 	道具ID	无
	/// </summary>
	public const int Props = 9;
	/// <summary>
    ///  10 工会贡献度	工会ID	无
	/// </summary>
	public const int GuildPoint = 10;
	/// <summary>
    ///  11 工会军团值
	/// </summary>
	public const int GuildScore = 11;
}
