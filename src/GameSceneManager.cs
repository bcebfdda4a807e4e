/*
 * Declares the game's flow states and the hooks for the login, area-selection and battle steps.
 * Each hook is a virtual member whose body does nothing or returns a neutral default (NONE,
 * "NONE", 0, null or false). Callers reach it through the static instance getter, which creates
 * the component on first access from a type name, so which overrides run depends on the component
 * that call returns. Static callback fields let other code plug in version-check, full-package
 * download and login handlers.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

/// <summary>
/// 游戏整体流程控制
/// </summary>
public class GameSceneManager : MonoBehaviour
{
    /// <summary>
    /// Screen-level states of the game flow; NONE is what the base SceneState and lastSceneState
    /// report.
    /// </summary>
    public enum GameState
    {
        NONE,
        WELCOME,            //欢迎界面
        LOGIN_PLATFORM,	    //第三方平台登陆界面
        LOGIN_SEVER,		//登陆游戏服务器界面
        GAME, 		        //游戏界面
        GAME_OVER,          //游戏结束界面
        RECONNECT,          //重连界面
        CLOSE_BEFORE_CON,   //关闭游戏
    }

    // 可显示服务器组数
    public readonly uint AreaShowNum = 10;

    /// <summary>
    /// Receives one queried area: its index, the server's area record and the total area count.
    /// </summary>
    public delegate void AreaInfoDelegate(uint index, MsgResponseAreaInfo info, uint areaCount);
    public delegate void UpdateFullApkCallback(uint versionCode);
    public delegate void UpdateProgramCallback();

    /// <summary>
    /// These static hooks stay null until some code assigns them, and they are shared by every
    /// instance.
    /// </summary>
    public static UpdateFullApkCallback OnDownloadFullApk = null;
    public static UpdateProgramCallback OnCheckGameVersion = null;
    public static LoginAdapter.LoginCallback OnLoginCallback = null;

    private static GameSceneManager _instance;

    /// <summary>
    /// Lazy getter: the first access adds a component named by string to the OzSingleton object and
    /// casts it with as. A non-matching result yields null, and a later access then tries again.
    /// </summary>
    public static GameSceneManager instance
    {
        get 
        {
            if (_instance == null)
            {
                _instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "GameSceneManagerImpl") as GameSceneManager;
            }
            return _instance; 
        }
    }

    /// <summary>
    /// The base setter discards the value and the getter always returns NONE.
    /// </summary>
    public virtual GameState SceneState { get { return GameState.NONE; } set { } }
    public virtual GameState lastSceneState { get { return GameState.NONE; } }
    public virtual void ResotreSceneState() { }

    public virtual string getGameStateName(GameState gameState) { return "NONE"; }

    #region 登陆游戏服务器流程

    // 初始化
    public virtual void OnInit() { }

    // 平台登陆成功，请求服务端登陆
    public virtual void OnRequestLoginServer() { }

    // 请求进入战斗
    public virtual void OnNotifyInviteEnterDungeon(Msg msg, MsgRouter target) { }

    // 收到进入战场响应
    public virtual void OnResponseEnterDungeon(Msg msg, MsgRouter target) { }

    // 回复退出战场
    public virtual void OnResponseEscGame() { }

    public virtual void OnResponseMsgServerTime(Msg msg, MsgRouter target) { }

    public virtual void OnResponseNotifyCheat(Msg msg, MsgRouter target) { }

    public virtual void OnResponseKickByServe(Msg msg, MsgRouter target) { }

    public virtual void OnResponseRefresh(Msg msg, MsgRouter target) { }

    public virtual void OnMapUrl(Msg msg, MsgRouter target) { }


    public virtual void OnGameConnected(bool bValue) { }

    // 建立游戏服务器连接
    public virtual void OnConnenctGameInScene(string ip, int port) { }

    // 选择分区
    public virtual void OnResponseSelectLine(Msg msg, MsgRouter target) { }

    // 创建角色成功
    public virtual void OnResponseCreatePlayer(Msg msg, MsgRouter target) { }

    // 登陆游戏服务器成功
    public virtual void OnResponseLogin(Msg msg, MsgRouter target) { }

    // 连接游戏服务器
    public virtual void OnLoginConnected(bool connected) { }

    //建立登陆服务器联系
    public virtual void OnConnectLoginInScene(string ip, int port) { }
    #endregion // 登陆游戏服务器流程

    #region 游戏数据

    /// <summary>
    /// 服务器最大个数
    /// </summary>
    public virtual uint totalAreaCount { get { return 0; } }

    // 最近登陆过的服务器信息数组
    public virtual ClientAreaInfo lastLoginAreaInfo { get { return null; } }

    // 当前选定的服务器
    public virtual ClientAreaInfo selectedAreaInfo { get { return null; } set { } }

    /// <summary>
    /// 设定分区数组索引
    /// </summary>
    public virtual bool SetSelectedArea(uint groupIndex, int index) { return false; }

    /// <summary>
    /// 获得分区查询结果, 成功则回调callback
    /// </summary>
    public virtual void GetAreaInfo(uint index, AreaInfoDelegate callback) { }

    /// <summary>
    /// Reports whether connecting to an area server succeeded, together with an area count.
    /// </summary>
    public delegate void VersionInfoDelegate(bool result, uint areaCount);

    /// <summary>
    /// 连接分区服务器
    /// </summary>
    public virtual void ConnectAreaServer(string ip, int port, VersionInfoDelegate callback)
    { }

    public virtual void OnRestartGame(bool restart = false) { }
    public virtual void OnGameAppExit() { }
    #endregion // 游戏数据
}

/// <summary>
/// Message type with no fields of its own; it carries only what Msg defines.
/// </summary>
internal class NotifyEscGame : Msg
{
}
