/*
 * After 1.5 seconds, resets to one the scale of this transform and each ancestor up to, but not
 * including, the nearest UIRoot.
 */
using UnityEngine;
using System.Collections;

public class UIPanelFixClip : MonoBehaviour {
	
	void Start()
	{
		StartCoroutine("FixPanel");
	}
	
	IEnumerator FixPanel()
	{
		yield return new WaitForSeconds(1.5f);
		Transform t = this.transform;
		while (t != null && t.gameObject.GetComponent<UIRoot>() == null)
		{
			t.localScale = Vector3.one;
			t = t.parent;
		}
	}
}
