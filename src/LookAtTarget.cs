using UnityEngine;

/// <summary>
/// Attaching this script to a window will make it rotate to face the specified target position.
/// </summary>

[AddComponentMenu("NGUI/Examples/Look At Target")]
public class LookAtTarget : MonoBehaviour
{
	public int level = 0;
	public Transform target;
	public float speed = 8f;

	Transform mTrans;

	void Start () { mTrans = transform; }

	void LateUpdate ()
	{
		if (target != null)
		{
			Vector3 dir = target.position - mTrans.position;
			float mag = dir.magnitude;

			// Skips near-zero distances, where LookRotation has no defined direction.
			if (mag > 0.001f)
			{
				Quaternion targetRot = Quaternion.LookRotation(dir);
				// The clamp keeps the blend factor at most 1, so a large speed * deltaTime snaps
				// to the target instead of overshooting.
				mTrans.rotation = Quaternion.Slerp(mTrans.rotation, targetRot, Mathf.Clamp01(speed * Time.deltaTime));
			}
		}
	}
}
