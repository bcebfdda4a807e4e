/*
 * Shows this object only while the tutorial is in the Aim1 state.
 */
using UnityEngine;

public class TutorialAimTarget1Visible : TutorialVisible 
{
	private void Awake()
	{
		mVisibleAfterState = false;
		mVisibleState = TutorialManager.TutorialState.Aim1;
	}
}
