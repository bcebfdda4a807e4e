// Stand-in of the hot-update module's RankRuleDynamic, which PlayerMyRankItem adds to the rank rules dialog
// (CommonUI/RankAwardDialog) and calls by reflection (PlayerMyRankItem.cs:186): Set(tab) shows that
// period's title and its six reward columns (StringUtil.RANK_TITLE, RANK_AWARD) in the dialog's
// RankRuleBinding fields.
using UnityEngine;

public class RankRuleDynamic : DynamicComponent
{
    UILabel dynamic_Titlel;
    UILabel[] dynamic_RankAward;

    /// <summary>
    /// tab is 1-based, as in PlayerMyRankItem.
    /// </summary>
    public void Set(int tab)
    {
        dynamic_Titlel.text = StringUtil.RANK_TITLE[tab - 1];
        for (int i = 0; i < dynamic_RankAward.Length && i < StringUtil.RANK_AWARD.GetLength(1); i++)
            dynamic_RankAward[i].text = StringUtil.RANK_AWARD[tab - 1, i].ToString();
    }
}
