/*
 * Unity component that wires up in-game debug tooling. On Start it launches the frame-rate
 * coroutine, closes the debug console, registers console commands and subscribes to
 * Connector.OnDebugMsg, and OnDestroy removes that subscription. Network messages reaching
 * HandleOnReceiveMsg are filtered and then written to the console, yellow when sent and cyan when
 * received. Frame rate is measured in two stages: Update adds each frame's rate to mAccum and
 * counts frames, and the FPS coroutine turns those totals into a displayed value every frequency
 * seconds before clearing them. The class also holds a static scene id table and helpers that call
 * Android Java classes for push notifications.
 */
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Debug console commands, message flow logging and frame rate measurement.
/// </summary>
public class DebugConsoleController : MonoBehaviour
{
    /// <summary>
    /// Scene ids in table order; EnterSceneID returns the entry at enter_scene_id_index, so index 0
    /// yields -1.
    /// </summary>
    readonly static int[] scene_id_list = {
        -1                      // null
        ,0                      // 登录
        ,1                      // 玩家大厅
        ,3                      // iphone 演示版
        ,7                      // 战斗演示场景
        ,8                      // 真正战斗场景(1v1)

        ,9                      // 装备界面
        ,10						// 击杀界面
        ,15						// new battle scene 
        ,17						//超级坦克界面
        ,18						//军团大厅界面

        ,19						//字符战斗
        ,20						//军团排行
        ,21                     // 切磋界面
        ,1020					//背包
        ,1021					//重生界面

        ,1023					//外部商店
        ,23						//远征
        ,26						//vip体验界面
    };
    static int enter_scene_id_index;
    /// <summary>
    /// Reads the table at enter_scene_id_index, first resetting the index to 0 when it is greater
    /// than the table length.
    /// </summary>
    public static int EnterSceneID
    {
        get
        {
            if (enter_scene_id_index > scene_id_list.Length)
            {
                enter_scene_id_index = 0;
            }

            return scene_id_list[enter_scene_id_index];
        }
    }

    // 消息流记录
    bool mIsTouch;
    float mTouchTime;
    /// <summary>
    /// Matches Connector.OnDebugMsg; send is true for outgoing messages. Frame-sync and ping/pong
    /// messages are always dropped; when DebugConfig asks for it, IsHighFrequencyMsg also drops
    /// MsgClientInfo. The message object itself goes to DebugConsole.Log with its colour.
    /// </summary>
    public void HandleOnReceiveMsg(Msg msg,bool send)
    {
        // 过滤消息
        if (msg is MsgNotifyFrameSync || msg is MsgRequestFrameSync || msg is MsgPingPackage || msg is MsgPongPackage )
        {
            return;
        }

        if (DebugConfig.IngoreHighFrequencyMsgInMsgFlow() && IsHighFrequencyMsg(msg))
        {
            return;
        }
        
        DateTime time = TimerTicker.instance.Now;
        string str = time.ToString("HH:MM:ss");
        string log = "[" + str + "] " + msg.getClassName();

        if (send)
        {
            DebugConsole.Log(msg, Color.yellow);
        }
        else
        {
         	DebugConsole.Log(msg, Color.cyan);
        }
    }

    Color mColor;
    GUIStyle mStyle;

    float mAccum = 0;
    float mFrames = 0;

    /// <summary>
    /// Window rectangle at x 200, y 10, sized 150 by 25; DoMyWindow sizes its label from this width
    /// and height.
    /// </summary>
    Rect mStartRect = new Rect(200, 10, 150, 25); // 起始位置

    /// <summary>
    /// averageFPS is refreshed from totalFPS / fpsCount once fpsCount reaches 30 samples, and then
    /// both totals restart.
    /// </summary>
    float averageFPS = 0;
    int fpsCount = 0;
    float totalFPS = 0;

    string sFPS = string.Empty;       // fps字符串

    public bool allowDrag = true; // enables the ability to drag the FPS counter
    public bool updateColor = true; // Do you want to change the color of the text depending to the current frame rate
    /// <summary>
    /// Seconds between FPS samples; at 0.5, the 30-sample average spans about 15 seconds.
    /// </summary>
    public float frequency = 0.5F;  // The update frequency of the fps
    /// <summary>
    /// Clamped to 0..10 and used as the "f" format digits, so a value of 1 shows 59.87 as "59.9".
    /// </summary>
    public int nbDecimal = 1;       // How many decimal do you want to display

