/*
 * Scales a perspective camera's field of view by the UIRoot's manualHeight relative to
 * ManualHeight. It starts from the value captured in Awake, so repeated adjustments never
 * compound. An orthographic camera, a missing root or an inactive object disables the component
 * instead.
 */
using UnityEngine;
using System.Collections;

/*
 * Fit Camera FOV with UIRoot to adjust background image
 */
[RequireComponent(typeof(Camera))]
public class UICameraAdapter : MonoBehaviour {

	public float ManualWidth = 1136f;
	public float ManualHeight = 640f;

	private Camera mCamera = null;
    private float dFiledOfView = 0f;
	private UIRoot mRootUI = null;
	
	void Awake()
	{
		UICamera.onScreenResize += AdjustSize;
        mCamera = this.GetComponentInChildren<Camera>();
		dFiledOfView = mCamera.fieldOfView;
		mRootUI = NGUITools.FindInParents<UIRoot>(gameObject);		
		AdjustSize();
	}
	
	void OnDestroy()
    {
        UICamera.onScreenResize -= AdjustSize;
    }
	
	//when enable again,auto adapt
	void OnEnable()
	{
		AdjustSize();
	}
	
	void AdjustSize()
	{
		//parrel camera is no need to fit screen
		if (mCamera == null || mCamera.orthographic || mRootUI == null || !NGUITools.GetActive(gameObject))
		{
		    // Disabling does not unsubscribe, so a later resize still runs this check.
		    enabled = false;
		}
        else if (NGUITools.GetActive(gameObject))
		{
		    StartCoroutine(UpdateCameraView());
		}
	}
	
	IEnumerator UpdateCameraView()
	{
		yield return new WaitForFixedUpdate();
		
		float deviceW = Screen.width;
		float deviceH = Screen.height;
		
		float scale = mRootUI.manualHeight/ManualHeight;
		// For example, a base of 60 with manualHeight 720 and ManualHeight 640 gives 60 * 1.125 =
		// 67.5.
		float filedOfView = dFiledOfView*scale;
		mCamera.fieldOfView = filedOfView;
	}
}
