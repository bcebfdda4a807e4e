/*
 * Holds Inspector references for the chat panel: channel toggles, message table and prefab, input,
 * send and voice buttons, cooldown sprite, unread-count object, notice table and a pool parent.
 */
using UnityEngine;

public class ChatBindingParams : BindingParams 
{
    /// <summary>
    /// Protected fields can be reached by subclasses; the notice, action, pool and voice references
    /// further down are private.
    /// </summary>
    [SerializeField]
    protected UIToggle ToggleGlobal;
    [SerializeField]
    protected UIToggle ToggleLegion;
    [SerializeField]
    protected UIToggle ToggleSystem;
    [SerializeField]
    protected GameObject LegionJion;
    [SerializeField]
    protected Transform Parent;
    [SerializeField]
    protected GameObject ChatTipCount;
    [SerializeField]
    protected UIButton ButtonClamp;
    [SerializeField]
    protected UITable TableUpdate;
    [SerializeField]
    protected UIInput ChatInput;
    [SerializeField]
    protected UIButton ChatSend;
    [SerializeField]
    protected GameObject PreChatItem;
    [SerializeField]
    protected GameObject InfoBorder;
    [SerializeField]
    protected UISprite ChatCool;

    [SerializeField]
    private GameObject  NoticeItem;
    [SerializeField]
    private UITable TableNotice;

    [SerializeField]
    private UIButton ButtonAction;
    [SerializeField]
    private Transform PoolParent;


    [SerializeField]
    private UIButton ButtonVoice;

}
