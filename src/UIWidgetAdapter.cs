/*
 * Sets a widget's height so that it spans the screen once the screen width is mapped to a
 * reference resolution chosen from StandardPlatform and DefaultOrientation. With IsPerfecet, the
 * width is also set to keep the reference aspect. Awake stores the starting size, picks the
 * reference resolution, then adjusts once if AwakeUpdate is set. FixedUpdate is Unity's fixed-step
 * callback, so the adjustment also repeats on every physics step.
 */
using UnityEngine;

public class UIWidgetAdapter : MonoBehaviour
{
    public enum StandardType
    {
        IPHONE5,
        IPHONE4

    }

    public enum Orientation
    {
        Portrait,
        Landscape,
        Rotation
    }

    [SerializeField]
    private bool IsPerfecet;

    [SerializeField]
    private Orientation DefaultOrientation = Orientation.Landscape;
    [SerializeField]
    private bool AwakeUpdate = true;
    
    [SerializeField]
    private StandardType StandardPlatform ;

    private UIWidget widget;
    private int height;
    private int width;

    private int oriHeight;
    private int oriWidth;

    private int resHeight;
    private int resWidth;
    
    void Awake()
    {
        widget = GetComponent<UIWidget>();
        
        oriHeight = widget.height;
        oriWidth = widget.width;
        
        BaseResolution();

        if(AwakeUpdate)
        {
            FixedUpdate();
        }
    }

    private void ScreenSizeChanged()
    {
        FixedUpdate();
    }

    private void FixedUpdate()
    {
        // For Rotation nothing is adjusted, and BaseResolution leaves the reference size at zero.
        if (DefaultOrientation == Orientation.Landscape || DefaultOrientation == Orientation.Portrait)
        {
            // Multiplying before dividing keeps integer precision. Example: Landscape IPHONE5
            // (1136x640) on a 1024x768 screen gives 768 * 1136 / 1024 + 4 = 856.
            height = Screen.height * resWidth / Screen.width + 4;
            if (widget.height != height)
            {
                widget.height = height;
            }
            if (IsPerfecet)
            {
                // Continuing the example, width = 1136 * 856 / 640 + 4 = 1519 + 4 = 1523.
                width = resWidth * height / resHeight + 4;
                if (widget.width != width)
                {
                    widget.width = width;
                }
            }
        }
    }

    private void BaseResolution()
    {
        // Only these two platforms with Landscape or Portrait set a reference resolution.
        if (StandardPlatform == StandardType.IPHONE4)
        {
            if (DefaultOrientation == Orientation.Landscape)
            {
                resWidth = 960;
                resHeight = 640;
            }
            else if (DefaultOrientation == Orientation.Portrait)
            {
                resWidth = 640;
                resHeight = 960;
            }
        }
        else if (StandardPlatform == StandardType.IPHONE5)
        {
            if (DefaultOrientation == Orientation.Landscape)
            {
                resWidth = 1136;
                resHeight = 640;
            }
            else if (DefaultOrientation == Orientation.Portrait)
            {
                resWidth = 640;
                resHeight = 1136;
            }
        }
    }
}
