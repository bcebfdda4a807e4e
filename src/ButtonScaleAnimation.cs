/*
 * One frame after Start, builds an animation clip for a press effect. The x and y scale curves
 * start and end at the current scale, with a key at half of dEndTime at 80% of the x scale. When a
 * BorderSprite child exists, constant 1.0 scale curves are also set on that path.
 */
using UnityEngine;
using System.Collections;

public class ButtonScaleAnimation : MonoBehaviour
{
    Transform mTrans;
    Transform mBorder;

    [SerializeField]
    private float dEndTime = 1.0f;

    void Awake()
    {
        mTrans = this.transform;
        if (mTrans.childCount > 0)
        {
            // Searches direct children by this name only; mBorder stays null when there is no
            // match.
            mBorder = mTrans.FindChild("BorderSprite");
        }
    }

    void Start()
    {
        StartCoroutine(OnAniamtion());
    }

    IEnumerator OnAniamtion()
    {
        // The scale is read after the first frame has ended, not in Start itself.
        yield return new WaitForEndOfFrame();

        var clip = new AnimationClip();

        clip.ClearCurves();
        var curveX = AnimationCurve.EaseInOut(0.0f, mTrans.localScale.x, dEndTime, mTrans.localScale.x);
        // Example: scale 1 with dEndTime 1 gives keys of 1 at 0s, 0.8 at 0.5s and 1 at 1s. The y
        // curve's midpoint also uses the x scale.
        curveX.AddKey(dEndTime/2,mTrans.localScale.x * 0.8f);
        var curveY = AnimationCurve.EaseInOut(0.0f, mTrans.localScale.y, dEndTime, mTrans.localScale.y);
        curveY.AddKey(dEndTime/2, mTrans.localScale.x * 0.8f); 
        clip.SetCurve(string.Empty, typeof(Transform), "localScale.x", curveX);
        clip.SetCurve(string.Empty, typeof(Transform), "localScale.y", curveY);

        if (mBorder != null)
        {
            var curveX1 = AnimationCurve.EaseInOut(0.0f, mBorder.localScale.x, dEndTime, mBorder.localScale.x);
            curveX.AddKey(dEndTime / 2, mBorder.localScale.x * 1.2f); 
            var curveY1 = AnimationCurve.EaseInOut(0.0f, mBorder.localScale.y, dEndTime, mBorder.localScale.y);
            curveY.AddKey(dEndTime / 2, mBorder.localScale.x * 1.2f); 

            clip.SetCurve("/BorderSprite", typeof(Transform), "localScale.x", AnimationCurve.EaseInOut(0.0f, 1.0f, dEndTime, 1.0f));  
            clip.SetCurve("/BorderSprite", typeof(Transform), "localScale.y", AnimationCurve.EaseInOut(0.0f, 1.0f, dEndTime, 1.0f));  
        }
    }

}
