/*
 * Sets the text of a message window's title, body, OK button and Cancel button; the buttons are
 * inherited from CustomWindow. The buttons are laid out as their text is set. A single visible
 * button is centred at x 0. Two buttons sit at x 120 for OK and -120 for Cancel, each keeping its
 * y. An empty Cancel text hides that button, which leaves the single-button layout.
 */
using UnityEngine;
using Com.Game.Core;
using Com.Game.Define;
using Com.Game.Events;
using Com.Game.Data;
using Com.Game.UI;
using Com.Game.Module;
using Com.Game.Message;
using Com.Game.Manager;

public class MessageWindow : CustomWindow
{


    [SerializeField] private UILabel mContent;


    [SerializeField] private UILabel mTitle;

    public void Awake()
    {
        // Keeps CustomWindow's Awake work by calling it from this Awake.
        base.Awake();

    }


    public string OKLabel
    {
        set
        {
            mButtonOk.GetComponentInChildren<UILabel>().text = value;
            // With no Cancel button the OK button is centred and its y is reset to 0 as well,
            // unlike in the CancelLabel setter, which keeps y.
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
            // Null or "" hides Cancel and moves OK to x 0 with its y kept.
            if (string.IsNullOrEmpty(value) == true)
            {
                if (mButtonCancel != null)
                {
                    NGUITools.SetActive(mButtonCancel.gameObject, false);
                }
                if (mButtonOk != null)
                {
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
                if (mButtonOk != null && mButtonCancel != null)
                {

                    // For example, OK at (0, -80) moves to (120, -80) and Cancel to (-120, -80).
                    mButtonOk.transform.localPosition = new Vector3(120, mButtonOk.transform.localPosition.y, 0);
                    mButtonCancel.transform.localPosition = new Vector3(-120, mButtonCancel.transform.localPosition.y, 0);
                }
                else if (mButtonOk != null)
                {
                    mButtonOk.transform.localPosition = new Vector3(0, mButtonOk.transform.localPosition.y, 0);
                }
            }
        }
    }

    public string Content
    {
        get
        {
            // Returns null when no content label is assigned; the setter then ignores any value.
            if (mContent == null)
            {
                return null;
            }
            return mContent.text;
        }
        set
        {
            if (mContent != null)
            {
                mContent.text = value;
            }
        }
    }

    public string Title
    {
        set
        {
            if (mTitle != null)
            {
                mTitle.text = value;
            }
        }
    }
}
