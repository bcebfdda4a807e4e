/*
 * Fades an NGUI panel in or out over 0.3 seconds by driving the alpha of a UIWidget on the same
 * GameObject, which is added if missing. Show and Hide only set flags and reset the timer, and
 * Update advances the fade each frame. Subclasses get OnShow after a fade-in completes and OnHide
 * after a fade-out has deactivated the object.
 */
using UnityEngine;

public class LoginPanelAnim : MonoBehaviour
{
    protected bool mIsShow;
    protected bool mIsHide;
    protected float mAnimTimer;
    protected readonly float mAnimTime = 0.3f;

    private UIWidget _mContainer;
    private UIWidget mContainer
    {
        get
        {
            if (_mContainer == null)
            {
                _mContainer = GetComponent<UIWidget>();
                if (_mContainer == null)
                {
                    _mContainer = gameObject.AddComponent<UIWidget>();
                }
            }
            return _mContainer;
        }
    }

    private void OnDestroy()
    {
        NGUITools.Destroy(_mContainer);
    }

    public void Show()
    {
        // Already visible and not fading out: there is no fade, and OnShow is called at once.
        if (gameObject.activeSelf && !mIsHide)
        {
            OnShow();
            return;
        }
        mAnimTimer = 0;
        mIsHide = false;
        mIsShow = true;
        mContainer.gameObject.SetActive(true);
        SetAlpha(0f);
    }

    public void Hide()
    {
        mAnimTimer = 0;
        mIsShow = false;
        mIsHide = true;
    }

    protected virtual void OnShow()
    {
    }
    protected virtual void OnHide()
    {
    }
    protected virtual void Update()
    {
        if (mIsShow)
        {
            mAnimTimer += Time.deltaTime;
            if (mAnimTimer < mAnimTime)
            {
                // Linear fade: for example, 0.15 s into the 0.3 s fade gives alpha 0.5.
                float f = Mathf.Lerp(0f, 1f, mAnimTimer / mAnimTime);
                SetAlpha(f);
            }
            else
            {
                mIsShow = false;
                SetAlpha(1f);
                OnShow();
            }
        }
        if (mIsHide)
        {
            mAnimTimer += Time.deltaTime;
            if (mAnimTimer < mAnimTime)
            {
                // A fade-out always starts from full alpha, so hiding during a fade-in jumps to
                // opaque first.
                float f = Mathf.Lerp(1f, 0f, mAnimTimer / mAnimTime);
                SetAlpha(f);
            }
            else
            {
                mIsHide = false;
                SetAlpha(0f);
                // Deactivating the object also stops Update, so no further frames run until Show
                // reactivates it.
                mContainer.gameObject.SetActive(false);
                OnHide();
            }
        }
    }

    private void SetAlpha(float a)
    {
        Color color = mContainer.color;
        color.a = a;
        mContainer.color = color;
    }
}
