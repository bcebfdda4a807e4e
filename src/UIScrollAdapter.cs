/*
 * Rescales a panel's clip region by the ratio of a design aspect to the screen aspect, for a panel
 * that may also carry a CustomScrollView or a UIScrollView. Awake records the original clip and
 * local position, subscribes to screen resizes and runs one adjustment. Each adjustment waits for
 * the end of the frame and computes the clip from the recorded base, so repeated resizes do not
 * compound. It then resets any scroll view and restores the original position.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollAdapter : MonoBehaviour
{
    public float ManualWidth = 1136f;
    public float ManualHeight = 640f;
    public bool ScaleWidth;

    CustomScrollView mScrollView;
    UIScrollView mScrollView2;
    UIPanel mPanel;
    Transform mTrans;
    Vector4 mBaseClip;
    Vector3 mTransP;

    void Awake()
    {
        mPanel = GetComponent<UIPanel>();
        mScrollView = GetComponent<CustomScrollView>();
        mScrollView2 = GetComponent<UIScrollView>();
        mBaseClip = mPanel.baseClipRegion;
        mTrans = mPanel.transform;
        mTransP = mTrans.localPosition;
        
        UICamera.onScreenResize += AdjustSize;

        AdjustSize();
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= AdjustSize;
        
        StopAllCoroutines();
    }

    void AdjustSize()
    {
        if (NGUITools.GetActive(gameObject))
        {
            StartCoroutine(StartAdjust());
        }
    }

    System.Collections.IEnumerator StartAdjust()
    {
        yield return new WaitForEndOfFrame();

        float deviceW = Screen.width;
        float deviceH = Screen.height;

        float aspect = ManualWidth / ManualHeight;
        float deviceAspect = deviceW / deviceH;
        float scale = 0.0f;

        // Example: a 1136x640 design (1.775) on a 1024x768 screen (1.333) gives scale 1.331, so a
        // clip 600 high becomes 798.
        scale = (aspect) / (deviceAspect);

        int width = Mathf.FloorToInt(mBaseClip.z * scale);
        int height = Mathf.FloorToInt(mBaseClip.w * scale);
        int centerX = Mathf.FloorToInt(mBaseClip.x * scale);
        int centerY = Mathf.FloorToInt(mBaseClip.y * scale);

        Vector4 clip;
        if (ScaleWidth)
        {
            clip = new Vector4(centerX, centerY, width, height);
        }
        else
        {
            // Without ScaleWidth only the height and vertical centre change; x and width keep
            // their designed values.
            clip = new Vector4(mBaseClip.x, centerY, mBaseClip.z, height);
        }
        mPanel.baseClipRegion = clip;

        if (mScrollView != null)
        {
            mScrollView.ResetPosition();
        }
        if(mScrollView2 != null)
        {
            mScrollView2.ResetPosition();
        }
        // ResetPosition can move the panel, so the recorded position is put back afterwards.
        mTrans.localPosition = mTransP;
    }
}
