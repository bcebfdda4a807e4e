/*
 * Collects Inspector-assigned references for a hegemony screen: title, condition text, rank
 * labels, award items, rank and match panels, buttons, a rank grid and the player's own rank row.
 * It adds no behaviour to BindingParams.
 */
using UnityEngine;

public class HegemonyBindingParams: BindingParams
{
	[SerializeField]
	UISprite Title;
	[SerializeField]
	UILabel Condition;
    [SerializeField]
    UILabel[] RankPlayer;
	[SerializeField]
	GameObject[] AwardItem;
    [SerializeField]
    GameObject RankBorder;
    [SerializeField]
    GameObject RankPanel;
	[SerializeField]
	GameObject MatchPanel;
	[SerializeField]
	GameObject MatchButton;
	[SerializeField]
	CustomGrid RankGrid;
    [SerializeField]
    GameObject SelfRankItem;
	[SerializeField]
	GameObject MatchState;
    [SerializeField]
    GameObject SlicedMatch;
    [SerializeField]
    GameObject SlicedRank;
    [SerializeField]
    GameObject SlicedTitle;
    
}
