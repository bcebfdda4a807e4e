/*
 * Holds inspector references to an energy-cost label, a play-animation component and an animator
 * object.
 */
using UnityEngine;

public class BattleEnergyBinding : BindingParams
{
	[SerializeField]
	private UILabel CostNum ;
	
	/// <summary>
	/// 播放动画
	/// </summary>
	[SerializeField]
	private UIPlayAnimation PlayAnimation;
	
	[SerializeField]
	private GameObject AnimatorObjec;
}
