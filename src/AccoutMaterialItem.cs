/*
 * Shows one material reward from a config row: icon, amount text, quality color and an optional
 * double-reward sign. Clicking it opens that row's consumable tooltip. A null row hides the parts
 * and returns early.
 */
using UnityEngine;

public class AccoutMaterialItem : MonoBehaviour
{
    [SerializeField]
    private UISprite ItemIcon;
    [SerializeField]
    private UILabel ItemNum;
    [SerializeField]
    private UISprite SlicedSprite;
    [SerializeField]
    private GameObject DoubleSign;
    [SerializeField]
    private object itemCon;
    public void Set(string materialNum, object configItem = null,bool isDouble = false,float Num = 100)
    {
        // If any reference is unassigned, the call does nothing.
        if (ItemNum == null || ItemIcon == null || SlicedSprite == null || DoubleSign == null)
        {
            return;
        }
        if (configItem == null)
        {            
            NGUITools.SetActive(ItemIcon.gameObject, false);
            NGUITools.SetActive(ItemNum.gameObject, false);
            NGUITools.SetActive(SlicedSprite.gameObject,false);
            NGUITools.SetActive(DoubleSign.gameObject,false);

            return;
        }
        NGUITools.SetActive(ItemIcon.gameObject, true);
        NGUITools.SetActive(ItemNum.gameObject, true);
        NGUITools.SetActive(SlicedSprite.gameObject,true);
        if (isDouble)
        {
            // The sign's first child label gets Num formatted through ACCOUT_DOUBLE; Num defaults
            // to 100.
            NGUITools.SetActive(DoubleSign.gameObject,true);
            DoubleSign.GetComponentInChildren<UILabel>().text = string.Format(StringUtil.ACCOUT_DOUBLE,Num);
        }
        else
        {
            NGUITools.SetActive(DoubleSign.gameObject,false);
        }


        ItemNum.text = materialNum;
        // Kept so that OnClick can open the tooltip for the row shown last.
        itemCon = configItem;
        var iconNmae = DataConfigProxy.instance.Get<string>("ItemIcon", configItem);
        ItemIcon.spriteName = string.Format("Icon/{0}", iconNmae);

        int Quality = DataConfigProxy.instance.Get<int>("ItemPriority", configItem);

        // ItemPriority indexes TANK_LEVEL directly, so it must lie within that array.
        NGUITools.ApplySpriteColor(ItemIcon.gameObject, GameUtil.TANK_LEVEL[Quality]);
    }

    void OnClick()
    {
        if (itemCon != null)
        {
            TooltipLogicControl.instance.ShowComsumeItemTip(itemCon);
        }

    }
}
