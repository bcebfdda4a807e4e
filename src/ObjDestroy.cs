/*
 * Swaps a breakable scene object for a pooled destroy effect when something enters its trigger or
 * a caller reports a hit. Start reads the DestroyParameter on the same object; without one, hits
 * do nothing. OnHitPoint spawns the replacement for the parameter's type, places it where the
 * object or its parent was, starts its Tree or EffectController, plays the destroy sound and
 * destroys the original.
 */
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
		GameObject replacement = PoolManager.Instance.SpawnDestroyObject(mDestroyParam.type);
		Transform target = null;
		// DestroyParent removes the parent instead, falling back to this object when it has none.
		if (mDestroyParam.DestroyParent)
		{
			target = base.transform.parent;
		}
		else
		{
			target = base.transform;
		}
		if (target == null)
		{
			target = base.transform;
		}
		// Setup and sound run only when the pool returned an object, but the original is destroyed
		// either way.
		if (replacement != null)
		{
			if (!replacement.activeSelf)
			{
				replacement.SetActive(true);
			}
			if (target.parent != null)
			{
				replacement.transform.parent = target.parent;
			}
			replacement.transform.position = target.position;
			// Trees copy rotation and scale so the replacement matches the original's pose before
			// it falls from the hit position.
			Tree tree = replacement.GetComponent<Tree>();
			if (tree != null)
			{
				replacement.transform.rotation = target.rotation;
				replacement.transform.localScale = target.localScale;
				tree.NeedDestroy = mDestroyParam.DestroyEffect;
				tree.OnReset();
				tree.OnHitPoint(pos);
			}
			EffectController effect = replacement.GetComponent<EffectController>();
			if (effect != null)
			{
				effect.autoRemove = mDestroyParam.DestroyEffect;
				effect.Play();
			}
			if (mPlayerCrashSE)
			{
				mPlayerCrashSE = false;
			}
			SoundManager.Instance.PlayObjDestroy(mDestroyParam.type, isTrigger, target.position);
		}
		Object.Destroy(target.gameObject);
	}

	protected virtual void OnTriggerEnter(Collider collision)
	{
		if (!(mDestroyParam == null))
		{
			GameObject other = collision.gameObject;
			mPlayerCrashSE = false;
			// For sound-relevant types, walks up from the entering object looking for a
			// PlayerController that is the main role.
			if (NeedPlaySound(mDestroyParam.type))
			{
				Transform parent;
				for (parent = other.transform; parent != null; parent = parent.parent)
				{
					PlayerController player = parent.GetComponent<PlayerController>();
					if (player != null && player.isMainRole)
					{
						mPlayerCrashSE = true;
						break;
					}
				}
			}
			// The hit position passed on is the entering object's pivot, not the contact point.
			Vector3 position = other.transform.position;
			OnHitPoint(position, true);
		}
	}

	/// <summary>
	/// The listed types return true; every other type returns false.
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
