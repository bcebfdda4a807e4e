// Stand-in of the hot-update module's GameSceneManagerImpl: the game flow state, the area list and the
// login flow (login server, choose area or create a player, select line, scene login) over the shell's
// OzTcpClient, which it pumps every frame. Worked out from its callers in src (LoginController,
// AreaListController, AreaItemController, EnterController, ReconnectController, StartController), the
// comments of GameSceneManager and the messages in src/game_common/net_msg (MsgLogin.cs among them). It also
// keeps the player's data (PlayerInfo) that the scene server sends after the scene login, takes the
// battle's messages (invite, enter, players, frames, drops, game over, leave) into DungeonManager and
// GameController, and starts the battle tutorial of a player that has not finished it (TutorialManager).
using System.Collections.Generic;
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;
using UnityEngine;

public class GameSceneManagerImpl : GameSceneManager
{
    /// <summary>
    /// 当前连接的服务器: one OzTcpClient serves the area, login and scene servers in turn.
    /// </summary>
    enum LinkType
    {
        NONE,
        AREA,
        LOGIN,
        GAME,
    }

    const int CREATE_PLAYER_TRIES = 3;

    GameState mSceneState = GameState.NONE;
    GameState mLastSceneState = GameState.NONE;
    GameObject mReconnect;

    LinkType mLink = LinkType.NONE;
    bool mLinkUp = false;

    // 选区服务器
    string mAreaServerIP;
    int mAreaServerPort;
    VersionInfoDelegate mAreaCallback;
    uint mTotalAreaCount;
    uint mDefaultAreaId;
    ClientAreaInfo mSelectedArea;
    // Area groups (AreaShowNum areas each) by group index, as the area server sent them.
    readonly Dictionary<uint, MsgResponseAreaInfo> mAreaGroups = new Dictionary<uint, MsgResponseAreaInfo>();
    readonly Dictionary<uint, AreaInfoDelegate> mAreaGroupCallbacks = new Dictionary<uint, AreaInfoDelegate>();
    // Groups asked for and not answered yet, oldest first (the reply does not name its group).
    readonly List<uint> mRequestedGroups = new List<uint>();
    // Groups to ask for once the area link is up.
    readonly List<uint> mWaitingGroups = new List<uint>();

    // 登陆流程
    MsgResponseSelectLine mSelectLine;
    int mCreateTries;

    void Update()
    {
        // The shell's network client and server clock tick only here.
        OzTcpClient.instance.Update(Time.deltaTime);
        TimerTicker.instance.Update();
    }

    #region 状态

    public override GameState SceneState
    {
        get { return mSceneState; }
        set
        {
            if (mSceneState == value)
                return;
            // The state before a reconnect is kept, so ResotreSceneState returns to it.
            if (mSceneState != GameState.RECONNECT && mSceneState != GameState.CLOSE_BEFORE_CON)
                mLastSceneState = mSceneState;
            mSceneState = value;
            Debug.Log("GameSceneManager: SceneState " + value);
        }
    }

    public override GameState lastSceneState { get { return mLastSceneState; } }

    /// <summary>
    /// The end of a reconnect (ReconnectController's MsgMapURL): back to the state before it, and the
    /// reconnect driver goes, since its ticks would start another attempt.
    /// </summary>
    public override void ResotreSceneState()
    {
        SceneState = mLastSceneState;
        if (mReconnect != null)
            Destroy(mReconnect);
    }

    #endregion

    #region 连接

    public override void OnInit()
    {
        OzTcpClient client = OzTcpClient.instance;
        client.connectResultHandler -= OnConnectResult;
        client.connectResultHandler += OnConnectResult;
        // Adding again replaces the earlier registration, so a second StartLogin is harmless.
        int priority = MsgRouter.MANAGER_DEFAULT_PRIORITY;
        client.AddMessageListener<MsgResponseAreaInfo>(OnResponseAreaInfo, priority);
        client.AddMessageListener<MsgResponseLogin>(OnResponseLogin, priority);
        client.AddMessageListener<MsgResponseChooseArea>(OnResponseChooseArea, priority);
        client.AddMessageListener<MsgResponseRandomName>(OnResponseRandomName, priority);
        client.AddMessageListener<MsgResponseCreatePlayer>(OnResponseCreatePlayer, priority);
        client.AddMessageListener<MsgResponseSelectLine>(OnResponseSelectLine, priority);
        client.AddMessageListener<MsgServerTime>(OnResponseMsgServerTime, priority);
        client.AddMessageListener<MsgMapURL>(OnMapUrl, priority);
        client.AddMessageListener<PlayerInfo>(OnPlayerInfo, priority);
        AddTutorialListeners(client, priority);
        AddDungeonListeners(client, priority);
        // The SDK's login callback (FNSdkCallbackUnity) reaches the game's handlers (LoginController).
        LoginAdapter.OnLoginCallback = delegate(LoginParam param) { if (OnLoginCallback != null) OnLoginCallback(param); };
    }

