/*
 * Keeps the UIRoot's design width at ManualWidth by setting manualHeight from the screen aspect on
 * Awake and at every fixed step, so 1136 on a 2400x1080 screen gives 511.
 */
using UnityEngine;

public class UIRootExtend : MonoBehaviour {
	
	private UIRoot uiroot;
	public int ManualWidth = 1136;
	public int ManualHeight = 640;

	void Awake () {
		uiroot = GetComponent<UIRoot>();
		FixedUpdate();
	}
	
	void FixedUpdate () {
        uiroot.manualHeight = Mathf.RoundToInt(System.Convert.ToSingle(ManualWidth) / Screen.width * Screen.height);
	}

    private float GetCameraFOV(float current)
    {
        float rate = System.Convert.ToSingle(uiroot.manualHeight) / 640;
        return current * rate;
    }
}
