/*
 * Topples a tree by animation. OnHitPoint yaws the root to face away from the hit and plays
 * "fall". OnTreeFallEnd spawns a leaf or plain pooled effect and despawns the tree four seconds
 * later when NeedDestroy is set.
 */
using UnityEngine;

public class Tree : MonoBehaviour 
{

	public GameObject adjustTree;
	public bool NeedDestroy = true;
	[SerializeField]
	bool HasLeaf;

	Animator mAnimator;

	void Awake()
	{
		mAnimator = (Animator)GetComponentInChildren(typeof(Animator));
	}

	public void OnReset()
	{
		adjustTree.transform.localRotation = Quaternion.identity;
		mAnimator.transform.localRotation = Quaternion.identity;
	}

	public void OnHitPoint(Vector3 pos)
	{
		
		pos.y = this.transform.position.y;
		Vector3 fallDownDirection = this.transform.position - pos;
		// The root takes the yaw away from the hit, while adjustTree is given the root's old world
		// rotation so it keeps its previous heading.
		float angle = MathUtil.AngleAroundAxis(Vector3.forward ,fallDownDirection,Vector3.up);
		Quaternion tmp = Quaternion.AngleAxis(angle, Vector3.up);
		Quaternion tmp2 = transform.rotation;
        this.transform.rotation = tmp;
		adjustTree.transform.rotation = tmp2;
		mAnimator.Play("fall");
	}
    
    public void OnTreeFallEnd(Vector3 effectPos)
    {
		GameObject leafeffect = null;
		if (HasLeaf)
		{
			leafeffect = PoolManager.Instance.SpawnObject(PoolObjectType.TreeDownLeafEffect);
		}
		else
		{
			leafeffect = PoolManager.Instance.SpawnObject(PoolObjectType.TreeDownEffect);
		}
        leafeffect.transform.position = effectPos;
        EffectController controller = leafeffect.GetComponent<EffectController>();
		controller.Play();

		if (NeedDestroy == true)
		{
			Invoke("DestroyObjectEx", 4);
		}
    }

    void DestroyObjectEx()
    {
        PoolManager.DespawnDestroyObject(gameObject);
    }

}
