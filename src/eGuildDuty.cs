/// <summary>
/// Duty of a member in his guild, as GuildMember.guild_level carries it. The values are those of
/// LegionPosts: a higher value is a higher post.
/// </summary>
public enum eGuildDuty
{
    /// <summary>
    /// 团长
    /// </summary>
    Duty_Lead = 100,
}
