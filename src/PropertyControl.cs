/*
 * Fades the UISprite on its object by building an AnimationClip at runtime. The clip moves alpha
 * from 0.1 to 1 to fade in, or from 1 to 0.1 to fade out, over 0.5 seconds. mPhase tracks the
 * fade: the clip's event calls OnFadeFinish at the end, which turns FadeIn into Showing and any
 * other phase into None.
 */
using UnityEngine;

public class PropertyControl : MonoBehaviour {
	
	public enum DialogPhase
	{
		None,
		FadeIn,
		FadeOut,
		Showing,
	}
	
	[SerializeField] Transform mParentWidget;
	Transform mTrans;
	
	DialogPhase mPhase = DialogPhase.None;
	
	void Awake()
	{
		mTrans = transform;
	}
	
	void FixedUpdate()
	{
		if(mParentWidget != null)
		{
			Vector3 pos = NGUIMath.SpringLerp(mTrans.position, mParentWidget.position, 5, Time.deltaTime);
		}
	}
	
	public void FadeToCenter(bool inFade)
	{
		if(inFade)
		{
			mPhase = DialogPhase.FadeIn;
			
			FadeColor(0.1f, 1.0f, 0.5f);
		}
		else
		{
			mPhase = DialogPhase.FadeOut;
			
			FadeColor(1.0f, 0.1f, 0.5f);
		}
	}
	
	//==渐变成界面布局--设置渐变动画形式
	protected void FadeColor(float from, float to, float time)
	{
		//==渐变前将sprite的alpha设置为0.1, 防止在同一帧渲染大范围白色区域，导致画面性能下降
			
		UISprite sprite = GetComponent<UISprite>();
		
		if(sprite != null)
		{
			// The sprite is enabled before the curve runs so the fade is visible.
			sprite.enabled = true;
		}
		
		AnimationClip clip = new AnimationClip();
		clip.ClearCurves();
		
		float fTime = time;
		AnimationCurve curveAlpha = AnimationCurve.EaseInOut(0, from, time, to);
		
		// The empty path targets this object itself, and the curve drives the UISprite's mColor
		// alpha field.
		clip.SetCurve(string.Empty, typeof(UISprite), "mColor.a", curveAlpha);
		
		AnimationEvent evt = new AnimationEvent();
		
		//==创建动画事件, 绑定回调函数, 比传统Animation更加方便
		evt.functionName = "OnFadeFinish";
		// The event fires at the curve's end time, so OnFadeFinish runs exactly when the fade
		// completes.
		evt.time = fTime;
		clip.AddEvent(evt);
		
        Animation animation = mTrans.GetComponent<Animation>();

		if(animation == null)
		{
			// An Animation component is added on first use and reused afterwards.
			animation = gameObject.AddComponent<Animation>();
		}
		
		animation.AddClip(clip, "FadeColorAnimation");
		mTrans.GetComponent<Animation>().Play("FadeColorAnimation");
	}
	
	public void OnFadeFinish()
	{
		// Only a finished fade-in leads to Showing; a fade-out, or a finish in any other phase,
		// returns to None.
		if(mPhase == DialogPhase.FadeIn)
		{
			mPhase = DialogPhase.Showing;
		}
		else
		{
			mPhase = DialogPhase.None;
		}
	}
}
