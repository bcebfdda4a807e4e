/*
 * Inspector references for the rank rule dialog: a title label and award labels.
 */
using UnityEngine;

public class RankRuleBinding : BindingParams
{
	[SerializeField]
	private UILabel Titlel;
	[SerializeField]
	private UILabel[] RankAward;
}
