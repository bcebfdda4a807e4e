/*
 * Topples a tree away from a hit point. Each frame the rotation is slerped toward a target whose
 * up axis points along the fall direction, with a rate that starts at 0.05 and grows by 0.02 per
 * frame. Once forward has turned more than 85 degrees from its pre-hit forward, the tree stops, is
 * marked static and plays a pooled effect ten units up its axis, then despawns four seconds later.
 */
using UnityEngine;

public class FallDownTreeController : MonoBehaviour 
{
	Vector3 mFallDownDirection;
	bool bFallDown = false;
	float mAcceleratedSpeed = 0.05f;
	Vector3 mCollierDirection = Vector3.zero;

	public void OnHitPoint(Vector3 pos)
	{
		pos.y = this.transform.position.y;
        mFallDownDirection = this.transform.position - pos;
		mCollierDirection = this.transform.forward;
		bFallDown = true;
		mAcceleratedSpeed = 0.05f;
	}

	void Update () 
	{
		if (bFallDown)
		{
			Quaternion tar = Quaternion.LookRotation(Vector3.up,mFallDownDirection);
			transform.rotation = Quaternion.Slerp(transform.rotation,tar,mAcceleratedSpeed * Time.deltaTime);

			if ( Vector3.Angle(mCollierDirection, transform.forward) > 85f)
			{
				bFallDown = false;
				gameObject.isStatic = true;
				Invoke("DestroyObjectEx", 4);

				GameObject leafeffect = PoolManager.Instance.SpawnObject(PoolObjectType.TreeDownEffect);
				leafeffect.transform.position = transform.position + transform.up * 10f; 
				EffectController controller = leafeffect.GetComponent<EffectController>();
				controller.Play();
			}
			mAcceleratedSpeed += 0.02f;
		}
	}	

	public void DestroyObjectEx()
	{
		PoolManager.DespawnObject(gameObject, false);
	}

}
