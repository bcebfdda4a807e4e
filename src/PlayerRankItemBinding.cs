/*
 * Inspector-assigned references for a player ranking row: name, level, score, rank text and
 * sprite, guild icon and name, click target and rank effect.
 */
using UnityEngine;

public class PlayerRankItemBinding : BindingParams
{
	[SerializeField]
	private UILabel playerNameText;
	
	[SerializeField]
	private UISprite playerLevelSprite;
	
	[SerializeField]
	private UILabel scoreText;
	
	[SerializeField]
	private UILabel rankText;
	
	[SerializeField]
	private UISprite rankSprite;
	
	[SerializeField]
	private UISprite guildIcon;
	
	[SerializeField]
	private UILabel guildNameText;

	[SerializeField]
	private GameObject ClickObject;

    [SerializeField]
    private GameObject rankeffect;
}
