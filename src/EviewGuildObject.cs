/// <summary>
/// Subviews of the guild view, passed to Notice.OnUpdateSubview. 0 is the guild's own page (the
/// default ViewManager.iSubView), so the shop is the next one.
/// </summary>
public class EviewGuildObject
{
    public const int GuildShopView = 1; // 军团商店
}
