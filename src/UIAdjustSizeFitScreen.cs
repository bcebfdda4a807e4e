/*
 * Resizes its UIWidget to the size GameManager reports, both at Start and on every screen resize,
 * rounding each side up, so 1136.2 becomes 1137.
 */
using UnityEngine;

public class UIAdjustSizeFitScreen : MonoBehaviour {

    void Start()
    {
        ScreenSizeChanged();
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged()
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
        {
            Vector2 tmp = GameManager.Instance.GetScreen();
            widget.width = Mathf.CeilToInt(tmp.x);
            widget.height = Mathf.CeilToInt(tmp.y);
        }
    }
}
