/*
 * Base class for state-gated visibility. Subclasses set the two fields in Awake. By default the
 * object is visible from Finish onward.
 */
using UnityEngine;

public class TutorialVisible : TutorialMonoBehaviour 
{
	protected bool mVisibleAfterState = true;
	protected TutorialManager.TutorialState mVisibleState = TutorialManager.TutorialState.Finish;
	
	protected override void OnTutorialStateChange (TutorialManager.TutorialState state)
	{
		base.OnTutorialStateChange (state);
		
		if(mVisibleAfterState)
		{
			// This compares enum order, so it relies on the states being declared in tutorial
			// order.
			gameObject.SetActive((int)state >= (int)mVisibleState);
		}
		else
		{
			// For example, with Aim1 set here, the object is visible in Aim1 and hidden in Aim0
			// and Aim2.
			gameObject.SetActive(state == mVisibleState);
		}
	}
}
