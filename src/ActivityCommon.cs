/*
 * Static helpers for ranking lists. Three methods build a request message and send it through the
 * shared TCP client instance. ActivityName maps a 1-based index to the day, week or season list
 * name. A per-name cache holds summary arrays: it is created lazily on the first update, and reads
 * return null until that name has been stored. The remaining static fields are shared state with
 * no logic here.
 */
using UnityEngine;
using System.Collections.Generic;
using OzNet.Client;
using game_common.net_msg;

public class ActivityCommon
{
    public static readonly string RANK_SEASON = "season";
    public static readonly string RANK_WEEK = "week";
    public static readonly string RANK_DAY = "day";

    public static float[] PlayerRankTimer = { 60f, 60f, 60f, 60f };
   
    /// <summary>
    /// Three flags, one per ranking period, all starting false.
    /// </summary>
    public static bool[] RANK_TIP = new bool[3] { false, false, false };

    public static bool IsNeedRequestPlayer = false;
    public static bool IsNeedRequestGuild = false;

    /// <summary>
    /// Three slots that start null and are never filled in this class.
    /// </summary>
    public static CommonListSummary[] SelfSummary = new CommonListSummary[3];

    /// <summary>
    /// send msg_request_common_list
    /// </summary>
    /// <param name="activity">your activity name</param>
	public static void RequestCommonList(string activity, uint count)
	{
        OzTcpClient client = OzTcpClient.instance;
        MsgRequestCommonList msg = new MsgRequestCommonList();
        msg.common_list_name = activity;
        msg.list_count = count;

        client.SendMsg(msg);
	}
 
    /// <summary>
    /// send msg_request_common_listSummary
    /// </summary>
    /// <param name="activity">common list name</param>
    /// <param name="playerid">your roleid</param>
	public static void RequestCommonListSummary(string activity, uint playerid)
	{
        OzTcpClient client = OzTcpClient.instance;
        MsgRequestCommonListSummary msg = new MsgRequestCommonListSummary();
        msg.common_list_name = activity;
        msg.playerid = playerid;

        client.SendMsg(msg);
	}

    /// <summary>
    /// send receive reward msg
    /// </summary>
    /// <param name="activity">activity name</param>
    public static void MsgRequestRankReward(string activity)
    {
        // waiting connect
        Dialog.ShowWaiting(string.Empty, 10f);

        // The waiting dialog opens before the message is sent.
        OzTcpClient client = OzTcpClient.instance;
        MsgRequestRankReward msg = new MsgRequestRankReward();
        msg.ranklist_name = activity;

        client.SendMsg(msg);
    }

    /// <summary>
    /// Any index other than 2 or 3 gives RANK_DAY, including 0, 1 and negative values; for example,
    /// 3 gives "season" and 5 gives "day".
    /// </summary>
    public static string ActivityName(int index)
    {
        string activity = RANK_DAY;
        if (index == 1)
            activity = RANK_DAY;
        if (index == 2)
            activity = RANK_WEEK;
        if (index == 3)
            activity = RANK_SEASON;

        return activity;
    }

    static Dictionary<string, CommonListSummary[]> mDataListCache = null;

    /// <summary>
    /// Replace-or-add, so a later update for the same name overwrites the earlier array. The
    /// caller's array reference is stored, so later edits to that array show in the cache. A null
    /// activity throws from the dictionary lookup.
    /// </summary>
    public static void UpdateCacheRankData(string activity, CommonListSummary[] data)
    {
        if (mDataListCache == null)
        {
            mDataListCache = new Dictionary<string,CommonListSummary[]>();
        }
        
        if (mDataListCache.ContainsKey(activity))
        {
            mDataListCache[activity] = data;
        }
        else
        {
            mDataListCache.Add(activity, data);
        }
    }

    /// <summary>
    /// Returns null in three cases: nothing has been cached yet, this name is absent, or null was
    /// stored for it.
    /// </summary>
    public static CommonListSummary[] GetCacheRankData(string activity)
    {
        if (mDataListCache == null || !mDataListCache.ContainsKey(activity))
        {
            return null;
        }

        return mDataListCache[activity];
    }

}
