/*
 * Updates the sniper scope overlay each frame: the left bar tracks the local player's hp and the
 * right bar shows fire cooldown from the OnCoolDown event. When the camera has a sniper target,
 * the target icon spins and the outer ring shows and plays a scale-in animation. Centering on the
 * target swaps both sprites and plays a sound once. Losing the target resets the sprites, the
 * flags and the icon rotation.
 */
using UnityEngine;
using game_common.net_msg;
using OzNet.Client;

public class SniperScopeController : MonoBehaviour {
    [SerializeField] private UISprite mLeftProgress;
    [SerializeField] private UISprite mRightProgress;     
    [SerializeField] private Transform mTargetIcon;
    [SerializeField] private UISprite mCenter;
    [SerializeField] private UISprite mCenterOut;
    [SerializeField] AudioClip centerSE;
    private float mProgress;
    private bool mIsCenter;
    private bool mIsTargetAnim;
    private bool mIsCenterOutAnim;
    private float mAnimTimer;
    private readonly float mAnimIntervalTime = 0.5f;
    
    void Start() {
        // Subscribed here and removed in OnDestroy, so the handler never outlives this object.
        OnFireClick.OnCoolDown += FireCoolDownHandler;
    }
    void OnDestroy() {
        OnFireClick.OnCoolDown -= FireCoolDownHandler;
    }
    
    /// <summary>
    /// Sets the hp bar straight to the current ratio on enable, so it does not ease in from a stale
    /// value.
    /// </summary>
    void OnEnable() {
        DungeonPlayerInfo info = DungeonManager.instance.GetPlayer(PlayerData.instance.playerId);
        if (info != null) {
            float hpRate = (float)info.hp / info.tankdata.maxhp;
            mLeftProgress.fillAmount = hpRate;
        }
    }
	void Update () {
        DungeonPlayerInfo info = DungeonManager.instance.GetPlayer(PlayerData.instance.playerId);
        if (info != null) {
            float hpRate = (float)info.hp / info.tankdata.maxhp;
            // Eases toward the hp ratio by a factor of Time.deltaTime times 5 each frame instead
            // of jumping to it.
            mLeftProgress.fillAmount = Mathf.Lerp(mLeftProgress.fillAmount, hpRate, Time.deltaTime * 5);
        }
	    var tank = CameraSmoothFollow.Instance.SniperTargetTank;
	    mIsTargetAnim = tank!=null;
	    if(mIsTargetAnim) {
            // mAnimTimer resets only on the first frame of a new target, so the scale animation
            // plays once per acquisition.
            if (!mIsCenterOutAnim) {
                mAnimTimer = 0.0f;
                mIsCenterOutAnim = true;
            }
	        mCenterOut.gameObject.SetActive(true);
            mTargetIcon.Rotate(0, 0, Time.deltaTime * 80.0f);
            if(CameraSmoothFollow.Instance.SniperCenter) {
                // mIsCenter makes the sprite swap and sound happen only on entering the centered
                // state, not on every centered frame.
                if (!mIsCenter) {
                    mIsCenter = true;
                    mCenter.spriteName = "miaozhunjing7";
                    mCenterOut.spriteName = "miaozhunjing10";
                    SoundManager.Instance.PlayOneShot(centerSE);
                }
            }else {
                if (mIsCenter) {
                    mCenter.spriteName = "miaozhunjing8";
                    mCenterOut.spriteName = "miaozhunjing6";
                    mIsCenter = false;
                }
            }
	    }else {
	        mCenterOut.gameObject.SetActive(false);
            mCenter.spriteName = "miaozhunjing8";
            mCenterOut.spriteName = "miaozhunjing6";
	        mIsCenterOutAnim = false;
	        mIsCenter = false;
            mTargetIcon.rotation = Quaternion.identity;
	    }
        AnimationHandler(Time.deltaTime);
	}

    private void FireCoolDownHandler(float t) {
        mProgress = t;
        // The bar shows 1 minus the cooldown value, so a value of 0.25 fills it to 0.75.
        mRightProgress.fillAmount = 1 - mProgress;
    }
    
    private void AnimationHandler(float deltaTime) {
        if(!mIsCenterOutAnim) {
            return;
        }
         
        mAnimTimer += deltaTime;
        if(mAnimTimer < mAnimIntervalTime) {
            // Over 0.5 s the scale eases from 1.6 to 1.0 along a quarter sine. At 0.25 s, sin 45°
            // is about 0.707, giving a scale of about 1.18; after 0.5 s it holds at 1.
            float tmpTime = Mathf.Sin(90.0f * mAnimTimer / mAnimIntervalTime * Mathf.Deg2Rad);
            var tmpScale = Mathf.Lerp(1.60f, 1.0f, tmpTime);
            mCenterOut.transform.localScale = Vector3.one * tmpScale;
        }else {
            mCenterOut.transform.localScale = Vector3.one;
        }
    }
}
