/*
 * Swaps both sprites to fixed names. Nothing here resets them, so the change is one-way and
 * repeated calls are harmless.
 */
using UnityEngine;

public class TutorialProgressItem : MonoBehaviour 
{
	[SerializeField]
	private UISprite mCircle;
	[SerializeField]
	private UISprite mProgress;

	public void SetProgress()
	{
		if(mCircle != null)
		{
			mCircle.spriteName = "xinshouzhiyinjinduyuanquan";
		}
		
		if(mProgress != null)
		{
			mProgress.spriteName = "Parts/LockProgress2";
		}
	}
}
