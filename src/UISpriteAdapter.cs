/*
 * Scales a widget's height, and its width when ScaleWidth is set, by the design aspect divided by
 * the screen aspect. The size recorded in Awake is the base each time, and the scaling is applied
 * again on every screen resize.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class UISpriteAdapter : MonoBehaviour
{
    public float ManualWidth = 1136f;
    public float ManualHeight = 640f;
    public bool ScaleWidth = true;

    UIWidget mWidget;
    float dWidth;
    float dHeight;

    void Awake()
    {
        mWidget = GetComponent<UIWidget>();
        dWidth = mWidget.width;
        dHeight = mWidget.height;
        
        UICamera.onScreenResize += AdjustSize;

        AdjustSize();
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= AdjustSize;
    }

    void AdjustSize()
    {
        float deviceW = Screen.width;
        float deviceH = Screen.height;

        float aspect = ManualWidth / ManualHeight;
        float deviceAspect = deviceW / deviceH;
        float scale = 0.0f;

        scale = (aspect) / (deviceAspect);
        // Example: a widget 100 high, designed for 1136x640, on a 960x640 screen gets scale 1.775
        // / 1.5 = 1.183 and height 118.
        mWidget.height = Mathf.FloorToInt(dHeight * scale);
        if(ScaleWidth)
            mWidget.width = Mathf.FloorToInt(dWidth * scale);
    }
}
