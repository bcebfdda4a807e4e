// Stand-in of the hot-update module's GuidRankItemDynamic (so spelt at GuildRankItem.cs:69), which
// GuildRankItem adds to a row of the guild rank list and calls by reflection: Set shows a GuildSummary in
// the row's GuidRankItemBinding fields the way GuildMyRankItem shows the player's own guild; null clears
// the row.
using game_common.net_msg;
using UnityEngine;

public class GuidRankItemDynamic : DynamicComponent
{
    UISprite dynamic_guildIcon;
    UILabel dynamic_guildNameText;
    UILabel dynamic_guildMemberCountText;
    UILabel dynamic_scoreText;
    UISprite dynamic_leaderLevelIcon;
    UILabel dynamic_leaderName;
    UILabel dynamic_rankText;
    UISprite dynamic_rankSprite;

    public void Set(GuildSummary data)
    {
        bool shown = data != null;
        dynamic_guildIcon.spriteName = shown ? string.Format("Icon/jthz{0:000}", data.flag) : string.Empty;
        dynamic_guildNameText.text = shown ? data.name : string.Empty;
        dynamic_guildMemberCountText.text = shown ? data.online_member + "/" + data.all_member : string.Empty;
        dynamic_scoreText.text = shown ? data.score.ToString() : string.Empty;
        dynamic_leaderLevelIcon.spriteName = shown ? string.Format("Level/dj{0:000}", data.president_level) : string.Empty;
        dynamic_leaderName.text = shown ? data.president_name : string.Empty;
        PlayerRankItemDynamic.ShowRank(dynamic_rankText, dynamic_rankSprite, shown ? data.cur_season_rank : 0);
    }
}
