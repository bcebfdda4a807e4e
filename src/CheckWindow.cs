/*
 * A dialog with a title, body text, a toggle and OK and Cancel buttons, built on CustomWindow. The
 * label setters lay the buttons out: one centered OK button when Cancel is absent or blank,
 * otherwise OK on the right and Cancel on the left. On close it reports the result and the toggle
 * state through the dialog's check callback.
 */
using UnityEngine;

public class CheckWindow : CustomWindow
{
    [SerializeField]
    private UILabel mContent;

    [SerializeField]
    private UILabel mTitle;

    [SerializeField]
    private UIToggle mCheck;

    public string OKLabel
    {
        set
        {
            mButtonOk.GetComponentInChildren<UILabel>().text = value;
            // With no Cancel button, the lone OK button is moved to the center.
            if (mButtonCancel == null && mButtonOk != null)
            {
                mButtonOk.transform.localPosition = Vector3.zero;
            }
        }
    }

    public string CancelLabel
    {
        set
        {
            // A null or empty label hides Cancel and centers OK.
            if (string.IsNullOrEmpty(value))
            {
                if (mButtonCancel != null)
                {
                    NGUITools.SetActive(mButtonCancel.gameObject, false);
                }
                if (mButtonOk != null)
                {
                    //居中显示
                    mButtonOk.transform.localPosition = new Vector3(0, mButtonOk.transform.localPosition.y, 0);
                }
            }
            else
            {
                if (mButtonCancel != null)
                {
                    NGUITools.SetActive(mButtonCancel.gameObject, true);
                    mButtonCancel.GetComponentInChildren<UILabel>().text = value;
                }
                // Both buttons are placed 150 units either side of center, OK at +150 and Cancel
                // at -150, and each keeps its height.
                if (mButtonOk != null && mButtonCancel != null)
                {
                    //两边显示
                    mButtonOk.transform.localPosition = new Vector3(150, mButtonOk.transform.localPosition.y, 0);
                    mButtonCancel.transform.localPosition = new Vector3(-150, mButtonCancel.transform.localPosition.y, 0);
                }
                else if (mButtonOk != null)
                {
                    mButtonOk.transform.localPosition = new Vector3(0, mButtonOk.transform.localPosition.y, 0);
                }
            }
        }
    }

    protected override void OnDialogCallback()
    {
        // The base runs the destroy and result callbacks first; the check callback follows with
        // the same state and the toggle's current value.
        base.OnDialogCallback();
        if(mDialogInfo != null && mDialogInfo.mCheckCallback != null)
        {
            mDialogInfo.mCheckCallback(mState, mCheck.value);
        }
    }

    public string Content
    {
        set
        {
            if (this.mContent != null)
            {
                mContent.text = value;
            }
        }
    }

    public string Title
    {
        set
        {
            if (this.mTitle != null)
            {
                mTitle.text = value;
            }
        }
    }
}