    /// <summary>
    /// Closes the current link first: the close is reported as a lost link, which is ignored while
    /// the link type is NONE.
    /// </summary>
    void ConnectTo(LinkType link, string ip, int port)
    {
        CloseLink();
        mLink = link;
        Debug.Log(string.Format("GameSceneManager: connect {0} server {1}:{2}", link, ip, port));
        OzTcpClient.instance.Connect(ip, port);
    }

    void CloseLink()
    {
        mLink = LinkType.NONE;
        mLinkUp = false;
        OzTcpClient.instance.Close();
    }

    void OnConnectResult(bool connected)
    {
        LinkType link = mLink;
        if (link == LinkType.NONE)
            return;
        bool wasUp = mLinkUp;
        mLinkUp = connected;
        if (!connected)
            mLink = LinkType.NONE;
        if (!connected && !wasUp)
            Debug.Log("GameSceneManager: connect to the " + link + " server failed");
        switch (link)
        {
            case LinkType.AREA:
                OnAreaConnected(connected);
                break;
            case LinkType.LOGIN:
                OnLoginConnected(connected);
                break;
            case LinkType.GAME:
                OnGameConnected(connected);
                break;
        }
    }

    #endregion

    #region 选区

    public override uint totalAreaCount { get { return mTotalAreaCount; } }

    public override ClientAreaInfo selectedAreaInfo
    {
        get { return mSelectedArea; }
        set { mSelectedArea = value; }
    }

    /// <summary>
    /// The area of the last login, kept by LoginController under LocalData.LAST_AREA_ID.
    /// </summary>
    public override ClientAreaInfo lastLoginAreaInfo
    {
        get { return FindArea((uint)PlayerPrefs.GetInt(LocalData.LAST_AREA_ID, 0)); }
    }

    /// <summary>
    /// Connects to the area server and asks for the group of the last login area (the first group
    /// for a new player); the callback comes once an area is selected: the last login area, else
    /// the server's default area.
    /// </summary>
    public override void ConnectAreaServer(string ip, int port, VersionInfoDelegate callback)
    {
        mAreaServerIP = ip;
        mAreaServerPort = port;
        mAreaCallback = callback;
        mAreaGroups.Clear();
        mAreaGroupCallbacks.Clear();
        mRequestedGroups.Clear();
        mWaitingGroups.Clear();
        mTotalAreaCount = 0;
        mDefaultAreaId = 0;
        mSelectedArea = null;
        CloseLink();
        uint lastArea = (uint)PlayerPrefs.GetInt(LocalData.LAST_AREA_ID, 0);
        RequestAreaGroup(GroupOf(lastArea));
    }

    public override void GetAreaInfo(uint index, AreaInfoDelegate callback)
    {
        MsgResponseAreaInfo info;
        if (mAreaGroups.TryGetValue(index, out info))
        {
            if (callback != null)
                callback(index, info, mTotalAreaCount);
            return;
        }
        mAreaGroupCallbacks[index] = callback;
        RequestAreaGroup(index);
    }

    /// <summary>
    /// False for an area under maintenance (AREA_CLOSE) or a slot without an area.
    /// </summary>
    public override bool SetSelectedArea(uint groupIndex, int index)
    {
        MsgResponseAreaInfo info;
        if (!mAreaGroups.TryGetValue(groupIndex, out info) || index < 0 || index >= info.info.Count)
            return false;
        ClientAreaInfo area = info.info[index];
        if (area.state == GameUtil.AREA_CLOSE)
            return false;
        mSelectedArea = area;
        return true;
    }

    uint GroupOf(uint areaId)
    {
        return areaId > 0 ? (areaId - 1) / AreaShowNum : 0;
    }

