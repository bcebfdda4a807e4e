// Stand-in of the hot-update module's OnFireClickImpl: OnFireClick.Awake adds it by name to the fire button.
// A click fires (OnFireClick.OnFire, no gold ammo) unless the gun reloads; the reload time is what
// OnFireClick.CoolDownHandler last set (the tank's reload_cd), and while it runs the mask and the time
// show it and OnFireClick.OnCoolDown tells the share left (1 just after a shot, 0 when loaded).
using UnityEngine;

public class OnFireClickImpl : MonoBehaviour
{
    UISprite mMask;
    UILabel mTime;
    float mCoolDown;
    float mLeft;

    void Awake()
    {
        OnFireClick.CoolDownHandler += SetCoolDown;
        GetComponent<OnFireClick>().InitCallback(OnClick, delegate(UISprite maskSp, UILabel timeLabel, GameObject fire, UISprite iconSp, GameObject btnChange, UISprite changeIconSp, UILabel changeLabel)
        {
            mMask = maskSp;
            mTime = timeLabel;
        });
        ShowLeft();
    }

    void OnDestroy()
    {
        OnFireClick.CoolDownHandler -= SetCoolDown;
    }

    void SetCoolDown(float time, bool fire)
    {
        mCoolDown = time;
        if (fire)
            mLeft = time;
    }

    void OnClick()
    {
        if (mLeft > 0f)
            return;
        if (OnFireClick.OnFire != null)
            OnFireClick.OnFire(false);
        mLeft = mCoolDown;
    }

    void Update()
    {
        if (mLeft <= 0f)
            return;
        mLeft = Mathf.Max(0f, mLeft - Time.deltaTime);
        ShowLeft();
        if (OnFireClick.OnCoolDown != null)
            OnFireClick.OnCoolDown(mCoolDown > 0f ? mLeft / mCoolDown : 0f);
    }

    void ShowLeft()
    {
        if (mMask != null)
            mMask.fillAmount = mCoolDown > 0f ? mLeft / mCoolDown : 0f;
        if (mTime != null)
            mTime.text = mLeft > 0f ? mLeft.ToString("0.0") : string.Empty;
    }
}
