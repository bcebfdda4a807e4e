/*
 * Relays fall end to the parent Tree, with the effect ten units along local up.
 */
using UnityEngine;

public class TreeEffectController : MonoBehaviour 
{

	Tree mTree;

	void Start()
	{
		mTree = transform.parent.GetComponent<Tree>();
	}


	public void OnTreeFallEnd()
	{
		if (mTree!=null)
		{
			mTree.OnTreeFallEnd(transform.position + transform.up*10f);
		}
	}

}