    ClientAreaInfo FindArea(uint areaId)
    {
        MsgResponseAreaInfo info;
        if (areaId == 0 || !mAreaGroups.TryGetValue(GroupOf(areaId), out info))
            return null;
        return info.info.Find(a => a.areaid == areaId);
    }

    void RequestAreaGroup(uint group)
    {
        if (mLink == LinkType.AREA && mLinkUp)
        {
            SendAreaRequest(group);
            return;
        }
        if (!mWaitingGroups.Contains(group))
            mWaitingGroups.Add(group);
        if (mLink != LinkType.AREA && !string.IsNullOrEmpty(mAreaServerIP))
            ConnectTo(LinkType.AREA, mAreaServerIP, mAreaServerPort);
    }

    void SendAreaRequest(uint group)
    {
        mRequestedGroups.Add(group);
        MsgRequestAreaInfo msg = new MsgRequestAreaInfo();
        msg.start_id = group * AreaShowNum + 1;
        msg.end_id = (group + 1) * AreaShowNum;
        OzTcpClient.instance.SendMsg(msg);
    }

    void OnAreaConnected(bool connected)
    {
        if (!connected)
        {
            mRequestedGroups.Clear();
            if (mAreaCallback != null)
            {
                VersionInfoDelegate callback = mAreaCallback;
                mAreaCallback = null;
                callback(false, 0);
            }
            return;
        }
        List<uint> groups = new List<uint>(mWaitingGroups);
        mWaitingGroups.Clear();
        foreach (uint group in groups)
            SendAreaRequest(group);
    }

    void OnResponseAreaInfo(Msg msg, MsgRouter target)
    {
        MsgResponseAreaInfo resp = (MsgResponseAreaInfo)msg;
        uint group;
        if (mRequestedGroups.Count > 0)
        {
            group = mRequestedGroups[0];
            mRequestedGroups.RemoveAt(0);
        }
        else
        {
            group = resp.info.Count > 0 ? GroupOf(resp.info[0].areaid) : 0;
        }
        mAreaGroups[group] = resp;
        mTotalAreaCount = resp.area_size;
        mDefaultAreaId = resp.defaultarea;

        AreaInfoDelegate callback;
        if (mAreaGroupCallbacks.TryGetValue(group, out callback))
        {
            mAreaGroupCallbacks.Remove(group);
            if (callback != null)
                callback(group, resp, mTotalAreaCount);
        }
        if (mAreaCallback != null)
            SelectFirstArea();
    }

    /// <summary>
    /// The last login area if the server still has it, else the default area; its group is asked
    /// for first when it is not known yet.
    /// </summary>
    void SelectFirstArea()
    {
        uint lastArea = (uint)PlayerPrefs.GetInt(LocalData.LAST_AREA_ID, 0);
        if (lastArea > mTotalAreaCount)
            lastArea = 0;
        ClientAreaInfo area = FindArea(lastArea);
        if (area == null)
        {
            area = FindArea(mDefaultAreaId);
            uint group = GroupOf(mDefaultAreaId);
            if (area == null && mDefaultAreaId != 0 && !mAreaGroups.ContainsKey(group))
            {
                RequestAreaGroup(group);
                return;
            }
        }
        mSelectedArea = area;
        VersionInfoDelegate callback = mAreaCallback;
        mAreaCallback = null;
        callback(true, mTotalAreaCount);
    }

    #endregion

    #region 登陆游戏服务器流程

    /// <summary>
    /// After a platform login: the login server is the selected area's address.
    /// </summary>
    public override void OnRequestLoginServer()
    {
        ClientAreaInfo area = mSelectedArea;
        if (area == null)
            return;
        PlayerData.instance.loginServerIP = new PlayerData.IPInfo() { IP = area.ip, Port = (int)area.port };
        SceneState = GameState.LOGIN_SEVER;
        OnConnectLoginInScene(area.ip, (int)area.port);
    }

    public override void OnConnectLoginInScene(string ip, int port)
    {
        mCreateTries = 0;
        mSelectLine = null;
        ConnectTo(LinkType.LOGIN, ip, port);
    }

