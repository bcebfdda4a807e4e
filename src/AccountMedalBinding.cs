/*
 * Holds Inspector references for one medal entry: icon sprite, border, highlight object and gold
 * label.
 */
using UnityEngine;

public class AccountMedalBinding : BindingParams
{
    [SerializeField]
    private UISprite Icon;
    [SerializeField]
    private GameObject Border;
    [SerializeField]
    private GameObject LightSprite;
    [SerializeField]
    private UILabel Gold;
}
