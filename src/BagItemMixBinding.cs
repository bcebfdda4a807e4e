/*
 * Holds Inspector references for a mixing panel with a source item and a result item, each with an
 * icon, count and name. It also holds a cost label, add and minus buttons, a count label, an input
 * field, a slider and the mix button.
 */
using UnityEngine;

public class BagItemMixBinding : BindingParams 
{
    [SerializeField]
    private UISprite ItemFormIcon;
    [SerializeField]
    private UISprite ItemToIcon;
    [SerializeField]
    private UILabel ItemFormNum;
    [SerializeField]
    private UILabel ItemToNum;
    [SerializeField]
    private UILabel ItemFormName;
    [SerializeField]
    private UILabel ItemToName;
    [SerializeField]
    private UILabel ItemMixCost;
    [SerializeField]
    private UIButton ItemAdd;
    [SerializeField]
    private UIButton ItemMinus;
    [SerializeField]
    private UILabel ItemMixNum;
    [SerializeField]
    private UIButton ButtonMix;
    [SerializeField]
    private UIInput InputNum;
    [SerializeField]
    private UISlider SliderNum;
}
