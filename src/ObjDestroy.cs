using UnityEngine;

public class ObjDestroy : MonoBehaviour
{
	private DestroyParameter mDestroyParam;

	private bool mPlayerCrashSE;

	public uint ItemId;

	protected virtual void Start()
	{
		mDestroyParam = base.GetComponent<DestroyParameter>();
	}

	public virtual void OnHitPoint(Vector3 pos, bool isTrigger = false)
	{
		if (mDestroyParam == null)
		{
			return;
		}
		// A pooled replacement is spawned even when it is null; the original object is still
		// destroyed in either case.
		GameObject gameObject = PoolManager.Instance.SpawnDestroyObject(mDestroyParam.type);
		Transform transform = null;
		if (mDestroyParam.DestroyParent)
		{
			transform = base.transform.parent;
		}
		else
		{
			transform = base.transform;
		}
		// A missing parent falls back to this object so something is always destroyed.
		if (transform == null)
		{
			transform = base.transform;
		}
		if (gameObject != null)
		{
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}
			if (transform.parent != null)
			{
				gameObject.transform.parent = transform.parent;
			}
			gameObject.transform.position = transform.position;
			Tree component = gameObject.GetComponent<Tree>();
			// Tree replacements copy the pose and fall away from the hit point.
			if (component != null)
			{
				gameObject.transform.rotation = transform.rotation;
				gameObject.transform.localScale = transform.localScale;
				component.NeedDestroy = mDestroyParam.DestroyEffect;
				component.OnReset();
				component.OnHitPoint(pos);
			}
			EffectController component2 = gameObject.GetComponent<EffectController>();
			if (component2 != null)
			{
				component2.autoRemove = mDestroyParam.DestroyEffect;
				component2.Play();
			}
			if (mPlayerCrashSE)
			{
				mPlayerCrashSE = false;
			}
			SoundManager.Instance.PlayObjDestroy(mDestroyParam.type, isTrigger, transform.position);
		}
		Object.Destroy(transform.gameObject);
	}

	protected virtual void OnTriggerEnter(Collider collision)
	{
		if (!(mDestroyParam == null))
		{
			GameObject gameObject = collision.gameObject;
			mPlayerCrashSE = false;
			if (NeedPlaySound(mDestroyParam.type))
			{
				Transform parent;
				// Walks up the hierarchy so a collider on any child of the main player's tank
				// counts.
				for (parent = gameObject.transform; parent != null; parent = parent.parent)
				{
					PlayerController component = parent.GetComponent<PlayerController>();
					if (component != null && component.isMainRole)
					{
						mPlayerCrashSE = true;
						break;
					}
				}
			}
			Vector3 position = gameObject.transform.position;
			OnHitPoint(position, true);
		}
	}

	/// <summary>
	/// Only these destroy types check whether the main player caused the crash.
	/// </summary>
	protected virtual bool NeedPlaySound(ObjDestroyType type)
	{
		switch (type)
		{
		case ObjDestroyType.Wood:
		case ObjDestroyType.Lamppost:
		case ObjDestroyType.Tree1:
		case ObjDestroyType.Tree8:
		case ObjDestroyType.Tree12:
		case ObjDestroyType.Tree13:
		case ObjDestroyType.Tree15:
		case ObjDestroyType.Tree16:
		case ObjDestroyType.Explosion:
		case ObjDestroyType.Tree14B:
		case ObjDestroyType.Airplane:
			return true;
		default:
			return false;
		}
	}
}
