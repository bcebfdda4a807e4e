/*
 * Holds Inspector-assigned widgets for a player info bar: currency, level and name labels,
 * achievement and head sprites, energy progress, mail indicators, several action buttons, and the
 * shop panel with its shine effect. It adds no behaviour to BindingParams.
 */
using UnityEngine;

public class PlayerInfoBinding : BindingParams
{
    [SerializeField]
    UILabel Gold;
    [SerializeField]
    UILabel Coin;
    [SerializeField]
    UILabel Level;
    [SerializeField]
    UILabel Name;
    [SerializeField]
    UILabel AchieveValue;
    [SerializeField]
    UISprite Achieve;
    [SerializeField]
    UISprite HeadIcon;
    [SerializeField]
    UIEnergyProgress Energy;
    [SerializeField]
    GameObject MailNew;
    [SerializeField]
    UILabel MailNum;
    [SerializeField]
    GameObject ButtonShop;
    [SerializeField]
    GameObject ButtonReturn;
    [SerializeField]
    GameObject ButtonFull;
    [SerializeField]
    GameObject ButtonEnergy;
    [SerializeField]
    GameObject ButtonMail;
    [SerializeField]
    GameObject ButtonCoinAdd;
    [SerializeField]
    GameObject ButtonGoldAdd;
    [SerializeField]
    Transform ShopPanel;
    [SerializeField]
    GameObject ShopShine;
    [SerializeField]
    UISprite HeadBound;
    [SerializeField]
    UISprite HeadVIP;
    [SerializeField]
    UITexture DefHead;
}
