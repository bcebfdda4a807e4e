/*
 * Shown from Move1 onward, since mVisibleAfterState keeps its default true.
 */
using UnityEngine;

public class TutorialMoveVisible : TutorialVisible 
{
	private void Awake()
	{
		mVisibleState = TutorialManager.TutorialState.Move1;
	}
}
