/*
 * Recomputes the UIRoot's manual height once after start and once after each screen resize, so the
 * GameManager default width fits the screen. When the screen is narrower than the default aspect,
 * the height becomes DefaultScreenX divided by the screen aspect; otherwise it is DefaultScreenY.
 */
using UnityEngine;

public class UIRootFixedSizeOnWidth : MonoBehaviour
{
    private UIRoot uiroot;
    private bool mAdjustScale = false;

    void Start()
    {
        uiroot = GetComponent<UIRoot>();
        UICamera.onScreenResize += ScreenSizeChanged;
        mAdjustScale = true;
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged()
    {
        mAdjustScale = true;
    }

    void Update()
    {
        if (mAdjustScale)
        {
            mAdjustScale = false;

            float targetAspect = Screen.width * 1.0f / Screen.height;

            if(GameManager.DefaultAspect > targetAspect)
            {
                // Example: DefaultScreenX 1136 on a 4:3 screen (aspect 1.333) gives manualHeight
                // floor(1136 / 1.333) = 852.
                int height = Mathf.FloorToInt(GameManager.DefaultScreenX / targetAspect);
                uiroot.manualHeight = height;
            }
            else
            {
                uiroot.manualHeight = (int)GameManager.DefaultScreenY;
            }
        }
    }
}
