namespace game_common.conditional
{
	/// <summary>
	/// Item type ids of a reward entry (type, count, id). They are ints, not an enum, because the
	/// award dialog writes each entry into text and CommonAward parses the number back; the values
	/// are those of CommonAwardType.
	/// </summary>
	public static class CommonItemDataType
	{
		public const int GOODS = 8;     // 物资 (ConsumeItemConfig id)
	}
}
