/*
 * 好友管理器的基类单例：保存关注、黑名单、最近联系、最近邂逅等列表，以及新消息计数、玩家摘要、组队邀请列表和按玩家记录的邀请冷却。instance 通过
 * AssemblyManager.AddDynamicComponent 添加名为 "FriendsManagerImpl"
 * 的组件，取得的对象决定各虚方法的实际行为；这里的基类实现大多为空，或返回 null/0。静态的 OnRequest* 方法先弹出等待框，再经 OzTcpClient 发送只带目标玩家 id
 * 的请求。基类中真正有逻辑的只有邀请冷却字典，它在第一次写入时才创建。
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using protogame;
using OzNet.Client;
using Lang = OzSDK.ResPool.Lang;

/// <summary>
/// 好友逻辑管理器。
/// </summary>
/// <remarks>
/// 负责和好友发起聊天、切磋等交互行为相关的消息处理。
/// </remarks>
public class FriendsManager : MonoBehaviour
{
	/// <summary>
	/// 由 instance 在首次访问时填充的单例缓存。
	/// </summary>
	private static FriendsManager _instance;

	/// <summary>
	/// 公共、可修改的静态上限。好友上限经由 FriendMax 读取它，黑名单上限则直接读取它。
	/// </summary>
	public static int MAX_SIZE = 30;
	/// <summary>
	/// 静态字段，所有实例共享同一个对战匹配状态，初始为 IDLE。
	/// </summary>
	public static MatchState BattleState = MatchState.IDLE;

	protected bool bInit = false;

	/// <summary>
	/// 这些列表和字典在基类中都初始化为 null，基类代码不会为它们分配对象。
	/// </summary>
	protected List<FriendData> mFollows = null;
	protected List<uint> mListeners = null;

	protected List<FriendData> mBlacklists = null;
	protected List<FriendData> mRecentlyContact = null;

	// 最近邂逅的人的列表
	protected List<FriendData> mFoundlists = null;

	// 好友的新消息计数
	protected Dictionary<uint, uint> mFriendNotifyCount = null;

	/// <summary>
	/// 与 mFriendNotifyCount 并列，按玩家 id 记录最近联系人的新消息计数。
	/// </summary>
	protected Dictionary<uint, uint> mRecentNotifyCount = null;

	// 缓存一份玩家加入的好友的摘要信息
	protected Dictionary<uint, PlayerSummary> mFriendSummary = null;

    // 好友新加入队伍的缓存
    protected BetterList<PlayerSummary> mNotifyFollowedList = null;

    /// <summary>
    /// 记录对话ID
    /// </summary>
    public Dictionary<uint, MessageBox> MessageBoxDic = null;

    /// <summary>
    /// 队伍邀请的对应列表
    /// </summary>
    public BetterList<PlayerSummary> BatterInviterList = null;

    /// <summary>
    /// 队伍邀请者列表
    /// </summary>
    public BetterList<PlayerSummary> BatterTeamerList = null;

    public List<uint> TeamersInBattleResponse = null; //队伍进入战斗开始所需确认信息。

	// 加入队伍的冷却时间
	protected Dictionary<uint, float> mInviteCoolTime = null;
	// 组队的队伍号
	public uint BattleTeamHeader = 0;

	/// <summary>
	/// 获取好友逻辑管理器实例
	/// </summary>
	public static FriendsManager instance
	{
		get
		{
			// 首次访问时创建组件。如果 AddDynamicComponent 返回的对象不是 FriendsManager，as 会得到 null，下次访问时会再尝试创建。
			if (_instance == null)
			{
				_instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject,
					"FriendsManagerImpl") as FriendsManager;
			}
			return _instance;
		}
	}

    /// <summary>
    /// 初始化
    /// </summary>
    public virtual void OnInit()
    {

    }

    /// <summary>
    /// 重置
    /// </summary>
    public virtual void Reset()
    {

    }

	/// <summary>
	/// 只统计冷却时间大于 0 的条目。例如 {1:3.5, 2:0, 3:-1} 的结果为 1；字典为 null 或为空时直接返回 0。
	/// </summary>
	public int InviteCoolTimeCount
	{
		get 
		{
			if (mInviteCoolTime == null || mInviteCoolTime.Count == 0) return 0;
			int count = 0;
			foreach (float time in mInviteCoolTime.Values) {
				if (time > 0)
					count++;
			}
			return count;
		}
	}

	public void ClearInviteCoolTime()
	{
		if (mInviteCoolTime != null)
			mInviteCoolTime.Clear();
	}

	/// <summary>
	/// 字典不存在或没有该玩家时返回 0，因此 0 同时表示“无冷却记录”。
	/// </summary>
	public float GetInviteCoolTime(uint playerid)
	{
		float time = 0.0F;
		if (mInviteCoolTime != null 
			&& mInviteCoolTime.ContainsKey(playerid))
			time = mInviteCoolTime[playerid];
		return time;
	}

	public void SetInviteCoolTime(uint playerid, float time)
	{
		// 字典在第一次设置冷却时才创建。
		if (mInviteCoolTime == null)
			mInviteCoolTime = new Dictionary<uint, float>();
		// 只有已存在的条目在传入 0 时会被删除；未记录的玩家传入 0 会新增一个值为 0 的条目，InviteCoolTimeCount 不会统计它。负值会照常保存。
		if (time == 0 && mInviteCoolTime.ContainsKey(playerid)) {
			mInviteCoolTime.Remove(playerid);
		}
		else {
			// 已有该玩家时覆盖旧值，否则新增，这样 Add 不会遇到重复键。
			if (mInviteCoolTime.ContainsKey(playerid)) {
				mInviteCoolTime[playerid] = time;
			}
			else {
				mInviteCoolTime.Add(playerid, time);
			}
		}
	}

    /// <summary>
    /// 获取好友相关消息
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="target">消息路由</param>
    protected virtual void OnResponseContact(ProtoBuf.Net.Msg msg,
        ProtoBuf.Net.MsgRouter target)
    {
    }

    /// <summary>
    /// 获取被他人标记为好友的新标记消息
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="target">消息路由</param>
    protected virtual void OnNotifyFollowed(ProtoBuf.Net.Msg msg,
        ProtoBuf.Net.MsgRouter target)
    {
		
    }

    /// <summary>
    /// 获取标记好友的返回消息
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="target">消息路由</param>
    protected virtual void OnResponseAddFriend(ProtoBuf.Net.Msg msg,
        ProtoBuf.Net.MsgRouter target)
    {
    }

    /// <summary>
    /// 获取取消标记好友的返回消息
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="target">消息路由</param>
    protected virtual void OnResponseRemoveFriend(ProtoBuf.Net.Msg msg,
        ProtoBuf.Net.MsgRouter target)
    {
    }

    /// <summary>
    /// 获取添加对手为敌人的返回消息
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="target">消息路由</param>
    protected virtual void OnResponseAddBlacklist(ProtoBuf.Net.Msg msg,
        ProtoBuf.Net.MsgRouter target)
    {
    }

    /// <summary>
    /// 获取取消敌人的返回消息
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="target">消息路由</param>
    protected virtual void OnResponseRemoveBlacklist(ProtoBuf.Net.Msg msg,
        ProtoBuf.Net.MsgRouter target)
    {
    }

    public virtual void ClearFoundList()
    {

    }

    public virtual void AddFoundList(FriendData data)
    {

    }

	/// <summary>
	/// 获取当前在线的好友列表。
	/// </summary>
	/// <returns>当前在线的好友列表</returns>
	public virtual List<FriendData> GetOnlineFriends()
	{
        // 基类返回 null，调用方拿到的列表完全取决于 instance 创建的组件是否覆盖此方法。
        return null;
	}

    public virtual PlayerSummary[] GetNotifyFollowedList()
    {
        return null;
    }

    public virtual void RemoveFromFriend(FriendData data)
    {

    }

    public virtual void RemoveFromBackList(FriendData data)
    {

    }

	public virtual void UpdateFriendSummary(PlayerSummary player)
	{

	}

	public virtual PlayerSummary GetFriendSummary(uint playerid)
	{
		return null;
	}

    public virtual void UpdateNotifyFriends(PlayerFriends friends)
    {

    }

    /// <summary>
    /// 返回 FriendData 而不是 bool，调用方以非 null 判断是否已关注；基类对任何 id 都返回 null。IsBlackList 和 IsRecently
    /// 也是同样的约定。
    /// </summary>
    public virtual FriendData IsFollow(uint playerid)
    {
        return null;
    }

    public virtual FriendData IsBlackList(uint playerid)
    {
        return null;
    }

    public virtual FriendData IsRecently(uint playerid)
    {
        return null;
    }

    public virtual void UpdateNotifyCount(uint playerid)
    {

    }

    public virtual void ClearNotifyCount(uint playerid)
    {

    }

    /// <summary>
    /// 基类对所有玩家返回 0，计数的增减由 UpdateNotifyCount 和 ClearNotifyCount 的覆盖实现负责。
    /// </summary>
    public virtual uint FriendNotifyCount(uint playerid)
    {
        return 0;
    }

    public virtual uint RecentlyNotifyCount(uint playerid)
    {
        return 0;
    }

	/// <summary>
	/// 获取好友列表。
	/// </summary>
	/// <value>好友列表</value>
	public virtual FriendData[] Follows
	{
		get
		{
			return null;
		}
	}

    /// <summary>
    /// 获取最近挑战过我的列表
    /// </summary>
    public virtual uint[] Listeners
    {
        get
        {
            return null;
        }
    }
	/// <summary>
	/// 获取最近邂逅的人的列表。
	/// </summary>
	/// <value>最近邂逅的人的列表</value>
	public virtual FriendData[] Foundlists
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// 获取敌人列表。
	/// </summary>
	/// <value>敌人列表</value>
	public virtual FriendData[] Blacklists
	{
		get
		{
			return null;
		}
	}

    /// <summary>
    /// 获取最近联系列表。
    /// </summary>
    /// <value>最近联系人列表</value>
    public virtual FriendData[] RecentlyContact
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// 清理队伍初始化数据
    /// </summary>
    public virtual void ClearBattleTeamInfo()
    {

    }

    /// <summary>
    /// 用于超时时间的刷新
    /// </summary>
    public virtual void OnUpdate()
    {

    }

	/// <summary>
	/// 默认等于 MAX_SIZE（30），子类可以覆盖以改变好友上限。
	/// </summary>
	public virtual int FriendMax
	{
		get
		{
			return MAX_SIZE;
		}
	}

	/// <summary>
	/// 发起标记好友的请求消息
	/// </summary>
	/// <param name="playerid">用户id</param>
	public static void OnRequestAddFriend(uint playerid)
	{
        // 用 >= 比较：已有 30 个好友时，添加第 31 个会弹出提示并直接返回，不发送消息。好友数量取自 instance 所得组件的 Follows。
        if (instance.Follows.Length >= instance.FriendMax)
        {
            Dialog.Alert("好友数达到上限，请先删除部分好友!");
            return;
        }

        // 先打开等待框，再构造并发送请求。
        Dialog.ShowWaiting(string.Empty, 10);

        OzTcpClient client = OzTcpClient.instance;
        // 请求中只填写目标玩家 id。
        MsgRequestAddFriend req_msg = new MsgRequestAddFriend();
        req_msg.playerid = playerid;
        client.SendMsg(req_msg);
	}

	/// <summary>
	/// 发起取消标记好友的请求消息
	/// </summary>
	/// <param name="playerid">用户id</param>
	public static void OnRequestRemoveFriend(uint playerid)
	{
        // 删除好友不做数量检查，直接发送请求。
        Dialog.ShowWaiting(string.Empty, 10);

		OzTcpClient client = OzTcpClient.instance;
		MsgRequestRemoveFriend req_msg = new MsgRequestRemoveFriend();
		req_msg.playerid = playerid;
		client.SendMsg(req_msg);
	}

	/// <summary>
	/// 发起添加对手为敌人的请求消息
	/// </summary>
	/// <param name="playerid">用户id</param>
	public static void OnRequestAddBlacklist(uint playerid)
	{
        // 这里直接比较 MAX_SIZE 而不是 FriendMax，所以覆盖 FriendMax 不会改变黑名单上限。
        if (instance.Blacklists.Length >= MAX_SIZE)
        {
            Dialog.Alert("黑名单数达到上限，请先删除部分黑名单!");
            return;
        }

        Dialog.ShowWaiting(string.Empty, 10);

		OzTcpClient client = OzTcpClient.instance;
		MsgRequestAddBlacklist req_msg = new MsgRequestAddBlacklist();
		req_msg.playerid = playerid;
		client.SendMsg(req_msg);
	}

	/// <summary>
	/// 发起取消敌人的请求消息
	/// </summary>
	/// <param name="playerid">用户id</param>
	public static void OnRequestRemoveBlacklist(uint playerid)
	{
        Dialog.ShowWaiting(string.Empty, 10);

		OzTcpClient client = OzTcpClient.instance;
		MsgRequestRemoveBlacklist req_msg = new MsgRequestRemoveBlacklist();
		req_msg.playerid = playerid;
		client.SendMsg(req_msg);
	}



	/// <summary>
	/// 查看对战时发送的是 MsgRequestFindDungeon，参数只有目标玩家 id。
	/// </summary>
	public static void OnRequestBattleView(uint playerid)
	{
		Dialog.ShowWaiting(string.Empty, 10);

		MsgRequestFindDungeon msg = new MsgRequestFindDungeon();
		msg.playerid = playerid;
		OzTcpClient.instance.SendMsg(msg);
	}

    /// <summary>
    /// 好友推荐
    /// </summary>
    public static void OnRequestRecommendFriends()
    {
        Dialog.ShowWaiting(string.Empty, 10);

        // 推荐好友的请求不设置任何字段。
        MsgRecommendFriends msg = new MsgRecommendFriends();
        OzTcpClient.instance.SendMsg(msg);
    }
}
