/*
 * Fades a UISprite's alpha with an AnimationClip built at runtime. It goes from 0.1 to 1 on
 * fade-in and back to 0.1 on fade-out, over 0.5 s with ease in and out. An animation event at the
 * clip's end calls OnFadeFinish. That moves the phase from FadeIn to Showing, and from any other
 * phase to None.
 */
using UnityEngine;
using Com.Game.Events;
using Com.Game.Data;
using Com.Game.Manager;
using Com.Game.Module;

public class WindowFadeColor : MonoBehaviour {
	public enum DialogPhase
	{
		None = 0,
		FadeIn = 1,
		FadeOut = 2,
		Showing = 3
	}
	
	private UISprite mSprite;
	private Transform mTrans;
	private DialogPhase mPhase = DialogPhase.None;
	
	void Awake ()
	{
		mSprite = GetComponent<UISprite>();
		if (mSprite == null)
		{
			mSprite = gameObject.AddComponent<UISprite>();
		}
		mTrans = transform;

	}
	
	/// <summary>
	/// True为渐入，false为渐隐出去
	/// </summary>
	public void FadeToCenter( bool inFade)
	{
		if(inFade)
		{
			mPhase = DialogPhase.FadeIn;
			FadeColor(0.1f, 1f, 0.5f);
		}
		else
		{
			mPhase = DialogPhase.FadeOut;
			FadeColor(1f, 0.1f, 0.5f);
		}
	}
	
	protected void FadeColor(float from, float to, float time)
	{
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null)
		{
			sprite.enabled = true;
		}
		
        UnityEngine.AnimationClip clip = new UnityEngine.AnimationClip();
        clip.ClearCurves();
		float endTime = time ;
		
		
        UnityEngine.AnimationCurve colorCurve = UnityEngine.AnimationCurve.EaseInOut(0, from, time, to);
        // The empty path targets this object, and the curve drives the alpha of UISprite's
        // serialized mColor field.
        clip.SetCurve("", typeof(UISprite), "mColor.a", colorCurve);
        
        UnityEngine.AnimationEvent eventCurrent = new UnityEngine.AnimationEvent();
        eventCurrent.functionName = "OnFadeFinish";
        eventCurrent.time = endTime;
        clip.AddEvent(eventCurrent);
		
		
		UnityEngine.Animation ani = mTrans.GetComponent<UnityEngine.Animation>();
		if (animation == null)
		{
			ani = gameObject.AddComponent<UnityEngine.Animation>();
		}
        // Each call builds a new clip and registers it under the same name before playing it.
        ani.AddClip(clip, "FadeColorAnimation");
		
		mTrans.GetComponent<UnityEngine.Animation>().Play("FadeColorAnimation");
		
 	
	}
	
	public void OnFadeFinish()
	{
		
		if(mPhase == DialogPhase.FadeIn)
		{
			mPhase = DialogPhase.Showing;
		}
		else
		{
			mPhase = DialogPhase.None ;
		}
	}

}
