/*
 * Switches a group tab's background between a fixed sprite when selected and no sprite otherwise.
 */
using UnityEngine;

public class AreaGroupItemController : MonoBehaviour
{
    private UISprite mBg;

    private bool mIsSelected;

    private void Start()
    {
        this.mBg = base.GetComponent<UISprite>();
        // Selected may run before mBg is fetched, in which case it only stores the flag; Start
        // applies that stored state here.
        this.Selected(this.mIsSelected);
    }

    public void Selected(bool value)
    {
        this.mIsSelected = value;
        if (this.mBg != null)
        {
            if (this.mIsSelected)
            {
                this.mBg.spriteName = "chenghengdi";
            }
            else
            {
                this.mBg.spriteName = string.Empty;
            }
        }
    }
}
