// Stand-in of the hot-update module's LocalGuildInfoImpl (LocalGuildInfo.cs:55), the members LegionNotice
// reads: the player's guild (LocalGuildData) and the player's own member entry in it (SelfInGuile). The
// reply to the notice change (MsgResponseSetGuild, which no code in src takes) ends the wait
// (LegionNotice.cs:124) and keeps the guild's new settings, or shows the fail reason.
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;

public class LocalGuildInfoImpl : LocalGuildInfo
{
    OzTcpClient mClient;

    void Awake()
    {
        mClient = OzTcpClient.instance;
        mClient.AddMessageListener<MsgResponseSetGuild>(OnResponseSetGuild);
    }

    void OnDestroy()
    {
        mClient.RemoveMessageListener<MsgResponseSetGuild>(OnResponseSetGuild);
    }

    /// <summary>
    /// Setting the guild finds the player's member entry in it by playerId (null when not a member).
    /// </summary>
    public override GuildData LocalGuildData
    {
        get { return mGuildData; }
        set
        {
            mGuildData = value;
            SelfInGuile = value != null ? value.member.Find(m => m.playerid == PlayerData.instance.playerId) : null;
        }
    }

    /// <summary>
    /// The request carries the settings LegionNotice sends (info, free_join, rank, flag); the reply's are kept.
    /// </summary>
    void OnResponseSetGuild(Msg msg, MsgRouter target)
    {
        Dialog.CloseWaiting();
        MsgResponseSetGuild resp = (MsgResponseSetGuild)msg;
        if (!string.IsNullOrEmpty(resp.fail_reason))
        {
            Dialog.Alert(resp.fail_reason);
        }
        else if (mGuildData != null && resp.guild != null)
        {
            mGuildData.info = resp.guild.info;
            mGuildData.free_join = resp.guild.free_join;
            mGuildData.rank = resp.guild.rank;
            mGuildData.flag = resp.guild.flag;
        }
    }
}
