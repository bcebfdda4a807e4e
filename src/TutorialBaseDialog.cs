/*
 * A tutorial dialog that slides in vertically and fades from alpha 0 to 1, stays open for a
 * countdown, and then closes itself with DialogState.Ok. WindowFadeIn and WindowFadeOut set the
 * start and end positions and alphas, and then arm a 0.2 s animation. Update advances that
 * animation every frame and also runs the countdown. When an AlertEffectController is assigned,
 * the slide is skipped. The effect plays instead, and its end callback finishes the dialog. A
 * BlinkController is either created on the OK button or revealed half a second after Start.
 */
using UnityEngine;

public class TutorialBaseDialog : CustomWindow 
{
	[SerializeField]
	private float AlertEffectShowTime = 2f;

	[SerializeField]
	private BlinkController mBlink;
	[SerializeField]
	private AlertEffectController mEffect;

	private float mShowTime = 5f;
	private float mIntervalTime = 1f;
	private bool mIsTimer = false;
	private float mShowTimer = 0f;
	private bool mIsCloseTips = false;
	private float mIntervalTimer = 0f;
	private float mFadeTime = 0.2f;
	private bool mIsFadeAnim = false;
	private float mFadeTimer = 0f;
	private float mAlphaFrom = 0f;
	private float mAlphaTo = 0f;
	private UILabel mLabel;

	private UIWidget _widget;

	/// <summary>
	/// Lazily caches the UIWidget on mTrans, and stays null while mTrans is null. SetAlpha skips
	/// its work in that case.
	/// </summary>
	private UIWidget mContainer
	{
		get{
			if(_widget == null && mTrans != null)
			{
				_widget = mTrans.GetComponent<UIWidget>();
			}
			return _widget;
		}
	}

	/// <summary>
	/// Besides setting the duration, this is the only place mLabel is fetched from the blink
	/// object, so the countdown text in Update appears only after this call.
	/// </summary>
	public void SetShowTime(float time)
	{
		mShowTime = time;
		mLabel = mBlink.GetComponent<UILabel>();
	}

	public override void WindowFadeIn()
	{
		// Ignores new fade requests while an animation runs, so a running slide is never restarted
		// halfway.
		if(mIsFadeAnim)
			return;

		OnFadeIn();

		// With an alert effect, OnFadeIn has already started the effect, so no slide is set up.
		if(mEffect != null)
			return;

		mFadeType = mDialogInfo.mFadeType;
		mWindwoSize = mDialogInfo.mWindwoSize;
		
		Vector2 tParentSize = Vector2.zero;
		
		UIWidget tParent = this.mTrans.parent.GetComponent<UIWidget>();
		if(tParent == null)
		{
			tParentSize = NGUIMath.CalculateRelativeWidgetBounds(this.mTrans.parent).size;
		}
		else
		{
			tParentSize = new Vector3(tParent.width, tParent.height);
		}

		// The window slides up by half its height. For example, with a parent height of 720 and a
		// window height of 200, y goes from 260 to 160.
		vMoveFrom = new Vector3(vOffsetFrom.x, tParentSize.y * 0.5f - mWindwoSize.y * 0.5f, 0);
		vMoveTo = new Vector3(vOffsetTo.x, tParentSize.y * 0.5f - mWindwoSize.y, 0f);
		vScaleFrom = Vector3.one;
		vScaleTo = Vector3.one;
		mAlphaFrom = 0f;
		mAlphaTo = 1f;

		StartFadeAnimation();
	}

	public override void WindowFadeOut()
	{
		if(mIsFadeAnim)
			return;
		
		// With an alert effect, closing is handled by EffectEndHandler instead.
		if(mEffect != null)
			return;

		mFadeType = mDialogInfo.mFadeType;
		mWindwoSize = mDialogInfo.mWindwoSize;
		
		if(mTrans == null)
		{
			mPhase = DialogPhase.None;
			return;
		}

		mPhase = DialogPhase.FadeOut;

		Vector2 tParentSize = Vector2.zero;
		
		UIWidget tParent = this.mTrans.parent.GetComponent<UIWidget>();
		if(tParent == null)
		{
			tParentSize = NGUIMath.CalculateRelativeWidgetBounds(this.mTrans.parent).size;
		}
		else
		{
			tParentSize = new Vector3(tParent.width, tParent.height);
		}
		
		// Reverses the fade-in path, so the window slides back down by half its height while
		// fading out.
		vMoveTo = new Vector3(vOffsetFrom.x, tParentSize.y * 0.5f - mWindwoSize.y * 0.5f, 0);
		vMoveFrom = new Vector3(vOffsetTo.x, tParentSize.y * 0.5f - mWindwoSize.y, 0f);
		vScaleFrom = Vector3.one;
		vScaleTo = Vector3.one;
		mAlphaFrom = 1f;
		mAlphaTo = 0f;

		StartFadeAnimation();
	}