    bool mIsShowDebugButton;        // 是否显示debug button
    bool mIsShowMemory;             // 是否显示内存信息
    bool mIsSuperMan;               // 是否超级状态
    bool mIsOptimize;               // 优化
    bool bShowTime;

    /// <summary>
    /// Set to the dpi multiplier in OnEnable when scaling applies; mScaled records that it did.
    /// </summary>
    Vector3 mGuiScale = Vector3.one;
    Matrix4x4 mRestoreMatrix = Matrix4x4.identity;
    bool mScaled;                    // GUI是否被缩放了

    // Use this for initialization
    void Start()
    {
        // Started first so that sampling begins with the first frames; it loops for the
        // component's lifetime.
        StartCoroutine(FPS());

        DebugConsole.IsOpen = false;

        // Handlers get the split command line; gm and s treat args[0] as the command word and
        // blank it.
        DebugConsole.RegisterCommand("l", loadLoginScene);
        DebugConsole.RegisterCommand("s", muteSound);
        DebugConsole.RegisterCommand("music", muteMusic);
        DebugConsole.RegisterCommand("gm", gmCommand);
        DebugConsole.RegisterCommand("delete", clearLocalData);
        DebugConsole.RegisterCommand("playerid", showPlayerID);

        // Paired with the removal in OnDestroy, so the static event stops calling a destroyed
        // component.
        Connector.OnDebugMsg += HandleOnReceiveMsg;
    }

    void OnEnable()
    {
        // Ratio of screen dpi to 160. For example, 320 dpi gives 2.0 and turns scaling on, while
        // 160 dpi gives 1.0 and leaves it off. Screen.dpi is 0 when unknown, which also leaves
        // scaling off.
        float multiplier = Screen.dpi / 160.0f;

        if (multiplier != 0f && multiplier >= 1.1F)
        {
            mScaled = true;
            mGuiScale.Set(multiplier, multiplier, multiplier);
        }
    }

