/*
 * Holds Inspector references for a selling panel: item icon, name and count, cost label, a
 * quantity input with add and minus buttons, a slider, and the sell button.
 */
using UnityEngine;

public class BagItemSellBinding : BindingParams 
{
    [SerializeField]
    private UIInput InputNum;
    [SerializeField]
    private UIButton ButtonAdd;
    [SerializeField]
    private UIButton ButtonMinus;
    [SerializeField]
    private UILabel ItemCost;
    [SerializeField]
    private UISprite ItemIcon;
    [SerializeField]
    private UILabel ItemName;
    [SerializeField]
    private UILabel ItemNum;
    [SerializeField]
    private UIButton ButtonSell;
    [SerializeField]
    private UISlider SliderNum;

}
