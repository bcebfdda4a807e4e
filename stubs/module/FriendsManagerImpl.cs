// Stand-in of the hot-update module's FriendsManagerImpl (FriendsManager.cs:82): the friend list and the
// blacklist the shell reads (Follows, Blacklists, IsFollow: RankItem and FriendsManager's own requests) and
// the replies to the four requests (:188-221): each ends the wait, shows a fail_id from the GameText table
// or updates its list, and announces the change (Notice.OnRefreshFriendData).
using System.Collections.Generic;
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;

public class FriendsManagerImpl : FriendsManager
{
    OzTcpClient mClient;

    void Awake()
    {
        mFollows = new List<FriendData>();
        mBlacklists = new List<FriendData>();
        mClient = OzTcpClient.instance;
        Listen(true);
    }

    void OnDestroy()
    {
        Listen(false);
    }

    void Listen(bool on)
    {
        mClient.AddOrRemoveListener<MsgResponseAddFriend>(OnResponseAddFriend, on);
        mClient.AddOrRemoveListener<MsgResponseRemoveFriend>(OnResponseRemoveFriend, on);
        mClient.AddOrRemoveListener<MsgResponseAddBlacklist>(OnResponseAddBlacklist, on);
        mClient.AddOrRemoveListener<MsgResponseRemoveBlacklist>(OnResponseRemoveBlacklist, on);
    }

    public override FriendData[] Follows { get { return mFollows.ToArray(); } }

    public override FriendData[] Blacklists { get { return mBlacklists.ToArray(); } }

    public override FriendData IsFollow(uint playerid)
    {
        return mFollows.Find(f => f.playerid == playerid);
    }

    protected override void OnResponseAddFriend(Msg msg, MsgRouter target)
    {
        MsgResponseAddFriend resp = (MsgResponseAddFriend)msg;
        OnReply(resp.fail_id, mFollows, resp.data, 0);
    }

    protected override void OnResponseRemoveFriend(Msg msg, MsgRouter target)
    {
        MsgResponseRemoveFriend resp = (MsgResponseRemoveFriend)msg;
        OnReply(resp.fail_id, mFollows, null, resp.playerid);
    }

    protected override void OnResponseAddBlacklist(Msg msg, MsgRouter target)
    {
        MsgResponseAddBlacklist resp = (MsgResponseAddBlacklist)msg;
        OnReply(resp.fail_id, mBlacklists, resp.data, 0);
    }

    protected override void OnResponseRemoveBlacklist(Msg msg, MsgRouter target)
    {
        MsgResponseRemoveBlacklist resp = (MsgResponseRemoveBlacklist)msg;
        OnReply(resp.fail_id, mBlacklists, null, resp.playerid);
    }

    /// <summary>
    /// An added player replaces an entry of the same id; a removed one leaves the list.
    /// </summary>
    void OnReply(uint failId, List<FriendData> list, FriendData added, uint removed)
    {
        Dialog.CloseWaiting();
        if (failId != 0)
        {
            Dialog.AlertServerErrorCode(failId);
            return;
        }
        list.RemoveAll(f => f.playerid == (added != null ? added.playerid : removed));
        if (added != null)
            list.Add(added);
        Notice.OnRefreshFriendData.Fire();
    }
}