    /// <summary>
    /// Sends the account of PlayerData.loginParam once the login server answers.
    /// </summary>
    public override void OnLoginConnected(bool connected)
    {
        if (!connected)
        {
            if (SceneState == GameState.LOGIN_SEVER)
                OnLoginFail("连接登陆服务器失败,请稍后再试!");
            return;
        }
        LoginParam param = PlayerData.instance.loginParam;
        MsgRequestLogin msg = new MsgRequestLogin();
        msg.username = param.username ?? string.Empty;
        msg.uid = param.suid ?? string.Empty;
        msg.time = param.timestamp ?? string.Empty;
        msg.platformtype = param.platformtype;
        OzTcpClient.instance.SendMsg(msg);
    }

    /// <summary>
    /// The account is stored in the server's account history (LoginController.WriteCacheData), then
    /// the selected area is chosen.
    /// </summary>
    public override void OnResponseLogin(Msg msg, MsgRouter target)
    {
        MsgResponseLogin resp = (MsgResponseLogin)msg;
        if (!string.IsNullOrEmpty(resp.failReson))
        {
            OnLoginFail(resp.failReson);
            return;
        }
        ClientAreaInfo area = mSelectedArea;
        if (area == null)
        {
            OnLoginFail("请先选择区域");
            return;
        }
        PlayerData playerData = PlayerData.instance;
        playerData.accountName = resp.username;
        playerData.serverId = area.serverid;
        playerData.serverName = area.name;
        LoginController login = FindObjectOfType<LoginController>();
        if (login != null)
            login.WriteCacheData(resp.username);

        MsgRequestChooseArea choose = new MsgRequestChooseArea();
        choose.areaid = area.areaid;
        OzTcpClient.instance.SendMsg(choose);
    }

    /// <summary>
    /// A player in the area goes on to select line; playerid 0 with no failreason means the account
    /// has none there yet, so one is created under a random name.
    /// </summary>
    void OnResponseChooseArea(Msg msg, MsgRouter target)
    {
        MsgResponseChooseArea resp = (MsgResponseChooseArea)msg;
        if (!string.IsNullOrEmpty(resp.failreason))
        {
            OnLoginFail(resp.failreason);
            return;
        }
        if (resp.playerid == 0)
        {
            OzTcpClient.instance.SendMsg(new MsgRequestRandomName());
            return;
        }
        PlayerData.instance.playerId = resp.playerid;
        RequestSelectLine();
    }

    void OnResponseRandomName(Msg msg, MsgRouter target)
    {
        MsgResponseRandomName resp = (MsgResponseRandomName)msg;
        uint gender = (uint)Random.Range(0, 2);
        List<string> names = gender == 0 ? resp.boynames : resp.girlnames;
        if (names.Count == 0)
        {
            gender = 1 - gender;
            names = gender == 0 ? resp.boynames : resp.girlnames;
        }
        if (names.Count == 0)
        {
            OnLoginFail("创建角色失败");
            return;
        }
        CreatePlayer(names[Random.Range(0, names.Count)], gender);
    }

    void CreatePlayer(string playerName, uint gender)
    {
        mCreateTries++;
        MsgRequestCreatePlayer msg = new MsgRequestCreatePlayer();
        msg.username = PlayerData.instance.accountName ?? string.Empty;
        msg.playername = playerName;
        msg.gender = gender;
        msg.game_version = GameUtil.VERSION.ToString();
        OzTcpClient.instance.SendMsg(msg);
    }

    /// <summary>
    /// A taken name is tried again with one of the server's suggestions.
    /// </summary>
    public override void OnResponseCreatePlayer(Msg msg, MsgRouter target)
    {
        MsgResponseCreatePlayer resp = (MsgResponseCreatePlayer)msg;
        if (!string.IsNullOrEmpty(resp.failReson))
        {
            if (resp.renames.Count > 0 && mCreateTries < CREATE_PLAYER_TRIES)
                CreatePlayer(resp.renames[Random.Range(0, resp.renames.Count)], resp.gender);
            else
                OnLoginFail(resp.failReson);
            return;
        }
        Debug.Log("GameSceneManager: player created: " + resp.playername);
        PlayerData.instance.playerId = resp.playerid;
        RequestSelectLine();
    }

    void RequestSelectLine()
    {
        MsgRequestSelectLine msg = new MsgRequestSelectLine();
        msg.username = PlayerData.instance.accountName ?? string.Empty;
        msg.playerid = PlayerData.instance.playerId;
        msg.serverid = mSelectedArea != null ? mSelectedArea.serverid : PlayerData.instance.serverId;
        OzTcpClient.instance.SendMsg(msg);
    }

