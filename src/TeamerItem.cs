/*
 * Draws one team slot, either filled from a PlayerSummary with tank name and icon, player name and
 * a flag, or reset to a placeholder. While a member is shown, clicking the slot lets the team
 * header ask the server to kick that member. Set adds the click handler to the slot's UIButton and
 * Reset removes it.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;
/// <summary>
/// 队伍成员的item
/// </summary>
public class TeamerItem : MonoBehaviour
{

    [SerializeField]
    private UISprite TankIcon;
    [SerializeField]
    private UILabel TankName;
    [SerializeField]
    private UILabel UserName;
    [SerializeField]
    private UILabel FlagName;
    [SerializeField]
    private UISprite FlagSprite;

    private PlayerSummary mGuildMember;

    private UIButton mItemButton;

    public void Set(PlayerSummary member)
    {
        mGuildMember = member;
        // A null member leaves the labels as they were and only stores null, so clicks then do
        // nothing.
        if (member != null)
        {
            var tankInfo = member.cur_tank;
            // Type 1 is used when the player has no current tank.
            int type = 1;
            if (tankInfo != null)
            {
                type = tankInfo.type;
            }
            var config = DataConfigProxy.instance.GetInstance("BlueprintTankBaseInfo",type);
            var timeConfig = DataConfigProxy.instance.GetInstance("TimeTankBaseInfo", type);
            string name = string.Empty;
            string icon = string.Empty;
            if (config != null)
            {
                name = DataConfigProxy.instance.Get<string>("Name", config);
                icon = DataConfigProxy.instance.Get<string>("ShowIcon", config);
            }
            // When both tables have a row for the type, the TimeTankBaseInfo name and icon win.
            if (timeConfig != null)
            {
                name = DataConfigProxy.instance.Get<string>("Name", timeConfig);
                icon = DataConfigProxy.instance.Get<string>("ShowIcon", timeConfig);
            }

            TankIcon.spriteName = icon;
            TankName.text = name;
            UserName.text = member.name;
            TankName.fontStyle = FontStyle.Normal;
            TankName.color = new Color(0.8f,0.79607844f,0.78039217f);
            // The local player's own slot gets flag text 0 and sprite PLevel5; every other member
            // gets text 1 and PLevel3.
            if (member.playerid == PlayerData.instance.playerId)
            {
                FlagName.text = StringUtil.TEAM_FLAG_NAME[0];
                FlagSprite.spriteName = "Parts/PLevel" + 5;
            }
            else
            {
                FlagName.text = StringUtil.TEAM_FLAG_NAME[1];
                FlagSprite.spriteName = "Parts/PLevel" + 3;
            }

        }
        if(mItemButton == null)
        {
            // Cached so that Reset can later remove the same handler.
            mItemButton = GetComponent<UIButton>();
        }
        if (mItemButton != null)
        {
            EventDelegate.Add(mItemButton.onClick,OnClickTeamerItem);
        }

    }

    public void Reset()
    {
        TankIcon.spriteName = string.Empty;
        TankName.text = "系统匹配..";
        UserName.text = "--";
        TankName.fontStyle = FontStyle.Italic;
        TankName.color = new Color(0.37254903f,0.84705883f,0.8980392f);
        mGuildMember = null;
        FlagSprite.spriteName = "Parts/PLevel" + 3;
        FlagName.text = StringUtil.TEAM_FLAG_NAME[2]; 
        // If Set never ran, no button is cached, so Reset skips the removal.
        if (mItemButton != null)
        {
            EventDelegate.Remove(mItemButton.onClick, OnClickTeamerItem);
        }
    }
    /// <summary>
    /// 队伍成员的item点击,队长用来将成员踢出队伍
    /// </summary>
    private void OnClickTeamerItem()
    {
        if (mGuildMember != null)
        {
            // Kicks only when the clicked member is someone else and the local player is the team
            // header; the request carries the member's player id in team_id.
            if (mGuildMember.playerid != PlayerData.instance.playerId &&
                FriendsManager.instance.BattleTeamHeader == PlayerData.instance.playerId)
            {
                OzNet.Client.OzTcpClient.instance.SendMsg(new MsgRequestKickTeamMember(){team_id = mGuildMember.playerid});
                Dialog.Alert(string.Format("将指挥官 [FFFF00]{0}[-]从战场队伍中剔出!",mGuildMember.name));
            }
        }   
    }
}
