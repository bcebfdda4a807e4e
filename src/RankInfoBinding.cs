/*
 * Inspector references to the player and guild ranking panel roots.
 */
using UnityEngine;

public class RankInfoBinding : BindingParams
{

	[SerializeField]
	private GameObject PlayerRank;
	
	[SerializeField]
	private GameObject GuildRank;
}
