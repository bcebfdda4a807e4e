// Stand-in of the hot-update module's PlayerRankItemDynamic, which PlayerRankItem adds to a row of the
// player rank list and calls by reflection (PlayerRankItem.cs:48): Set shows a CommonListSummary in the
// row's PlayerRankItemBinding fields (DynamicComponent fills each dynamic_<field> through
// GetFieldByName); null clears the row. Only the summary's named fields are shown.
using game_common.net_msg;
using UnityEngine;

public class PlayerRankItemDynamic : DynamicComponent
{
    UILabel dynamic_playerNameText;
    UILabel dynamic_scoreText;
    UILabel dynamic_rankText;
    UISprite dynamic_rankSprite;
    UISprite dynamic_guildIcon;

    public void Set(CommonListSummary data)
    {
        dynamic_playerNameText.text = data != null ? data.name : string.Empty;
        dynamic_scoreText.text = data != null ? data.score.ToString() : string.Empty;
        dynamic_guildIcon.spriteName = data != null && data.guildflag != 0 ? string.Format("Icon/jthz{0:000}", data.guildflag) : string.Empty;
        ShowRank(dynamic_rankText, dynamic_rankSprite, data != null ? data.rank : 0);
    }

    /// <summary>
    /// Ranks 1 to 3 show their medal sprite instead of the number, as GuildMyRankItem does; 0 shows neither.
    /// </summary>
    public static void ShowRank(UILabel text, UISprite sprite, uint rank)
    {
        NGUITools.SetActive(sprite.gameObject, rank >= 1 && rank <= 3);
        NGUITools.SetActive(text.gameObject, rank > 3);
        sprite.spriteName = "Rank/Rank" + rank;
        text.text = rank.ToString();
    }
}
