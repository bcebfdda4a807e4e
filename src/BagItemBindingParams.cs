/*
 * Holds Inspector references for one bag slot: selection highlight, icon, count label, border and
 * effect object.
 */
using UnityEngine;
public class BagItemBindingParams : BindingParams
{
    [SerializeField]
    private GameObject SelectLight;
    [SerializeField]
    private UISprite ItemIcon;
    [SerializeField]
    private UILabel ItemNum;
    [SerializeField]
    private GameObject Border;

    [SerializeField]
    private GameObject Effect;
}
