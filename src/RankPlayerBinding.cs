/*
 * Inspector references for the player ranking view: grid, own row, switch and rule buttons, tabs,
 * reset time, and a rank tip with name, description and count objects.
 */
using UnityEngine;

public class RankPlayerBinding : BindingParams
{
	[SerializeField]
	private CustomGrid mGrid;
	
	[SerializeField]
	private PlayerMyRankItem myItem;

	[SerializeField]
	private UIButton ButtonSwitch;

	[SerializeField]
	private UIToggle[] Tabs;

	[SerializeField]
	private UIButton ButtonRule;

	[SerializeField]
	private UILabel ResetTime;

    [SerializeField]
    private GameObject RankTip;
    [SerializeField]
    private UILabel RankTipName;
    [SerializeField]
    private UILabel RankTipDesc;

    [SerializeField]
    private GameObject[] TipCount;
}
