/*
 * Fades every UIWidget under this object from transparent toward half opacity. Awake gathers the
 * widgets once and hides them. FadeIn activates the object and sets a target alpha of 0.5, which
 * Update approaches with a spring each frame, using real time. The collider is on only while alpha
 * is not zero, so the layer catches input only once it shows. FadeOut sets the target to zero and
 * deactivates the object at once.
 */
using UnityEngine;

public class FadeModalLayer : MonoBehaviour
{
    private GameObject cache;

    private UIWidget[] mWidgets;

    protected float mTarget;

    protected float mCurrent;

    protected float appearSpeed = 10f;

    void Awake()
    {
        cache = gameObject;
        mWidgets = cache.GetComponentsInChildren<UIWidget>();
        SetAlpha(0f);
    }

    public void FadeIn()
    {
        NGUITools.SetActive(cache, true);
        SetAlpha(0f);
        mCurrent = 0f;
        mTarget = 0.5f;
    }

    public void FadeOut()
    {
        mTarget = 0f;
        NGUITools.SetActive(gameObject, false);
    }

    void Update()
    {
        if (mCurrent != mTarget)
        {
            mCurrent = NGUIMath.SpringLerp(mCurrent, mTarget, appearSpeed, RealTime.deltaTime);
            // SpringLerp only nears its target, so the value snaps to it within 0.001; that lets
            // mCurrent equal mTarget and stops the updates.
            if (Mathf.Abs(mCurrent - mTarget) < 0.001f)
            {
                mCurrent = mTarget;
            }
            SetAlpha(mCurrent);
        }
    }

    protected void SetAlpha(float val)
    {
        for (int i = 0, imax = mWidgets.Length; i < imax; i++)
        {
            UIWidget widget = mWidgets[i];
            Color color = widget.color;
            color.a = val;
            widget.color = color;
        }

        Collider col = GetComponent<Collider>();
        if (col != null)
        {
            col.enabled = !(val == 0f);
        }
    }
}
