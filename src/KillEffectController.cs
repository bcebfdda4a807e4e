/*
 * Runs a three-phase text animation on top of the base effect's per-frame update. After a
 * one-second delay, the sprite fades in while shrinking from 1.4 times its default scale to
 * default over 0.2 s. It holds for 2 s, then fades out while growing to 2 times over 0.3 s.
 * PlayTextAnim resets the state and starts the sequence.
 */
using UnityEngine;
using OzClient.Graphics.Renderer;

public class KillEffectController : EffectController 
{
	public UISprite			textSprite;
	public UILabel			countText;
	private Vector3			mTextDefScale;
	private readonly float[]	mTextAnimTime = { 0.2f, 2f, 0.3f };	// 动画一，停留时间，动画二的各个阶段的时间
    private float           mTextStartScale = 1.4f;                 // 动画一开始时缩放
	private float				mTextEndScale 	= 2f;					// 动画二结束时缩放
	private bool				mIsTextAnim;
	private float				mTextAnimTimer;
	private int					mTextAnimState;
    private float               mDelayTimer;
    private float               mDelayTime = 1f;

	protected override void Awake () 
	{
		base.Awake();
		// Every phase scales relative to this size, which is captured before any animation runs.
		mTextDefScale = textSprite.transform.localScale;
	}
	
	// Update is called once per frame
	protected override void Update () 
	{
		base.Update();
		TextAnimation(Time.deltaTime);
	}

	// Public
	public void PlayTextAnim(uint count, uint score)
	{
		textSprite.color = new Color(1f, 1f, 1f, 0f);
        textSprite.transform.localScale = mTextDefScale * mTextStartScale;
		mTextAnimTimer = 0f;
		mTextAnimState = 0;
		mIsTextAnim = true;
        mDelayTimer = mDelayTime;
	}
	
	// 效果内部动画
	void TextAnimation(float deltaTime)
	{
		// 未在播放
		if (mIsTextAnim == false)
		{
			return;
		}

        // 延迟
        if (mDelayTimer > 0f)
        {
            mDelayTimer -= deltaTime;
            return;
        }


		float animTime = mTextAnimTime[mTextAnimState];

		// 进场动画
		mTextAnimTimer += deltaTime;
		if (mTextAnimState == 0)
		{
			if (mTextAnimTimer < animTime)
			{
				// t eases from 0 to 1 along a sine curve; halfway through (0.1 s of 0.2 s) gives
				// sin 45° ≈ 0.71, so alpha is 0.71 and scale about 1.12 times default.
				float t = Mathf.Sin(90f*mTextAnimTimer/animTime*Mathf.Deg2Rad);
				float s = Mathf.Lerp(mTextStartScale, 1f, t);
				textSprite.color = new Color(1f,1f,1f,t);
				textSprite.transform.localScale = mTextDefScale * s;
			}
			else 
			{
				// Snapping to full white and default scale removes what is left over from the last
				// partial frame before the hold.
				textSprite.color = Color.white;
				textSprite.transform.localScale = mTextDefScale;

				mTextAnimTimer = 0f;
				mTextAnimState++;
			}
		}
		// 停留
		else if (mTextAnimState == 1)
		{
			if (mTextAnimTimer > animTime)
			{
				mTextAnimTimer = 0f;
				mTextAnimState++;
			}
		}
		// 退场动画
		else 
		{
			if (mTextAnimTimer < animTime)
			{
				float t = Mathf.Sin(90f*mTextAnimTimer/animTime*Mathf.Deg2Rad);
				// Over 0.3 s the same sine t grows scale from 1 to 2 times while alpha falls to 0.
				float s = Mathf.Lerp(1f, mTextEndScale, t);
				textSprite.color = new Color(1f,1f,1f,1f-t);
				textSprite.transform.localScale = mTextDefScale * s;
			}
			else 
			{
				textSprite.color = new Color(1f,1f,1f,0f);
				textSprite.transform.localScale = mTextDefScale;

				// Clearing the flag stops all further work until PlayTextAnim is called again.
				mIsTextAnim = false;
			}
		}
	}
}
