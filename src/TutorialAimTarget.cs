/*
 * Makes an object a one-time aim goal for the tutorial. Each frame it casts a ray from the tank
 * head along its forward direction. When the first thing hit is this object's collider, it
 * advances the tutorial state and destroys itself.
 */
using UnityEngine;

public class TutorialAimTarget : TutorialMonoBehaviour
{
	public int AimId;

	private GameObject mTowerGO;

	private Collider mCollider;

	private void Update()
	{ 
		// The collider and the tank head are looked up lazily and again every frame until both
		// exist.
		GetColliderReferenceIfNeed();

		if(mCollider == null)
		{
			return;
		}

		GetTowerGOReferenceIfNeed();

		if(mTowerGO == null)
		{
			return;
		}

		RaycastHit raycastHit = new RaycastHit();
		Physics.Raycast(mTowerGO.transform.position, mTowerGO.transform.forward, out raycastHit);
		// When the ray hits nothing, raycastHit.collider is null, which cannot match here because
		// a null mCollider already returned.
		if(raycastHit.collider == mCollider)
		{
			OnAimed();
		}
	}

	private void GetColliderReferenceIfNeed()
	{
		if(mCollider == null)
		{
			mCollider = gameObject.GetComponentInChildren<Collider>();
		}
	}

	private void GetTowerGOReferenceIfNeed()
	{
		if(mTowerGO == null)
		{
			mTowerGO = GameObject.Find(GameUtil.TANK_HEAD);
		}
	}

	private void OnAimed()
	{
		// AimId 0 maps to Aim1 and 1 maps to Aim2; any other id changes no state, but the target
		// is still destroyed.
		switch(AimId)
		{
			case 0:
			{
				TutorialManager.Instance.SetTutorialState(TutorialManager.TutorialState.Aim1);
				break;
			}
			case 1:
			{
				TutorialManager.Instance.SetTutorialState(TutorialManager.TutorialState.Aim2);
				break;
			}
		}

		Destroy(gameObject);
	}
}
