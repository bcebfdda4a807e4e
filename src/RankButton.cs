using UnityEngine;

public class RankButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Checked only once at Start; a later change to IsPlayTutorial does not bring the button
		// back.
		if (TutorialManager.Instance.IsPlayTutorial)
		{
			gameObject.SetActive(false);
		}
	}
	
}
