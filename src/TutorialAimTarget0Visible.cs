/*
 * Shows this object only while the tutorial is in the Aim0 state.
 */
using UnityEngine;

public class TutorialAimTarget0Visible : TutorialVisible 
{
	private void Awake()
	{
		mVisibleAfterState = false;
		mVisibleState = TutorialManager.TutorialState.Aim0;
	}
}
