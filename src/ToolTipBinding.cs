/*
 * Inspector references for a tooltip: an icon, a name label, two description labels and an extra
 * object.
 */
using UnityEngine;

public class ToolTipBinding : BindingParams
{
    [SerializeField]
    private UISprite Icon;

    [SerializeField]
    private UILabel Name;

    [SerializeField]
    private UILabel Description1;

    [SerializeField]
    private UILabel Description2;

    [SerializeField]
    private GameObject Extra;
}
