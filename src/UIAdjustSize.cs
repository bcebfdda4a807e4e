/*
 * Scales a UI widget uniformly so that it covers the screen, and scales it again whenever the UI
 * camera reports a resize.
 */
using UnityEngine;

/// <summary>
/// 根据屏幕大小， 自适应背景图尺寸
/// </summary>
[RequireComponent(typeof(UIWidget))]
public class UIAdjustSize : MonoBehaviour 
{
    private UIWidget mWidget;
    private Vector2 mSize;

	// Use this for initialization
	void Start ()
    {
        mWidget = GetComponent<UIWidget>();
        // Recorded once at Start, so every resize scales from the original size and the scaling
        // does not compound.
        mSize = new Vector2(mWidget.width, mWidget.height);

        ScreenSizeChanged();

        UICamera.onScreenResize += ScreenSizeChanged;
	}

    void OnDestroy()
    {
        mWidget = null;

        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    private void ScreenSizeChanged()
    {
        if (mWidget != null)
        {
            Vector2 screenSize = GameManager.Instance.GetScreen();

            float ratioX = 1f;
            // An axis scales only when the screen is larger than the original size on that axis,
            // and the larger ratio wins. For example, 1280x720 on a 1600x720 screen gives ratios
            // 1.25 and 1, so the widget becomes 1600x900.
            if (mSize.x < screenSize.x)
            {
                ratioX = screenSize.x / mSize.x;
            }
            float ratioY = 1f;
            if (mSize.y < screenSize.y)
            {
                ratioY = screenSize.y / mSize.y;
            }

            float ratio = Mathf.Max(ratioX, ratioY);
            Vector2 newSize = (mSize * ratio);
            mWidget.width = (int)newSize.x;
            mWidget.height = (int)newSize.y;
        }
    }
}
