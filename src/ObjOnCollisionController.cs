/*
 * Tips an object over away from whatever hit it. A trigger entry or OnHitPoint records a
 * horizontal push direction, removes every collider in the hierarchy so it cannot be hit again,
 * and starts the fall. Update rotates it toward lying along that direction at a growing rate; once
 * forward has turned more than 85 degrees from where it started, it stops, spawns dust and
 * destroys itself four seconds later.
 */
using UnityEngine;

public class ObjOnCollisionController : MonoBehaviour
{
	private Vector3 mFallDownDirection = Vector3.zero;

	private bool bFallDown;

	private float mAcceleratedSpeed = 0.05f;

	private Vector3 mCollierDirection = Vector3.zero;

	private void Update()
	{
		if (bFallDown)
		{
			// The target faces world up with its up axis along the push direction; the Slerp
			// factor starts at 0.05*deltaTime and grows by 0.02 each frame, so the fall speeds up.
			Quaternion targetRotation = Quaternion.LookRotation(Vector3.up, mFallDownDirection);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, targetRotation, mAcceleratedSpeed * Time.deltaTime);
			if (Vector3.Angle(mCollierDirection, base.transform.forward) > 85f)
			{
				bFallDown = false;
				base.gameObject.isStatic = true;
				Invoke("DestroyObjectEx", 4f);
				GameObject dust = PoolManager.Instance.SpawnObject(PoolObjectType.TreeDownEffect);
				// Dust appears 10 units along the object's up axis, which by now points along the
				// fall.
				dust.transform.position = base.transform.position + base.transform.up * 10f;
				EffectController effect = dust.GetComponent<EffectController>();
				effect.Play();
			}
			mAcceleratedSpeed += 0.02f;
		}
	}

	public void OnHitPoint(Vector3 pos)
	{
		// Flattening to the object's height keeps the push direction horizontal.
		pos.y = base.transform.position.y;
		mFallDownDirection = base.transform.position - pos;
		mCollierDirection = base.transform.forward;
		bFallDown = true;
		DestroyCollider();
	}

	private void OnTriggerEnter(Collider collision)
	{
		GameObject other = collision.gameObject;
		Vector3 position = other.transform.position;
		position.y = base.transform.position.y;
		mFallDownDirection = base.transform.position - position;
		mCollierDirection = base.transform.forward;
		bFallDown = true;
		DestroyCollider();
	}

	public void DestroyObjectEx()
	{
		Object.Destroy(base.gameObject);
	}

	private void DestroyCollider()
	{
		foreach (Collider col in base.gameObject.GetComponentsInChildren<Collider>())
		{
			Object.Destroy(col);
		}
	}
}