	protected override void OnFadeIn()
	{
		base.OnFadeIn();
		OffsetFrom = new Vector3(0f, 0.0f);
		OffsetTo = new Vector3(0f, 150.0f);
		if(mEffect !=null)
		{
			mEffect.PlayAnim(AlertEffectShowTime, EffectEndHandler);
		}
	}

	/// <summary>
	/// Snaps to the start position now, so the first frame does not flash at the old position.
	/// </summary>
	private void StartFadeAnimation()
	{
		mIsFadeAnim = true;
		mFadeTimer = 0f;
		mTrans.localPosition = vMoveFrom;
	}

	private void FadeAnimationEx(float deltaTime)
	{
		if(mIsFadeAnim)
		{
			mFadeTimer += deltaTime;
			
			// The time fraction drives both alpha and position. When time runs out, both are
			// snapped to their end values and OnFadeFinish is called once.
			if(mFadeTimer <= mFadeTime)
			{
				float tLerp = mFadeTimer / mFadeTime;
				float tLerpAlpha = Mathf.Lerp(mAlphaFrom, mAlphaTo, tLerp);
				SetAlpha(tLerpAlpha);
				mTrans.localPosition = Vector3.Lerp(vMoveFrom, vMoveTo, tLerp);
			}
			else
			{
				mIsFadeAnim = false;
				SetAlpha(mAlphaTo);
				mTrans.localPosition = vMoveTo;
				OnFadeFinish();
			}
		}
	}
	
	private void SetAlpha(float a)
	{
		if(mContainer != null)
		{
			Color c = mContainer.color;
			c.a = a;
			mContainer.color = c;
		}
	}

	protected override void Start()
	{
		base.Start();
		
		mIsTimer = true;
		mShowTimer = 0.0f;
		mIntervalTimer = 0.0f;

		// With no blink assigned, one is added to the OK button. An assigned blink is hidden first
		// and shown later.
		if(mBlink == null)
		{
			if(mButtonOk != null)
			{
				mBlink = mButtonOk.AddComponent<BlinkController>();
			}
		}
		else
		{
			mBlink.gameObject.SetActive(false);
			// Invoke looks the method up by name, so renaming ShowBlink breaks this delayed call.
			this.Invoke("ShowBlink", 0.5f);
		}
	}

	private void ShowBlink()
	{
		if(mBlink != null)
		{
			mBlink.gameObject.SetActive(true);
			mBlink.OnBlink();
		}
	}

	private void EffectEndHandler()
	{
		// Marks the dialog as closed with Ok before finishing, as a completed fade-out would.
		mPhase = DialogPhase.FadeOut;
		mState = DialogState.Ok;
		OnFadeFinish();
	}
	
	void Update () 
	{
		FadeAnimationEx(Time.deltaTime);
		
		if(mIsTimer)
		{
			mShowTimer += Time.deltaTime;
			
			// For example, with mShowTime 5 and 3.2 s elapsed, the label shows 2, the ceiling of
			// the remaining 1.8 s.
			if(mShowTimer > mShowTime)
			{
				mIsTimer = false;

				CloseWindow(DialogState.Ok);
			}
			else
			{
				if(mLabel != null)
					mLabel.text = string.Format("(点击屏幕任意位置继续 倒计时{0})", Mathf.CeilToInt(mShowTime - mShowTimer));
			}

			// mIntervalTimer only wraps every mIntervalTime seconds and drives nothing else here.
			if(mIsCloseTips)
			{
				mIntervalTimer += Time.deltaTime;
				if(mIntervalTimer > mIntervalTime)
				{
					mIntervalTimer = 0f;
				}
			}
		}
	}
}
