/*
 * Shows a guild's notice text and lets the guild leader edit it. The Editable button works only
 * for the leader; it toggles edit mode, and turning edit mode off submits. Each input change is
 * filtered through NameSelector and cut to fit the display label's width. OnSubmit shows the input
 * text, then sends a MsgRequestSetGuild carrying that text plus the local guild's free_join, rank
 * and flag.
 */
using UnityEngine;
using game_common.net_msg;
using OzNet.Client;

public class LegionNotice : MonoBehaviour 
{
    [SerializeField]
    UIInput NoticeInput;
    [SerializeField]
    UILabel NoticeContent;
    [SerializeField]
    UIToggle NoticeEditor;
    [SerializeField]
    UIButton Editable;
    [SerializeField]
    UILabel InputContent;
    int maxSize = 0;
    GuildData mGuildData = null;

    void Awake()
    {
        NoticeInput.onChange.Add(new EventDelegate(OnInputNameChanged));
        NoticeEditor.onChange.Add(new EventDelegate(OnEditorChanged));
        EventDelegate.Add(Editable.onClick, OnClickEditorAction);
        // Pixel width of the display label; edited text is trimmed to this width so it fits once
        // shown.
        maxSize = NoticeContent.width;

        // Removes onSubmit handlers present at Awake, such as ones set in the Inspector; Start
        // then adds OnSubmit.
        NoticeInput.onSubmit.Clear();
    }

    void Start()
    {
        NoticeInput.onSubmit.Add(new EventDelegate(OnSubmit));
    }

    public void Set(GuildData guildData)
    {
        if (guildData != null)
        {
            NoticeEditor.value = false;
            if (string.IsNullOrEmpty(guildData.info))
            {
                // The default text is written back into the passed GuildData, so the caller's
                // object changes too.
                guildData.info = "军团介绍!";
            }
            NoticeContent.text = guildData.info;
        }
        mGuildData = guildData;
    }

    void OnEditorChanged()
    {
        AudioManager.instance.Play("Common/Click", false);
        // The input is prefilled with the current notice only when editing opens on an empty
        // input.
        if ( NoticeEditor.value && string.IsNullOrEmpty(NoticeInput.value) && mGuildData != null)
        {
            NoticeInput.value = mGuildData.info;
        }
    }

    void OnClickEditorAction()
    {
        if(mGuildData != null)
        {
             AudioManager.instance.Play("Common/Click", false);
            GuildMember mem = LocalGuildInfo.instance.SelfInGuile;
            if(mem.guild_level == (uint)eGuildDuty.Duty_Lead)
            {
                NoticeEditor.value = !NoticeEditor.value;
                if (NoticeEditor.value == false)
                {
                    OnSubmit();
                }
            }
        }
    }

    void OnInputNameChanged()
    {
        string word = NoticeInput.value;
        word = NameSelector.instance.MatchFilter(word);
        
        // Loads InputContent's font settings into NGUIText so the width below is measured in that
        // label's style.
        InputContent.UpdateNGUIText();
        // Each pass removes one trailing character. For example, with maxSize 200 and a 215-pixel
        // string, characters are removed until the width is 200 or less.
        while (NGUIText.CalculatePrintedSize(word).x > maxSize)
        {
            word = word.Substring(0, word.Length - 1);
        }
        NoticeInput.value = word;
        
    }

    /// <summary>
    /// 发送请求军团介绍的命令
    /// </summary>
    public void OnSubmit()
    {
        if (NoticeEditor.value == false)
        {
            OnInputNameChanged();

            NoticeContent.text = NoticeInput.value;
            NoticeInput.value = string.Empty;
            GuildData guildData = LocalGuildInfo.instance.LocalGuildData;
            GuildData guild = new GuildData();
            if(guild != null)
            {
                guild.info = NoticeContent.text;
                guild.free_join = guildData.free_join;
                guild.rank = guildData.rank;
                guild.flag = guildData.flag;
                OzTcpClient client = OzTcpClient.instance;
                MsgRequestSetGuild request = new MsgRequestSetGuild();
                request.guild = guild;
                client.SendMsg(request);
                Dialog.ShowWaiting(string.Empty, 10);
            }
        }
    }
}