    /// <summary>
    /// The line names the scene server, the verify code for it and the scene to load.
    /// </summary>
    public override void OnResponseSelectLine(Msg msg, MsgRouter target)
    {
        MsgResponseSelectLine resp = (MsgResponseSelectLine)msg;
        if (!string.IsNullOrEmpty(resp.failreason))
        {
            OnLoginFail(resp.failreason);
            return;
        }
        mSelectLine = resp;
        PlayerData playerData = PlayerData.instance;
        playerData.playerId = resp.playerid;
        playerData.verifyCode = resp.verifycode;
        playerData.gameServerIP = new PlayerData.IPInfo() { IP = resp.ip, Port = (int)resp.port };
        OnConnenctGameInScene(resp.ip, (int)resp.port);
    }

    public override void OnConnenctGameInScene(string ip, int port)
    {
        ConnectTo(LinkType.GAME, ip, port);
    }

    /// <summary>
    /// Logs in to the scene server with the verify code of the select line (also on a reconnect).
    /// </summary>
    public override void OnGameConnected(bool connected)
    {
        if (!connected)
        {
            if (SceneState == GameState.LOGIN_SEVER)
                OnLoginFail("连接游戏服务器失败,请稍后再试!");
            // A link lost in the game: the reconnect notice, and ReconnectController retries (it
            // lives in the scene, so going back to the login ends it).
            else if (SceneState == GameState.GAME && mReconnect == null)
            {
                SceneState = GameState.RECONNECT;
                Dialog.ShowReconnect();
                mReconnect = new GameObject("Reconnect").AddComponent<ReconnectController>().gameObject;
            }
            return;
        }
        PlayerData playerData = PlayerData.instance;
        MsgSceneLogin msg = new MsgSceneLogin();
        msg.playerid = playerData.playerId;
        msg.verifycode = playerData.verifyCode;
        msg.game_version = GameUtil.VERSION.ToString();
        OzTcpClient.instance.SendMsg(msg);
    }

    public override void OnResponseMsgServerTime(Msg msg, MsgRouter target)
    {
        TimerTicker.instance.time = ((MsgServerTime)msg).timestamp;
    }

    /// <summary>
    /// The end of the scene login: the main scene is loaded. On a reconnect ReconnectController
    /// takes the message and restores the state itself.
    /// </summary>
    public override void OnMapUrl(Msg msg, MsgRouter target)
    {
        MsgMapURL resp = (MsgMapURL)msg;
        if (!string.IsNullOrEmpty(resp.failreason))
        {
            OnLoginFail(resp.failreason);
            return;
        }
        if (SceneState == GameState.RECONNECT || SceneState == GameState.CLOSE_BEFORE_CON || SceneState == GameState.GAME)
            return;
        SceneState = GameState.GAME;
        Dialog.CloseWaiting();
        if (TutorialManager.Instance.IsPlayTutorial)
        {
            TutorialManager.Instance.ShowTutorialBegin();
            return;
        }
        string scene = mSelectLine != null && !string.IsNullOrEmpty(mSelectLine.scenename) ? mSelectLine.scenename : GameUtil.SCENE_MAIN;
        LoadingScene.Instance.LoadLevel(scene, true);
    }

    void OnLoginFail(string reason)
    {
        Debug.Log("GameSceneManager: login failed: " + reason);
        CloseLink();
        Dialog.CloseWaiting();
        Dialog.Alert(reason, Color.yellow, AlertType.CENTER, DialogFadeType.ToUp, 3f);
        SceneState = GameState.WELCOME;
    }

    #endregion

    #region 玩家数据

    /// <summary>
    /// The player's data, which the scene server sends after the scene login.
    /// </summary>
    void OnPlayerInfo(Msg msg, MsgRouter target)
    {
        PlayerData.instance.playerInfo = (PlayerInfo)msg;
        Notice.OnPlayerInfoUpdate.Fire(PlayerData.instance.playerInfo);
    }

    #endregion

    #region 新手教程

    MsgPlayerGuideStep mGuideStep;

    void AddTutorialListeners(OzTcpClient client, int priority)
    {
        client.AddMessageListener<MsgNewbieGuild>(OnNewbieGuild, priority);
        client.AddMessageListener<MsgPlayerGuideStep>(delegate(Msg msg, MsgRouter target) { mGuideStep = (MsgPlayerGuideStep)msg; }, priority);
    }

