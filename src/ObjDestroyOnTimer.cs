/*
 * Destroys its object once it has been enabled for longer than existTime seconds; re-enabling
 * restarts the count.
 */
using UnityEngine;

public class ObjDestroyOnTimer : MonoBehaviour
{
	public float existTime = 5f;

	private float mExistTimer;

	private void OnEnable()
	{
		mExistTimer = 0f;
	}

	private void Update()
	{
		mExistTimer += Time.deltaTime;
		if (mExistTimer > existTime)
		{
			Object.Destroy(base.gameObject);
		}
	}
}
