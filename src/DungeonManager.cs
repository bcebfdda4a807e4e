/*
 * Holds the shared battle state for a dungeon: the player, pick-item and crew tables, the battle
 * type, the viewer count and a frame clock. DungeonPlayerData adds empty virtual hooks to the
 * message type. StartFrameCount and SyncFrameCount anchor a server frame number to
 * Time.realtimeSinceStartup. GetCurrentFrame and GetRemainTime extrapolate from that anchor at
 * GameLogicFrame frames per second. When a GameController starts, OnGameControllerStart replays
 * each stored player and pick item into it, and DropItemController removes picked items through
 * RemovePickItem.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// SetData, Assign and Check have empty bodies here; mMapPlayer stores values of this type.
/// </summary>
public class DungeonPlayerData : DungeonPlayerInfo
{
    public virtual void SetData(DungeonPlayerInfo info)
    {

    }
    public virtual void Assign()
    {

    }
    public virtual void Check()
    {

    }
}

public class DungeonManager
{
#region delegate
    public delegate void PlayerChange();
    public static PlayerChange OnPlayerChange;
    public delegate void GameOverDelegate(MsgNotifyGameOver notifyMsg);
    public static GameOverDelegate GameOverHandler;
#endregion

    public static float GameLogicFrame = 60.0f;
    public static uint SyncFrame = 60;  //每秒同步60次状态  0.0166
    public static uint PredictFrame = 20;  // 预约20帧 0.33
    /// <summary>
    /// Computed once when the class is initialized, giving 1/60 ≈ 0.0167 s; assigning
    /// GameLogicFrame later does not update it.
    /// </summary>
    public static float LogicFrameTime = 1.0f / GameLogicFrame;
    public static DungeonManager instance
    {
        get
        {
            return NSingleton.GetScriptSingleton<DungeonManager>(true);
        }
    }

    public void Init()
    {
        Type type = GetType();
        mMapPlayer.Clear();
        mPickItems.Clear();
    }

    /// <summary>
    /// Unlike Init, also resets the battle type and the local player's camp and hitManID; neither
    /// method clears mCrewInfo.
    /// </summary>
    public void Clear()
    {
        mMapPlayer.Clear();
        mPickItems.Clear();
        mBattleType = BattleType.NONE;
        PlayerData.instance.myCamp = 0;
        PlayerData.instance.hitManID = 0;
    }

    #region log3
    public Dictionary<uint, DungeonPlayerData> mMapPlayer = new Dictionary<uint, DungeonPlayerData>();
    public Dictionary<uint, PickItemInfo> mPickItems = new Dictionary<uint, PickItemInfo>();
    public Dictionary<uint, DungeonCrewInfo> mCrewInfo = new Dictionary<uint, DungeonCrewInfo>();

    private uint FrameStart;
    public static uint InviteDungeonId;                     // 组队邀请的副本ID
    public static uint MatchId;                             // 标识为匹配的ID和帧数
    private float EndGameTime;
    private uint m_iLastFrame;
    private float FrameStartTime;
    private bool m_bFrameInit = false;
    public static ServerStateForClient DungonServerLine;       // 主程序ip和port.              
    public List<uint> rank_list = new List<uint>();

    public void ResetFrame()
    {
        m_bFrameInit = false;
    }

    /// <summary>
    /// Calls Init first, so the player and item tables are emptied; SyncFrameCount re-anchors
    /// without clearing them. Example: iFrameLeft 3600 gives an end time 60 s from now.
    /// </summary>
    public void StartFrameCount(uint iFrame, uint iFrameLeft)
    {
        Init();
        FrameStart = iFrame;
        float fFrameLeft = (float)iFrameLeft;
        FrameStartTime = Time.realtimeSinceStartup;
        EndGameTime = FrameStartTime + fFrameLeft / GameLogicFrame;
        m_iLastFrame = FrameStart;
        m_bFrameInit = true;
    }

    public void SyncFrameCount(uint iFrame, uint iFrameLeft)
    {
        FrameStart = iFrame;
        float fFrameLeft = (float)iFrameLeft;
        FrameStartTime = Time.realtimeSinceStartup;
        EndGameTime = FrameStartTime + fFrameLeft / GameLogicFrame;
        m_iLastFrame = FrameStart;
        m_bFrameInit = true;
    }

    /// <summary>
    /// Returns 0 until an anchor is set or after ResetFrame. Example: anchored at frame 600, 0.5 s
    /// later this gives 600 + (uint)(0.5 × 60) = 630; the cast truncates, so a partial frame counts
    /// as the earlier one.
    /// </summary>
    public uint GetCurrentFrame()
    {
        if (m_bFrameInit == false)
        {
            return 0;
        }
        float fTime = Time.realtimeSinceStartup;
        float fSpace = fTime - FrameStartTime;
        uint iSpace = (uint)(fSpace * GameLogicFrame);
        uint iFrame = iSpace + FrameStart;
        // Never returns less than the last value since the latest anchor; re-anchoring resets
        // m_iLastFrame, so a lower frame from the server is taken as is.
        if (iFrame < m_iLastFrame)
        {
            iFrame = m_iLastFrame;
        }
        m_iLastFrame = iFrame;
        return iFrame;
    }

    /// <summary>
    /// Does not check m_bFrameInit; before any anchor EndGameTime is 0, so this returns 0.
    /// </summary>
    public float GetRemainTime()
    {
        float fTime = Time.realtimeSinceStartup;
        if (EndGameTime < fTime)
        {
            return 0.0f;
        }
        return EndGameTime - fTime;
    }

    
    /// <summary>
    /// Players are added before pick items, and the tables are left as they are afterwards.
    /// </summary>
    public void OnGameControllerStart(GameController controller)
    {
        foreach (KeyValuePair<uint, DungeonPlayerData> item in mMapPlayer)
        {
            controller.AddPlayer(item.Value);
        }

        foreach(KeyValuePair<uint, PickItemInfo> item in mPickItems)
        {
            controller.AddPickItem(item.Value);
        }
    }

    public PickItemInfo GetItem(uint iItemId)
    {
        if (mPickItems.ContainsKey(iItemId) == false)
        {
            return null;
        }
        return mPickItems[iItemId];
    }

    /// <summary>
    /// Removes by kItem.id; kItem must not be null, and an id that is not in the table is ignored.
    /// </summary>
    public void RemovePickItem(PickItemInfo kItem)
    {
        if(mPickItems.ContainsKey(kItem.id))
        {
            mPickItems.Remove(kItem.id);
        }
    }

    public DungeonPlayerInfo GetPlayer(uint iPlayerId)
    {
        if (mMapPlayer.ContainsKey(iPlayerId) == false)
        {
            return null;
        }
        return mMapPlayer[iPlayerId];
    }

    public DungeonCrewInfo GetCrewInfo(uint iPlayerId)
    {
        if (mCrewInfo.ContainsKey(iPlayerId) == false)
        {
            return null;
        }
        return mCrewInfo[iPlayerId];
    }

    /// <summary>
    /// Returns the live dictionary, so callers that change it change the manager's table.
    /// </summary>
    public Dictionary<uint, DungeonPlayerData> GetAllPlayer
    {
        get { return mMapPlayer; }
    }

    int mViewerCount = 0;
    public int GetViewerCount()
    {
        return mViewerCount;
    }

    public void UpdateViewer(int viewerCount)
    {
        mViewerCount = viewerCount;
    }

    BattleType mBattleType = BattleType.NONE;
    public BattleType BattleType
    {
        get { return mBattleType; }
    }

    public bool isTeamBattle
    {
        get { return BattleType == BattleType.TEAM || BattleType == BattleType.LEGION_WAR_1 || BattleType == BattleType.LEGION_WAR_2; }
    }

    /// <summary>
    /// The raw number is cast without checking; a value that matches no named member makes
    /// isTeamBattle false.
    /// </summary>
    public void SetBattleType(uint type)
    {
        mBattleType = (BattleType)type;
    }
    #endregion
}
