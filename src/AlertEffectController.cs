/*
 * Animates a sprite in three timed phases driven from Update: a fade-in while shrinking from 1.4x
 * toward 0.95x of its resting scale, a hold at resting scale, then a fade-out while growing toward
 * 2x. The PlayAnim overloads reset the timer and phase and start the loop. PlayStopAnim jumps
 * straight to the fade-out. Finishing, or calling StopAnim, hides the sprite, runs the stored
 * callback once and can destroy the object.
 */
using UnityEngine;

public class AlertEffectController : MonoBehaviour 
{
    public UISprite effectSprite;

    /// <summary>
    /// Resting scale captured in Awake; every phase scales relative to it.
    /// </summary>
    Vector3 mDefScale;

    bool mIsAnim;
    System.Action mCallback;
    bool mIsDestroy;
    float mAnimTimer;
    /// <summary>
    /// Index into mAnimTime: 0 is the fade-in, 1 the hold, 2 the fade-out.
    /// </summary>
    int mAnimState;

    float mStartScale = 1.4f;
    float mEndScale = 2f;
    /// <summary>
    /// Duration in seconds of each phase; PlayAnim(float) overwrites the hold entry, and the new
    /// value stays for later plays.
    /// </summary>
    float[] mAnimTime = new float[] { 0.2f, 2f, 0.3f };

    protected virtual void Awake()
    {
        mDefScale = effectSprite.transform.localScale;
    }

    // Update is called once per frame
    protected virtual void Update()
    {
        TextAnimation(Time.deltaTime);
    }

    public void PlayAnim(bool destroy, System.Action callback = null)
    {
        PlayAnim(callback);

        // Set after the call because PlayAnim(callback) resets mIsDestroy to false.
        mIsDestroy = destroy;
    }

    public void PlayAnim(System.Action callback = null)
    {
        mIsDestroy = false;
        mCallback = callback;

        // Starts invisible and enlarged so the first frame of the fade-in does not flash at full
        // size.
        effectSprite.color = new Color(1f, 1f, 1f, 0f);
        effectSprite.transform.localScale = mDefScale * mStartScale;
        mAnimTimer = 0f;
        mAnimState = 0;

        mIsAnim = true;
    }

    public void PlayAnim(float showTime, System.Action callback = null)
    {
        mAnimTime[1] = showTime;
        PlayAnim(callback);
    }

    public void PlayStopAnim()
    {
        if (!mIsAnim)
            return;

        // The callback is dropped, so an animation stopped this way finishes without notifying;
        // the fade-out starts from full alpha and scale 1 whatever the current visuals are.
        mCallback = null;
        mAnimState = 2;
        mAnimTimer = 0;
    }

    public void StopAnim()
    {
        effectSprite.color = new Color(1f, 1f, 1f, 0f);
        effectSprite.transform.localScale = mDefScale;

        mIsAnim = false;

        EffectEnd();
    }

    protected virtual void EffectEnd()
    {
        if (mCallback != null)
        {
            mCallback();
            // Cleared after the call so a later StopAnim does not fire it again.
            mCallback = null;
        }

        if (mIsDestroy)
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    void TextAnimation(float deltaTime)
    {
        if (!mIsAnim)
            return;

        // Read before the phase can advance, so each branch compares against its own phase's
        // duration.
        float showTime = mAnimTime[mAnimState];

        mAnimTimer += deltaTime;
        if (mAnimState == 0)
        {
            if (mAnimTimer < showTime)
            {
                // Sine ease over a quarter turn: at 0.1 s of the 0.2 s fade-in, sin(45°) ≈ 0.707
                // gives alpha 0.707 and scale Lerp(1.4, 0.95, 0.707) ≈ 1.08.
                float alphaPecent = Mathf.Sin(90f * mAnimTimer / showTime * Mathf.Deg2Rad);
                float scalePercent = Mathf.Lerp(mStartScale, 0.95f, alphaPecent);
                effectSprite.color = new Color(1, 1, 1, alphaPecent);
                effectSprite.transform.localScale = mDefScale * scalePercent;
            }
            else
            {
                // Snaps to full alpha and resting scale, since the last eased frame stops short of
                // the end values.
                effectSprite.color = Color.white;
                effectSprite.transform.localScale = mDefScale;
                mAnimTimer = 0;

                mAnimState++;
            }
        }
        else if (mAnimState == 1)
        {
            effectSprite.transform.localScale = mDefScale;
            if (mAnimTimer > showTime)
            {
                mAnimTimer = 0;

                mAnimState++;
            }
        }
        else
        {
            if (mAnimTimer < showTime)
            {
                float alphaPecent = Mathf.Sin(90f * mAnimTimer / showTime * Mathf.Deg2Rad);
                float scalePercent = Mathf.Lerp(1f, mEndScale, alphaPecent);
                // Alpha falls as scale grows: halfway through the 0.3 s fade-out alpha is about
                // 0.29 and scale about 1.71.
                effectSprite.color = new Color(1, 1, 1, 1 - alphaPecent);
                effectSprite.transform.localScale = mDefScale * scalePercent;
            }
            else
            {
                StopAnim();
            }
        }
    }
}
