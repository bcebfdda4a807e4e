/*
 * Hooks tutorial state changes but only forwards them to the base handler.
 */
using UnityEngine;

public class TutorialFireController : TutorialMonoBehaviour 
{
	protected override void OnTutorialStateChange (TutorialManager.TutorialState state)
	{
		base.OnTutorialStateChange (state);
	}
}
