/*
 * Scales its object uniformly so a UIWidget fits the screen aspect. BasedOnHeight acts when the
 * screen is at least as wide as GameManager.DefaultAspect, and BasedOnWidth acts when it is no
 * wider. Start applies the scale at once. With runOnlyOnce the component then disables itself and
 * reapplies only on screen resize; otherwise it runs every frame.
 */
using UnityEngine;


public class UIAdjustScaleFitScreen : MonoBehaviour {

    public enum Style
    {
        None,
        BasedOnHeight,
        BasedOnWidth
    }

    public Style style;

	public bool runOnlyOnce = true;
	
    private bool mStarted = false; 
    private UIWidget mWidget = null; 

    void Awake()
    {
        mWidget = this.GetComponent<UIWidget>();
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void Start()
    {
        Update();
        mStarted = true; 
    }

    void ScreenSizeChanged()
    {
        if (mStarted && runOnlyOnce)
            Update();
    }
	
	void Update()
	{
        float screenRC = (Screen.width*1.0f/Screen.height);

        if (style == Style.BasedOnHeight)
		{	
			if (GameManager.DefaultAspect <= screenRC)
			{
                // The scale equals the screen aspect over the widget aspect: a 1136x640 widget on
                // a 2400x1080 screen gets 2.222 / 1.775 ≈ 1.25.
                float newScale = (Screen.width * 1.0f) / (((Screen.height*1.0f) / mWidget.height) * mWidget.width);
                gameObject.transform.localScale = new Vector3(newScale, newScale, newScale);
			}
		}
        else if (style == Style.BasedOnWidth)
        {
            if (GameManager.DefaultAspect >= screenRC)
            {
                // This is the same ratio: a 1024x768 screen with a 1136x640 widget gives 1.333 *
                // 640 / 1136 ≈ 0.75.
                float newScale = (mWidget.height) / (mWidget.width / screenRC);
                gameObject.transform.localScale = new Vector3(newScale, newScale, newScale);
            }
            else
            {
                gameObject.transform.localScale = Vector3.one;
            }
        }

        if (runOnlyOnce && Application.isPlaying)
            enabled = false;
	}
}
