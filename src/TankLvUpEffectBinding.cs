/*
 * Holds inspector references to before and after level sprites, a play-animation component and an
 * animator object.
 */
using UnityEngine;

	public class TankLvUpEffectBinding : BindingParams
	{
		[SerializeField]
		private UISprite LevelBefore ;

		[SerializeField]
		private UISprite LevelAfter ;
		
		/// <summary>
		/// 播放动画
		/// </summary>
		[SerializeField]
		private UIPlayAnimation PlayAnimation;

		[SerializeField]
		private GameObject AnimatorObjec;
	}
