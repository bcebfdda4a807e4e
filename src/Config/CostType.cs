namespace Config
{
    /// <summary>
    /// Currency a price is paid in. The values are the reward type ids of the same currencies
    /// (CommonAwardType), so one id names a currency both when it is paid and when it is won.
    /// </summary>
    public enum CostType
    {
        Gold = 1,           // 金币
        Coin = 3,           // 钻石
        GuildPoint = 10,    // 工会贡献度
    }
}
