/*
 * Adds button handling and result reporting to the fade window. Awake finds the OK, Cancel and
 * Close buttons by name, Start subscribes to their clicks and OnDestroy unsubscribes. A click
 * records a DialogState and fades out. When the fade ends, the callbacks in mDialogInfo get that
 * state at the end of the frame and the object is deactivated. The fade type and window size come
 * from mDialogInfo, which must be set before fading in.
 */
using UnityEngine;
using System.Collections;


public class CustomWindow : BaseFadeWindow
{
    [SerializeField]
    [HideInInspector]
    protected GameObject mButtonOk;

    [SerializeField]
    [HideInInspector]
    protected GameObject mButtonCancel;

    [SerializeField]
    [HideInInspector]
    protected GameObject mButtonClose;

    public DIALOG_INFO mDialogInfo = null;

    protected DialogState mState;

    /// <summary>
    /// Hides the base Awake, so base.Awake is called explicitly to cache the transform first.
    /// </summary>
    new public void Awake()
    {
        base.Awake();

        UIButton[] mButtons = GetComponentsInChildren<UIButton>();
        foreach (UIButton btn in mButtons)
        {
            // Buttons are matched by substring in this order, so a name containing both OK and
            // Cancel counts as OK. When several buttons match the same role, the last one found
            // wins.
            if (btn.name.IndexOf("OK") != -1 || btn.name.IndexOf("Confirm") != -1)
            {
                mButtonOk = btn.gameObject;
            }
            else if (btn.name.IndexOf("Cancel") != -1)
            {
                mButtonCancel = btn.gameObject;
            }
            else if (btn.name.IndexOf("Close") != -1)
            {
                mButtonClose = btn.gameObject;
            }
        }
    }

    protected virtual void Start()
    {
        EventListenerHander(true);
    }


    void OnDestroy()
    {
        EventListenerHander(false);
    }

    public void SetModal(GameObject modal)
    {
        // A click on the modal backdrop cancels when the window has a Cancel or Close button, and
        // confirms otherwise. The bool test on a Unity object is false for null or destroyed
        // objects.
        if (mButtonCancel || mButtonClose)
        {
            UIEventListener.Get(modal).onClick = OnPressButtonCancel;
        }
        else if (mButtonOk)
        {
            UIEventListener.Get(modal).onClick = OnPressButtonOk;
        }
        else
        {
            UIEventListener.Get(modal).onClick = OnPressButtonOk;
        }
    }

    public override void WindowFadeIn()
    {
        // mDialogInfo is dereferenced here, so it must be assigned before fading in.
        mFadeType = mDialogInfo.mFadeType;
        mWindwoSize = mDialogInfo.mWindwoSize;
        base.WindowFadeIn();
    }

    public override void WindowFadeOut()
    {
        // With no dialog info there are no callbacks to run, so the window is destroyed at once
        // instead of animating.
        if (mDialogInfo == null)
        {
            Destroy(gameObject);
            return;
        }
        mFadeType = mDialogInfo.mFadeType;
        mWindwoSize = mDialogInfo.mWindwoSize;
        base.WindowFadeOut();
    }

    public void CloseWindow(DialogState state)
    {
        mState = state;
        // Records the state but skips a second fade-out while one is already running.
        if (mPhase != DialogPhase.FadeOut)
        {
            WindowFadeOut();
        }
    }

    public override void OnFadeFinish()
    {
        // Unlike the base version, the end of fade-in does not mark child panels dirty.
        if (this.mPhase == DialogPhase.FadeIn)
        {
            mPhase = DialogPhase.Showing;
        }
        else if (this.mPhase == DialogPhase.FadeOut)
        {
            // The callbacks are deferred to the end of the frame rather than run from inside the
            // animation event.
            StartCoroutine(DoDialogCallback());
        }
    }

    protected void EventListenerHander(bool add)
    {
        if(add)
        {
            if (mButtonOk != null)
            {
                UIEventListener.Get(mButtonOk).onClick += OnPressButtonOk;
            }
            if (mButtonCancel != null)
            {
                UIEventListener.Get(mButtonCancel).onClick += OnPressButtonCancel;
            }
            if(mButtonClose != null)
            {
                UIEventListener.Get(mButtonClose).onClick += OnPressButtonClose;
            }
        }
        else
        {
            if (mButtonOk != null)
            {
                UIEventListener.Get(mButtonOk).onClick -= OnPressButtonOk;
            }
            if (mButtonCancel != null)
            {
                UIEventListener.Get(mButtonCancel).onClick -= OnPressButtonCancel;
            }
            if (mButtonClose != null)
            {
                UIEventListener.Get(mButtonClose).onClick -= OnPressButtonClose;
            }
        }
    }

    protected void OnPressButtonOk(GameObject go)
    {
        mState = DialogState.Ok;
        WindowFadeOut();
    }
    protected void OnPressButtonClose(GameObject go)
    {
        // Close and Cancel play the close sound; OK plays none.
        AudioManager.instance.Play("Common/Close", false);
        mState = DialogState.Close;
        WindowFadeOut();
    }
    protected void OnPressButtonCancel(GameObject go)
    {
        AudioManager.instance.Play("Common/Close", false);
        mState = DialogState.Cancel;
        WindowFadeOut();
    }

    IEnumerator DoDialogCallback()
    {
        yield return new WaitForEndOfFrame();
        // The callbacks run before the phase resets and the window is hidden; the object is
        // deactivated, not destroyed.
        OnDialogCallback();
        mPhase = DialogPhase.None;
        NGUITools.SetActive(this.gameObject, false);
    }

    protected virtual void OnDialogCallback()
    {
        if (mDialogInfo != null)
        {
            if (mDialogInfo.mDestroyCallback != null)
            {
                // The destroy callback runs before the result callback, and both take their data
                // from mDialogInfo.
                mDialogInfo.mDestroyCallback(mDialogInfo);
            }

            if (mDialogInfo.mCallback != null)
            {
                mDialogInfo.mCallback(mState);
            }
        }
    }
}
