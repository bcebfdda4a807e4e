/*
 * Hides the object while the tutorial plays and shows it otherwise, re-checking on every state
 * change.
 */
using UnityEngine;

public class TutorialUnvisible : TutorialMonoBehaviour 
{
	protected override void OnTutorialStateChange (TutorialManager.TutorialState state)
	{
		base.OnTutorialStateChange (state);
		
		if(TutorialManager.Instance.IsPlayTutorial)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
		}
	}
}
