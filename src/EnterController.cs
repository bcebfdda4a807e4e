/*
 * Fills the enter panel's server label each time the panel shows, using GameSceneManager's
 * selected area: the id with a fixed suffix plus a second word. The label is left empty when no
 * area is selected.
 */
using game_common.net_msg;
using UnityEngine;

public class EnterController : LoginPanelAnim
{
    [SerializeField]
    private UILabel areaText;

    [SerializeField]
    private Transform btnEnter;

    /// <summary>
    /// A server under maintenance (GameUtil.AREA_CLOSE) shows the tag in place of its name.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        if (GameSceneManager.instance.selectedAreaInfo != null)
        {
            ClientAreaInfo selectedAreaInfo = GameSceneManager.instance.selectedAreaInfo;
            if (selectedAreaInfo.state == GameUtil.AREA_CLOSE)
            {
                this.areaText.text = string.Format("{0}{1} {2}", selectedAreaInfo.areaid, "服", "维护");
            }
            else
            {
                this.areaText.text = string.Format("{0}{1} {2}", selectedAreaInfo.areaid, "服", selectedAreaInfo.name);
            }
        }
        else
        {
            this.areaText.text = string.Empty;
        }
    }

    private void OnDestroy()
    {
        // Destroys the label and the button through NGUITools and clears both references when the
        // panel is destroyed.
        NGUITools.Destroy(this.areaText);
        this.areaText = null;
        NGUITools.Destroy(this.btnEnter);
        this.btnEnter = null;
    }
}