    /// <summary>
    /// The scene login's tutorial state (action 1: play it); OnMapUrl then starts it. A reconnect's
    /// scene login leaves a running tutorial alone.
    /// </summary>
    void OnNewbieGuild(Msg msg, MsgRouter target)
    {
        if (SceneState == GameState.RECONNECT || SceneState == GameState.CLOSE_BEFORE_CON || SceneState == GameState.GAME)
            return;
        TutorialManager.Instance.InitTutorial((MsgNewbieGuild)msg);
    }

    /// <summary>
    /// The guide step the server sent last (it pushes the current one with the scene login, before the
    /// main screen's NewPlayerGuideManager listens): the main screen hands it on once it is up.
    /// </summary>
    public void ReplayGuideStep()
    {
        if (mGuideStep != null)
            OzTcpClient.instance.FireMsg(mGuideStep);
    }

    #endregion

    #region 战场

    // The battle scenes by MsgResponseEnterDungeon.sceneid: no table maps it, so the order of GameUtil.
    static readonly string[] GAME_SCENES =
    {
        GameUtil.SCENE_GAME_0, GameUtil.SCENE_GAME_1, GameUtil.SCENE_GAME_2, GameUtil.SCENE_GAME_3,
        GameUtil.SCENE_GAME_4, GameUtil.SCENE_GAME_5, GameUtil.SCENE_GAME_6, GameUtil.SCENE_GAME_7,
        GameUtil.SCENE_GAME_8, GameUtil.SCENE_GAME_9, GameUtil.SCENE_GAME_10,
    };

    /// <summary>
    /// The dungeon's messages keep DungeonManager's players and items; what arrives while the battle
    /// scene loads waits there until GameController starts (DungeonManager.OnGameControllerStart).
    /// </summary>
    void AddDungeonListeners(OzTcpClient client, int priority)
    {
        client.AddMessageListener<MsgNotifyInviteEnterDungeon>(OnNotifyInviteEnterDungeon, priority);
        client.AddMessageListener<MsgResponseEnterDungeon>(OnResponseEnterDungeon, priority);
        client.AddMessageListener<MsgResponseLoadOver>(OnResponseLoadOver, priority);
        client.AddMessageListener<MsgNotifyPlayerAdd>(OnNotifyPlayerAdd, priority);
        client.AddMessageListener<MsgNotifyPlayerLeave>(OnNotifyPlayerLeave, priority);
        client.AddMessageListener<MsgNotifyFrameSync>(OnNotifyFrameSync, priority);
        client.AddMessageListener<MsgNotifyPickItemPrepared>(OnNotifyPickItemPrepared, priority);
        client.AddMessageListener<MsgNotifyAddPickItem>(OnNotifyAddPickItem, priority);
        client.AddMessageListener<MsgNotifyGameOver>(OnNotifyGameOver, priority);
        client.AddMessageListener<MsgResponseLeaveDungeon>(delegate(Msg msg, MsgRouter target) { OnResponseEscGame(); }, priority);
    }

    public override void OnNotifyInviteEnterDungeon(Msg msg, MsgRouter target)
    {
        DungeonManager.InviteDungeonId = ((MsgNotifyInviteEnterDungeon)msg).dungeonid;
        MsgRequestEnterDungeon request = new MsgRequestEnterDungeon();
        request.invite_dungeonid = DungeonManager.InviteDungeonId;
        OzTcpClient.instance.SendMsg(request);
    }

    public override void OnResponseEnterDungeon(Msg msg, MsgRouter target)
    {
        MsgResponseEnterDungeon resp = (MsgResponseEnterDungeon)msg;
        DungeonManager.InviteDungeonId = 0;
        if (!string.IsNullOrEmpty(resp.failreason))
        {
            Dialog.Alert(resp.failreason, Color.yellow, AlertType.CENTER, DialogFadeType.ToUp, 3f);
            return;
        }
        DungeonManager dungeon = DungeonManager.instance;
        dungeon.Clear();
        dungeon.SetBattleType(resp.battletype);
        dungeon.StartFrameCount(resp.framestart, resp.frameleft);
        SceneState = GameState.GAME;
        LoadingScene.Instance.LoadLevel(GAME_SCENES[resp.sceneid], true);
    }

