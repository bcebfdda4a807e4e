/*
 * Shows this object only while the tutorial is in the Aim2 state.
 */
using UnityEngine;

public class TutorialAimTarget2Visible : TutorialVisible 
{
	private void Awake()
	{
		mVisibleAfterState = false;
		mVisibleState = TutorialManager.TutorialState.Aim2;
	}
}
