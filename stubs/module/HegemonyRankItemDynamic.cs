// Stand-in of the hot-update module's HegemonyRankItemDynamic, which HegemonyRankItem adds to a row and
// calls by reflection (HegemonyRankItem.cs:47): Set shows a CommonListSummary's name, score and rank in
// the row's HegemonyRankItemBinding fields; null clears the row.
using game_common.net_msg;
using UnityEngine;

public class HegemonyRankItemDynamic : DynamicComponent
{
    UISprite dynamic_RankIcon;
    UILabel dynamic_RankText;
    UILabel dynamic_Name;
    UILabel dynamic_Score;

    public void Set(CommonListSummary data)
    {
        dynamic_Name.text = data != null ? data.name : string.Empty;
        dynamic_Score.text = data != null ? data.score.ToString() : string.Empty;
        PlayerRankItemDynamic.ShowRank(dynamic_RankText, dynamic_RankIcon, data != null ? data.rank : 0);
    }
}
