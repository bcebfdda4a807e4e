/*
 * Holds inspector-assigned legion and person panels with their position tweens, a count tip and
 * rank labels for players and guilds.
 */
using UnityEngine;

public class RankBindingParams : BindingParams {

	[SerializeField] GameObject LegionPanel;

	[SerializeField] GameObject PersonPanel;
	
	[SerializeField] TweenPosition PersonTween;
	
	[SerializeField] TweenPosition LegionTween;
	
	[SerializeField] GameObject TipCount;

	[SerializeField] UILabel[] playerRankLabel;
	
	[SerializeField] UILabel[] guildRankLabel;
}
