/*
 * Keeps the client reconnecting to the game server on a 5-second clock: Start registers a
 * MsgMapURL listener and makes the first attempt, and Update either counts a failed retry or
 * starts the next attempt. isWaitRetry switches between those two Update branches, mRetryTimes
 * decides when to give up and show a retry-or-restart dialog, and the connect result or the map
 * URL message ends each cycle.
 */
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;
using OzNet.Client;

public class ReconnectController : MonoBehaviour {
    const float WAIT_TIME = 5.0f;
    const int MAX_RETRY_TIMES = 3;
    float mRetryTimes = 0;

    /// <summary>
    /// Set only when MsgMapURL arrives; once true, the failure dialog is suppressed.
    /// </summary>
    bool isConnected = false;
    bool isWaitRetry = false;
    GameSceneManager mSceneMrg;

    float dTimestamp = 0;
    void Start() {
        mSceneMrg = GameSceneManager.instance;
        OzTcpClient.instance.AddMessageListener<MsgMapURL>(OnMapUrl);
        ConnectGameServer();
        isConnected = false;
    }

    void Update() {
        dTimestamp += Time.deltaTime;
        // On each tick, if no retry is pending, the attempt started earlier went unanswered and
        // counts as a failed retry; otherwise the pending retry starts. Subtracting WAIT_TIME
        // keeps leftover time, so ticks stay on a 5-second grid.
        if (dTimestamp >= WAIT_TIME) {
            if (!isWaitRetry) {
                RetryReconnnect();
            }else {
                ConnectGameServer();
            }
            dTimestamp -= WAIT_TIME;
        }
    }

    void ConnectGameServer() {
        isWaitRetry = false;
        GameUtil.Log("try to reconnect to game server, retry tiems: " + mRetryTimes);
        string ip = PlayerData.instance.gameServerIP.IP;
        int port = PlayerData.instance.gameServerIP.Port;
        // With no stored server address there is nothing to reconnect to, so the game restarts
        // through the scene manager, or the login scene loads if there is no manager.
        if (string.IsNullOrEmpty(ip)) {
            if (mSceneMrg != null) {
                mSceneMrg.OnRestartGame();
            }else {
                Application.LoadLevel(GameUtil.SCENE_LOGIN);
            }
        }else {
            try {
            mSceneMrg.SceneState = GameSceneManager.GameState.CLOSE_BEFORE_CON;
            OzTcpClient.instance.Close();
            mSceneMrg.SceneState = GameSceneManager.GameState.RECONNECT;

            // Removing before adding keeps a single OnConnected subscription however many attempts
            // are made.
            OzTcpClient.instance.connectResultHandler -= OnConnected;
            OzTcpClient.instance.connectResultHandler += OnConnected;
            GameUtil.Log("OzTcpClient.instance.connectResultHandler += this.OnConnected");
            GameSceneManager.instance.OnConnenctGameInScene(ip, port);
            } catch (System.Exception ex) {
                string stackInfo = StackTraceUtility.ExtractStackTrace();
                GameUtil.Log("Reconnenct:"+ex.Message +"----"+stackInfo);
            }
        }
    }

    /// <summary>
    /// Receiving the map URL is taken as proof the session is back, so the listener is dropped, the
    /// reconnect indicator closes and the scene state is restored.
    /// </summary>
    public void OnMapUrl(Msg msg, MsgRouter target) {
        isConnected = true;
        OzTcpClient.instance.RemoveMessageListener<MsgMapURL>(OnMapUrl);
        Dialog.CloseReconnect();
        GameSceneManager.instance.ResotreSceneState();
    }

    void OnDestroy() {
        if (OzTcpClient.instance != null) {
            OzTcpClient.instance.connectResultHandler -= OnConnected;
            GameUtil.Log("OzTcpClient.instance.connectResultHandler -= this.OnConnected");
            OzTcpClient.instance.RemoveMessageListener<MsgMapURL>(OnMapUrl);
        }
    }

    public void OnConnected(bool bConnected) {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so a
        // result arriving after destruction is ignored.
        if (this == null) {
            return;
        }
        GameUtil.Log("recv connect result = " + bConnected);
        OzTcpClient.instance.connectResultHandler -= OnConnected;
        GameUtil.Log("OzTcpClient.instance.connectResultHandler -= this.OnConnected");
        if (!bConnected) {
            RetryReconnnect();
        }
    }

    void RetryReconnnect() {
        GameUtil.Log("RetryReconnnect:" + mRetryTimes);
        // Starting from 0, the first two failures give 1 and 2 and schedule another attempt; the
        // third reaches 3 and shows the dialog, as does every later failure.
        mRetryTimes++;
        if (mRetryTimes < MAX_RETRY_TIMES) {
            isWaitRetry = true;
        }else {
            showReconnectFailDialog();
        }
    }

    void showReconnectFailDialog()
    {
        if (isConnected) {
            return;
        }
        Dialog.CloseReconnect();
        GameObject dialogPrefab = null ;
        if (PrefabPool.instance != null) {
            dialogPrefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/ComfirmInTime");
        }else {
            dialogPrefab = Resources.Load("CommonUI/ComfirmInTime",typeof(GameObject)) as GameObject;
        }
        // Without a dialog prefab the code acts as if Ok were chosen and keeps retrying.
        if (dialogPrefab == null) {
            onCloseReconnectFailDialog(DialogState.Ok);
            return ;
        }
        
        GameObject obj = Instantiate(dialogPrefab) as GameObject;
        GameUtil.RefreshShader(obj);
        ComfirmWindow window = obj.GetComponent<ComfirmWindow>();
        if (obj && window) {
            ComfirmWindowData data = new ComfirmWindowData();
            data.title = "断线重连";
            data.msg = "网路不可用,断线重连失败,请检测网路后再尝试";
            data.cancelText = "重新登录";
            data.confirmText = "重连";
            data.comfirmTime = 10;
            data.timeoutState = DialogState.Ok;
            window.setData(data);
            Dialog.ShowWindow(obj, true, true, DialogFadeType.FromCenter, onCloseReconnectFailDialog, false);

        } else {
            onCloseReconnectFailDialog(DialogState.Cancel);
        }
        
    }

    /// <summary>
    /// Cancel restarts the game; Ok shows the reconnecting indicator and sets isWaitRetry so the
    /// next Update tick makes a new attempt.
    /// </summary>
    void onCloseReconnectFailDialog(DialogState state = DialogState.Cancel) {
        if (state == DialogState.Cancel) {
            mSceneMrg.OnRestartGame();
        }else if (state == DialogState.Ok) {
            Dialog.ShowReconnect("重连中");
            isWaitRetry = true;
        }
    }
}
