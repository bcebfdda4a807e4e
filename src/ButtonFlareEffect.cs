/*
 * Builds, once in Awake, a flare child 20 units larger in each dimension than the button's widget
 * bounds, plus an animation clip that scales the flare up threefold while fading its sprite alpha
 * from 1 to 0 over dEndTime seconds. The clip is attached to the flare's Animation component and
 * named in UIPlayAnimation, which plays it.
 */
using UnityEngine;

public class ButtonFlareEffect : MonoBehaviour
{
    UIPlayAnimation mAnimation;
    Transform mTrans;
    GameObject mGameObj;

    [SerializeField]
    private float dEndTime = 1.0f;

    void Awake()
    {
        mTrans = this.transform;
        mGameObj = this.gameObject;
        mAnimation = this.GetComponent<UIPlayAnimation>();
        if (mAnimation == null)
        {
            mAnimation = this.gameObject.AddComponent<UIPlayAnimation>();
        }
        CreateAnimation();
    }

    void CreateAnimation()
    {
        GameObject flare = NGUITools.AddChild(mGameObj, PrefabPool.instance.GetPrefabByKeyName("CommonUI/FlareSprite") as GameObject) as GameObject;
        GameUtil.RefreshShader(flare);
        flare.name = "Flare";

        var widget = flare.GetComponent<UIWidget>();
		if(widget != null)
		{
	        var bounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans);
            // Example: bounds of 200 by 80 give a 220 by 100 flare.
            widget.width = Mathf.FloorToInt(bounds.size.x + 20.0f); 
	        widget.height = Mathf.FloorToInt(bounds.size.y + 20.0f);
	        // One above the deepest widget under the button, so the flare draws on top of it.
	        widget.depth = NGUITools.CalculateNextDepth(mGameObj);
		}
		
		var sprit = flare.GetComponent<UISprite>();
		if(sprit != null)
		{
			sprit.enabled = true;
		}
		
        var clip = new AnimationClip();
        clip.ClearCurves();
		
		if(flare != null)
		{
	        // Scale放大效果
	        var cureX = AnimationCurve.EaseInOut(0.0f, flare.transform.localScale.x, dEndTime, flare.transform.localScale.x * 3.0f); 
	        var cureY = AnimationCurve.EaseInOut(0.0f, flare.transform.localScale.y, dEndTime, flare.transform.localScale.y * 3.0f);
	        // An empty path makes the curves act on the flare object itself, the one holding the
	        // Animation component. For example, a starting scale of 1 grows to 3 by dEndTime.
	        clip.SetCurve(string.Empty, typeof(Transform), "localScale.x", cureX);
	        clip.SetCurve(string.Empty, typeof(Transform), "localScale.y", cureY);
	
	        // 透明度减少
	        var cure = AnimationCurve.EaseInOut(0.0f, 1.0f, dEndTime, 0.0f);
	        clip.SetCurve(string.Empty, typeof(UISprite), "mColor.a", cure);
		}

        var anim = flare.GetComponent<Animation>();
        if (anim == null)
        {
            anim = flare.AddComponent<Animation>();
        }
        // The clip is registered under "flareClip", not as the default clip; UIPlayAnimation plays it
        // by that name.
        anim.AddClip(clip, "flareClip");
        mAnimation.target = anim;
        mAnimation.clipName = "flareClip";
    }
}
