/*
 * Inspector references for the guild ranking view: grid, own-guild row and switch button.
 */
using UnityEngine;

public class RankGuildBinding : BindingParams
{
	[SerializeField]
	private CustomGrid mGrid;

	[SerializeField]
	private GuildMyRankItem mMyGuid;

	[SerializeField]
	private UIButton ButtonSwitch;
}
