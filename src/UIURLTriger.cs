/*
 * On click, asks the label for a URL at the last UICamera hit point and passes any non-empty
 * result to OnClickUrl; clicks that hit no link are ignored.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class UIURLTriger : MonoBehaviour
{
    public EventDelegate.CallbackArg OnClickUrl;

    UILabel mLabel = null;

    void Awake()
    {
        mLabel = GetComponent<UILabel>();
    }

    void OnClick()
    {
        if (mLabel != null)
        {
            string url = mLabel.GetUrlAtPosition(UICamera.lastHit.point);

            if (!string.IsNullOrEmpty(url))
            {
                if (OnClickUrl != null)
                {
                    OnClickUrl(url);
                }
            }
        }
    }
}
