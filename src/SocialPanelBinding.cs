/*
 * Holds Inspector references for the social panel: three list toggles and the find, normal, chat
 * and info views. The list, the find results and the chat each have a prefab, a parent and a
 * table. Find and chat inputs with their buttons, cooldown sprites, an unread tip and a title are
 * also held.
 */
using UnityEngine;

public class SocialPanelBinding : BindingParams
{
    /// <summary>
    /// Only the toggles, the find controls and the cooldown sprites are protected; the remaining
    /// fields are private to this class.
    /// </summary>
    [SerializeField]
    protected UIToggle ToggleF;
    [SerializeField]
    protected UIToggle ToggleL;
    [SerializeField]
    protected UIToggle ToggleN;
    [SerializeField]
    private Transform ListParent;
    [SerializeField]
    private UIGrid ListTable;
    [SerializeField]
    private GameObject PreListItem;
    [SerializeField]
    private GameObject FindView;
    [SerializeField]
    private GameObject NormalView;
    [SerializeField]
    private GameObject ChatView;
    [SerializeField]
    private GameObject InfoView;



    [SerializeField]
    private GameObject PreFindItem;
    [SerializeField]
    private Transform FindParent;
    [SerializeField]
    private UITable FindTable;

    [SerializeField]
    private GameObject PreChatItem;
    [SerializeField]
    private Transform ChatParent;
    [SerializeField]
    private UITable ChatTable;
    [SerializeField]
    private GameObject TipCount;
    [SerializeField]
    private UIButton ButtonClamp;

    [SerializeField]
    protected UIInput InputFind;
    [SerializeField]
    protected UIButton ButtonFind;
    [SerializeField]
    protected UIButton ButtonEnter;

    [SerializeField]
    protected UISprite SliderCool;

    [SerializeField]
    protected UISprite ChatCool;
    [SerializeField]
    private UIInput InputChat;
    [SerializeField]
    private UIButton ButtonSend;

    [SerializeField]
    private UILabel SocialTitle;

}
