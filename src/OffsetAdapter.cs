/*
 * Keeps a UI element at a fixed distance from its parent widget's top or bottom edge as that
 * widget's height changes, with distances measured on a 640-unit-high layout. Awake records the
 * edge distance once. Update repositions the element when the parent height drifts, and for Center
 * it aligns the element's world y with the parent's.
 */
using UnityEngine;

public class OffsetAdapter : MonoBehaviour {

	public enum Anchor
	{
		Center,	
		Left,
		Right,	
		Up,
		Down,
	}
	
	[SerializeField] private bool RunOnce = false;
	[SerializeField] private Anchor Side = Anchor.Center;
	[SerializeField] private UIWidget mParentWidget = null;
	
	private Vector3 LastPosition;
    private float ScaleHeight = 1.0f;
    private Vector3 SideDistance = Vector3.zero;
	private Transform mTrans = null;

    private bool bNeedLerp = true;
	
	void Awake()
	{
		mTrans = transform;
		if (mParentWidget == null)
		{ 
		    mParentWidget = NGUITools.FindInParents<UIWidget>(mTrans.parent);
		}
	    LastPosition = mTrans.localPosition;
		CaculateSide();
	}
	
	void Update()
	{
		if (mParentWidget!=null)
		{
		    float nowh = mParentWidget.height/640.0f;
		    Vector3 pos = mTrans.localPosition;
			float changeScale = Mathf.Abs(ScaleHeight-nowh);
			// Changes under 0.05 of 640, that is 32 units, leave the position as it is.
			if (changeScale>0.05f)//reset pos
			{
				if (Side == Anchor.Up)
				{
					pos.y = mParentWidget.height*0.5f - SideDistance.y;	
				}
				else if (Side == Anchor.Down)
				{
					pos.y = -mParentWidget.height*0.5f - SideDistance.y;	
				}	
				ScaleHeight = nowh;
			}
		    mTrans.localPosition = pos;

            if (Side == Anchor.Center && bNeedLerp)
            {
                pos = mTrans.position;
                pos.y = mParentWidget.transform.position.y;
                mTrans.position = pos;
            }

			if (RunOnce)
				enabled = false;
		}
		
	}
	
	//caculate the side distance
	void CaculateSide()
	{
		if (Side == Anchor.Center)
		{
            SideDistance = LastPosition;
		}
		else if (Side == Anchor.Up)
		{
			// For example, a starting y of 280 gives a top distance of 40; if the parent grows to
			// 720 high, Update places y at 360 - 40 = 320.
			SideDistance = new Vector3(LastPosition.x, 320f-LastPosition.y);
		}
		else if (Side == Anchor.Down)
		{
			SideDistance = new Vector3(LastPosition.x, -320f-LastPosition.y);
		}		
	}
}
