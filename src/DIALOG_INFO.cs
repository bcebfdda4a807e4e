/*
 * Settings and callbacks for one dialog; CustomWindow and CheckWindow read its fade type and size
 * and call its callbacks when the dialog closes.
 */
using UnityEngine;

public class DIALOG_INFO
{
    public CustomWindow mWindow;
    public int mId;
    public DialogCallbackFun mCallback;
    public DialogCheckCallbackFun mCheckCallback;
    public DialogDestroyCallbackFunc mDestroyCallback;
    public DialogFadeType mFadeType;
    public Vector2 mWindwoSize;

    public bool modal;
    public bool autoDestroy;
    public bool center;
    public bool modalClickable;
    public string mName;
}