    void OnResponseLoadOver(Msg msg, MsgRouter target)
    {
        MsgResponseLoadOver resp = (MsgResponseLoadOver)msg;
        DungeonManager.instance.SyncFrameCount(resp.framestart, resp.frameleft);
    }

    /// <summary>
    /// A player's entry is replaced, never changed in place, so a tank's SyncPlayerInfo stays the old
    /// state until GameController.UpdateSyncData compares them.
    /// </summary>
    static DungeonPlayerData Keep(DungeonPlayerInfo info)
    {
        DungeonPlayerData data = new DungeonPlayerData();
        DungeonPlayerInfoHelper.Copy(data, info);
        DungeonManager.instance.mMapPlayer[data.player_id] = data;
        if (data.player_id == PlayerData.instance.playerId)
            PlayerData.instance.myCamp = data.camp;
        return data;
    }

    void OnNotifyPlayerAdd(Msg msg, MsgRouter target)
    {
        MsgNotifyPlayerAdd notify = (MsgNotifyPlayerAdd)msg;
        foreach (DungeonPlayerInfo info in notify.data)
        {
            DungeonPlayerData data = Keep(info);
            if (GameController.instance != null)
                GameController.instance.AddPlayer(data);
        }
        foreach (PickItemInfo item in notify.pick_items)
            AddPickItem(item);
        FirePlayerChange();
    }

    void OnNotifyPlayerLeave(Msg msg, MsgRouter target)
    {
        uint playerId = ((MsgNotifyPlayerLeave)msg).playerid;
        DungeonManager.instance.mMapPlayer.Remove(playerId);
        if (GameController.instance != null)
            GameController.instance.RemovePlayer(playerId);
        FirePlayerChange();
    }

    void OnNotifyFrameSync(Msg msg, MsgRouter target)
    {
        MsgNotifyFrameSync notify = (MsgNotifyFrameSync)msg;
        GameController controller = GameController.instance;
        foreach (DungeonPlayerInfo info in notify.player_update)
        {
            DungeonPlayerData data = Keep(info);
            if (controller != null)
                controller.UpdateSyncData(data);
        }
        if (controller != null)
            foreach (PlayerFrameSyncInfo frame in notify.data)
                controller.OnFrameSync(DungeonManager.instance.GetPlayer(frame.playerid), frame);
        if (notify.player_update.Count > 0)
            FirePlayerChange();
    }

    void OnNotifyPickItemPrepared(Msg msg, MsgRouter target)
    {
        if (GameController.instance != null)
            GameController.instance.AddAirPlane();
    }

    void OnNotifyAddPickItem(Msg msg, MsgRouter target)
    {
        AddPickItem(((MsgNotifyAddPickItem)msg).data);
    }

    void AddPickItem(PickItemInfo item)
    {
        DungeonManager.instance.mPickItems[item.id] = item;
        if (GameController.instance != null)
            GameController.instance.AddPickItem(item);
    }

    static void FirePlayerChange()
    {
        if (DungeonManager.OnPlayerChange != null)
            DungeonManager.OnPlayerChange();
    }

    void OnNotifyGameOver(Msg msg, MsgRouter target)
    {
        SceneState = GameState.GAME_OVER;
        if (DungeonManager.GameOverHandler != null)
            DungeonManager.GameOverHandler((MsgNotifyGameOver)msg);
    }

    /// <summary>
    /// The leave reply: back to the main scene.
    /// </summary>
    public override void OnResponseEscGame()
    {
        SceneState = GameState.GAME;
        LoadingScene.Instance.LoadLevel(GameUtil.SCENE_MAIN, true);
    }

    #endregion

    /// <summary>
    /// Back to the login scene with the game reset; restart asks the platform to restart the app.
    /// </summary>
    public override void OnRestartGame(bool restart = false)
    {
        if (restart && Application.platform == RuntimePlatform.Android)
        {
            FNSdk.Instance().RestartApplication();
            return;
        }
        CloseLink();
        if (GameResetManager.instance != null)
            GameResetManager.instance.ResetGame();
        SceneState = GameState.NONE;
        LoadingScene.Instance.LoadLevel(GameUtil.SCENE_LOGIN, true);
    }

    public override void OnGameAppExit()
    {
        CloseLink();
        Application.Quit();
    }
}
