/*
 * Holds Inspector references for one chat line: border transform and sprites, icon, name, time,
 * content, count tip and an extra-function object.
 */
using UnityEngine;

public class ChatItemBinding : BindingParams
{
    [SerializeField]
    private Transform Border;

    [SerializeField]
    private UISprite SpriteBorder;
    [SerializeField]
    private UISprite SpriteLight;
    [SerializeField]
    private UISprite Icon;
    [SerializeField]
    private UILabel Name;
    [SerializeField]
    private UILabel Times;
    [SerializeField]
    private UILabel Content;
    [SerializeField]
    private GameObject TipCount;
    [SerializeField]
    private GameObject ExtendFunc;

}
