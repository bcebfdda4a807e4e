// Stand-in of the hot-update module's TooltipLogicControlImpl (TooltipLogicControl.cs:17), only the member
// the shell calls: ShowComsumeItemTip (AccoutMaterialItem.cs:66) shows a ConsumeItemConfig row's name and
// icon in the tooltip view (CommonUI/ToolTip, ToolTipBinding's fields read through GetFieldByName) in the
// dialogs' Popup container.
using UnityEngine;

public class TooltipLogicControlImpl : TooltipLogicControl
{
    GameObject mTip;

    public override void ShowComsumeItemTip(object config)
    {
        GameObject popup = GameObject.FindGameObjectWithTag("Popup");
        if (mTip == null && popup != null)
            mTip = NGUITools.AddChild(popup, PrefabPool.instance.GetPrefabByKeyName("CommonUI/ToolTip"));
        if (mTip == null || config == null)
            return;
        ToolTipBinding binding = mTip.GetComponent<ToolTipBinding>();
        ((UILabel)binding.GetFieldByName("Name")).text = DataConfigProxy.instance.Get<string>("ItemName", config);
        ((UISprite)binding.GetFieldByName("Icon")).spriteName = "Icon/" + DataConfigProxy.instance.Get<string>("ItemIcon", config);
        NGUITools.SetActive(mTip, true);
    }
}
