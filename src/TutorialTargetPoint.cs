/*
 * Bobs the object vertically around its starting position. It follows one sine cycle per second,
 * with an amplitude of 0.2 world units.
 */
using UnityEngine;

public class TutorialTargetPoint : MonoBehaviour 
{
	private float mTimer = 0f;
	private const float mIntervalTime = 1f;
	private const float mAnimRange = 0.2f;
	
	private Vector3 mDefaultPos = Vector3.zero;
	private Transform mTrans;

	private void Start () 
	{
		mTimer = 0f;
		mTrans = transform;
		// Later changes to the position made by other code are overwritten every frame from this
		// stored position.
		mDefaultPos = mTrans.position;
	}

	private void Update () 
	{
		mTimer += Time.deltaTime;

		// Wrapping keeps the timer in the range 0 to 1, so the sine phase never grows without
		// bound.
		if(mTimer > mIntervalTime)
		{
			mTimer = 0f;
		}
		
		// For example, at mTimer 0.25 the angle is 90°, giving y = 0.2; at 0.75 it gives y = -0.2.
		float y = Mathf.Sin(360f * mTimer / mIntervalTime * Mathf.Deg2Rad) * mAnimRange;
		
		mTrans.position = mDefaultPos + new Vector3(0f, y, 0f);
	}
}
