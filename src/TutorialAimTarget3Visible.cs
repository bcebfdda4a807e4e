/*
 * Shows this object only while the tutorial is in the Aim3 state.
 */
using UnityEngine;

public class TutorialAimTarget3Visible : TutorialVisible 
{
	private void Awake()
	{
		mVisibleAfterState = false;
		mVisibleState = TutorialManager.TutorialState.Aim3;
	}
}
