/*
 * Holds inspector-assigned widget references for one guild ranking row: guild icon, name, member
 * count, score, leader level and name, rank label and sprite, rank effect and click target.
 */
using UnityEngine;

public class GuidRankItemBinding : BindingParams {

	[SerializeField] UISprite guildIcon;

	[SerializeField] UILabel guildNameText;

	[SerializeField] UILabel guildMemberCountText;

	[SerializeField] UILabel scoreText;
	
	[SerializeField] UISprite leaderLevelIcon;

	[SerializeField] UILabel leaderName;
	
	[SerializeField] UILabel rankText;
	
	[SerializeField] UISprite rankSprite;
	
	[SerializeField] GameObject rankeffect;
	
	[SerializeField] GameObject clickObject;
}
