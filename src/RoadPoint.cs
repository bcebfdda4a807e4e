/*
 * Tags each road point and sets its Level from how many RoadPoint parents are stacked directly
 * above it.
 */
using UnityEngine;

public class RoadPoint : MonoBehaviour
{
    public int Level;

    public void Awake()
    {
        this.gameObject.tag = "RoadPoint";
    }

    public void Start()
    {
	    Transform tran = this.transform;
	    // The count stops at the first parent without a RoadPoint, so A > B > C gives C a Level of
	    // 2. This is added to any inspector value.
	    while(tran.parent != null && tran.parent.GetComponent<RoadPoint>() != null)
	    {
	        ++Level;
	        tran = tran.parent;
	    } 
    }
}
