/*
 * Activates with a callback, runs that callback once when any collider enters its trigger, and
 * then destroys itself.
 */
using UnityEngine;

public class TutorialMoveTarget : MonoBehaviour
{
	private System.Action onMainRoleArrive = null;

	public void Show(System.Action callback)
	{
		gameObject.SetActive(true);
		onMainRoleArrive = callback;
	}

	private void OnTriggerEnter(Collider collision)
	{
		if(onMainRoleArrive != null)
		{
			onMainRoleArrive();
			// The callback is cleared before Destroy, so a second trigger entry that frame cannot
			// fire it again.
			onMainRoleArrive = null;
		}
		Destroy(this.gameObject);
	}
}