    void OnDestroy()
    {
        Connector.OnDebugMsg -= HandleOnReceiveMsg;
    }
    /// <summary>
    /// Has the signature of Unity's log-message callback. It forwards only Error and Exception
    /// entries, formatted as " [SYS_Exception]: message" with the stack trace on the next line.
    /// </summary>
    void ProcessExceptionReport(string message, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            string log = " [SYS_" + type + "]: " + message + '\n' + stackTrace;
            DebugConsole.LogError(log);
        }
    }

    #region 调试命令
    object showPlayerID(params string[] args)
    {
        return PlayerData.instance.playerId;
    }

    /// <summary>
    /// Save writes the deletion to storage right away instead of waiting for the application to
    /// quit.
    /// </summary>
    object clearLocalData(params string[] args)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();

        return "delete all PlayerPrefs";
    }

    object loadLoginScene(params string[] args)
    {
        LoadingScene.Instance.LoadLevel(GameUtil.SCENE_LOGIN, true);

        return "Enter Login scene.";
    }

    /// <summary>
    /// Toggles the mute by inverting SoundManager's current isMuteSound flag; the return text is
    /// the same either way.
    /// </summary>
    object muteMusic(params string[] args)
    {
        SoundManager.Instance.MuteSound(!SoundManager.Instance.isMuteSound);

        return "music";
    }

    /// <summary>
    /// Needs at least one word after the command. args[0] is blanked in place and the rest is
    /// joined with spaces and trimmed. For example, ["s", "on"] becomes "on" and unmutes both
    /// effects and sound; any other text, such as "off", mutes both.
    /// </summary>
    object muteSound(params string[] args)
    {
        if (args.Length < 2)
        {
            return string.Empty;
        }

        args[0] = string.Empty;

        string str = string.Join(" ", args);
        str = str.Trim();

        if (str == "on")
        {
            SoundManager.Instance.MuteSE(false);
            SoundManager.Instance.MuteSound(false);
        }
        else
        {
            SoundManager.Instance.MuteSE(true);
            SoundManager.Instance.MuteSound(true);
        }

        return str;
    }

    /// <summary>
    /// Joins the arguments the same way as muteSound. For example, ["gm", "add", "100"] becomes "
    /// add 100", which is sent trimmed as "add 100" through DebugCmd.SendChatMsg; the returned
    /// string keeps the leading space.
    /// </summary>
    object gmCommand(params string[] args)
    {
        if (args.Length < 2)
        {
            return string.Empty;
        }

        args[0] = string.Empty;

        string str = string.Join(" ", args);
        DebugCmd.SendChatMsg(str.Trim(), 0u);

        return str;
    }

    #endregion

    void Update()
    {
        // timeScale / deltaTime is this frame's rate; for example, deltaTime 0.02 at timeScale 1
        // adds 50. With timeScale 0, the frame adds 0 but is still counted.
        mAccum += Time.timeScale / Time.deltaTime;
        ++mFrames;
    }

    /// <summary>
    /// Each pass averages the per-frame rates collected since the last pass; for example, 25 frames
    /// with mAccum 1250 give 50. With no frames, the value is 0. Rates above 30 are coloured green,
    /// above 10 red, and the rest yellow.
    /// </summary>
    IEnumerator FPS()
    {
        // Infinite loop executed every "frequency" seconds.
        while (true)
        {
            //Update the FPS
            float fps = 0;

            if (mFrames != 0)
            {
                fps = mAccum / mFrames;
            }

            //Update the FPS
            sFPS = fps.ToString("f" + Mathf.Clamp(nbDecimal, 0, 10));

            //Update the color
            mColor = (fps > 30) ? Color.green : ((fps > 10) ? Color.red : Color.yellow);

            //更新次数清零
            mAccum = 0.0F;
            // Clearing here starts the next window; without it, rates from earlier windows would
            // keep counting.
            mFrames = 0;

            //summary
            totalFPS += fps;
            fpsCount++;

            // For example, 30 samples summing to 1500 set averageFPS to 50.
            if (fpsCount >= 30)
            {
                averageFPS = totalFPS / fpsCount;
                totalFPS = 0;
                fpsCount = 0;
            }

            //Wait for "frequency" seconds
            yield return new WaitForSeconds(frequency);
        }
    }

    void OnGUI()
    {
    }

    //get the total vertex number
    int GetVertexCount()
    {
        // FindObjectsOfTypeAll also returns meshes that are not in any scene, such as loaded
        // assets, so the total covers every loaded mesh.
        UnityEngine.Object[] list = Resources.FindObjectsOfTypeAll(typeof(Mesh));
        int num = 0;
        for (int i = 0; i < list.Length; ++i)
        {
            Mesh mesh = list[i] as Mesh;
            num += mesh.vertexCount;
        }
        return num;
    }

    /// <summary>
    /// GUI.Window callback that draws text such as "59.9 FPS 1920 x 1080" in mStyle. The drag
    /// rectangle is window-local and screen-sized, so the whole window acts as a drag handle.
    /// </summary>
    void DoMyWindow(int windowID)
    {
        string res = string.Format(" {0} x {1}", Screen.width, Screen.height);
        GUI.Label(new Rect(0, 0, mStartRect.width, mStartRect.height), sFPS + " FPS" + res, mStyle);

        if (allowDrag)
        {
            GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
        }
    }

    bool IsHighFrequencyMsg(Msg msg)
    {
        if (msg is MsgPingPackage || msg is MsgPongPackage)
        {
            return true;
        }

        if (msg is MsgClientInfo)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds the XML passed to the Java side: one event of type 1 with a title, a content text,
    /// hour 12 and min 0.
    /// </summary>
    string GetPushCfgContent()
    {
        string content = "<events>"
                         + "<event>"
                         + "<type>1</type>"
                         + "<title>坦克霸主</title>"
                         + "<content>每日推送测试消息</content>"
                         + "<hour>12</hour>"
                         + "<min>0</min>"
                         + "</event>"
                         + "</events>";
        return content;
    }

    /// <summary>
    /// Gets the running activity through UnityPlayer.currentActivity and calls its Java method
    /// regPushs with the persistent data path, the relative config directory and the XML. The using
    /// blocks release the Java references. Any exception, such as on a platform without that class,
    /// is only logged.
    /// </summary>
    void RegPush_ForAndroid()
	{
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("regPushs", Application.persistentDataPath, GameConfig.PUSH_CFG_DIR_RELATIVE_PATH, GetPushCfgContent());
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }
    /// <summary>
    /// Passes a float and two strings to the static Java method addDelayPush through Call.
    /// </summary>
    void RegDelayPush()
    {
        Call("com.eldeto.union.push.Push", "addDelayPush", 100f, "title", "cotent");
    }
    /// <summary>
    /// Looks up the Java class by its fully qualified name and invokes a static method with args.
    /// Failures are logged and swallowed, so callers get no signal.
    /// </summary>
    public static void Call(string classPath, string methodName, params object[] args)
    {
        try
        {
            AndroidJavaClass jclass = new AndroidJavaClass(classPath);
            jclass.CallStatic(methodName,args );
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

}
