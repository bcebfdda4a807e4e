/*
 * Holds inspector references to an icon sprite, a text label, a play-animation component and an
 * animator object.
 */
using UnityEngine;

	public class TextEffectBinding : BindingParams
	{
		[SerializeField]
		private UISprite ItemIcon ;

		[SerializeField]
		private UILabel ItemText ;
		
		/// <summary>
		/// 播放动画
		/// </summary>
		[SerializeField]
		private UIPlayAnimation PlayAnimation;

		[SerializeField]
		private GameObject AnimatorObjec;
	}
