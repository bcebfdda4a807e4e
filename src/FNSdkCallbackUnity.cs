/*
 * Receives messages from the Java side, which addresses this component's GameObject by name, and
 * turns them into calls on LoginAdapter's static callbacks and updates to PlayerData.
 * OnAndroidCallback parses a JSON object, reads its Action code and branches on ACTION_BACK for
 * init, version check, login or switch, login failure, logout, payment result and quit.
 * FnSdkInitSupprotFunction fills a table of the optional SDK features the current platform offers.
 * IsSupportFunction reads that table and answers false for unknown names. Awake seeds the table
 * with every FNSdkSupportFunction name set to false, so each feature stays off until the Java side
 * reports it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MiniJSON;
//这个类的作用是为unity FNSDKInit提供回调函数，方便让unity调用FNSDKInit
//角色这个类的职责仅在于传达命令和数据，不高效地处理数据
public class FNSdkCallbackUnity : MonoBehaviour
{
    /// <summary>
    /// Points at whichever instance ran Awake last.
    /// </summary>
    public static FNSdkCallbackUnity Instance;

    /// <summary>
    /// Last raw message received; OnAndroidCallback stores it even when parsing failed.
    /// </summary>
    public string CallbackMsg = string.Empty;

    private Dictionary<string, bool> _supportFunction;

    /// <summary>
    /// The character with code 1. It splits the support-function message into alternating name and
    /// flag entries.
    /// </summary>
    public static char SeparatorChar = Convert.ToChar(1);

	public void Awake()
	{

		Instance = this;
		// Runs in Awake so the table exists before any reply arrives. FNSdkInit.Start asks for the
		// support list only after AddComponent has already run this Awake.
		InitSupportFunction();
    }

	private void InitSupportFunction()
	{
		_supportFunction = new Dictionary<string, bool>();
		_supportFunction.Add(FNSdkSupportFunction.FUNC_hideFloatBar, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_logout, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_showBBS, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_showFloatBar, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_showGameCenter, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_showPlatformExitDialog, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_showUserCenter, false);
		_supportFunction.Add(FNSdkSupportFunction.FUNC_switchUser, false);
	}

    public void OnAndroidCallback(string msg)
    {
        /// 错误的数据格式
        if (msg == null)
        {
            Debug.Log("OnAndroidCallback is Nullable");
            return;
        }

        Debug.Log("OnAndroidCallback:" + msg);

        try
        {
            Dictionary<string, object> jsonData = Json.Deserialize(msg) as Dictionary<string, object>;
            // Action must arrive as a JSON string. A number or a missing key makes the cast or the
            // parse throw, and the catch below only logs it.
            int Action = int.Parse(jsonData["Action"] as string);
            Debug.Log(Action);
            // Values with no matching case fall into the default branch and do nothing.
            ACTION_BACK aback = (ACTION_BACK)Action;

            switch (aback)
            {
                case ACTION_BACK.ACT_CHECK_SUPPORT:
                    break;
                case ACTION_BACK.ACT_INIT_SUCC:
                    if (LoginAdapter.OnInitFnCallback != null)
                    {
                        LoginAdapter.OnInitFnCallback(true);
                    }
                    break;
                case ACTION_BACK.ACT_UPDATE_SUCC:
                    Debug.Log("Login platform");
                    if (LoginAdapter.OnCheckVersion != null)
                    {
                        // "0" is passed on success; the failure branch passes the platform's res
                        // text instead.
                        LoginAdapter.OnCheckVersion("0");
                    }

                    // Asks for a login only when no account id is held yet, so a version check
                    // after an earlier login does not prompt again.
                    if (string.IsNullOrEmpty(PlayerData.instance.loginParam.suid))
                    {
                        FNSdk.Instance().Login();
                    }

                    break;
                case ACTION_BACK.ACT_UPDATE_FAILD:
                    string res = (string)jsonData["res"];
                    if (LoginAdapter.OnCheckVersion != null)
                    {
                        LoginAdapter.OnCheckVersion(res);
                    }
                    break;
                case ACTION_BACK.ACT_LOGIN_SUCC:
                case ACTION_BACK.ACT_LOGIN_SWITCH:
                    LoginParam loginParam = new LoginParam();
                    loginParam.username = jsonData["username"] as string;
                    loginParam.suid = jsonData["suid"] as string;
                    // These fallbacks make the two ids mirror each other. A username of "" with
                    // suid "42" becomes username "42"; a suid of "" with username "abc" becomes
                    // suid "abc".
                    if (string.IsNullOrEmpty(loginParam.username))
                    {
                        loginParam.username = loginParam.suid;
                    }
                    if (string.IsNullOrEmpty(loginParam.suid) && !string.IsNullOrEmpty(loginParam.username))
                    {
                        loginParam.suid = loginParam.username;
                    }

                    // The ext value is serialised back to JSON text and carried in the timestamp
                    // field; signStr and targetServerId start empty.
                    loginParam.timestamp = MiniJSON.Json.Serialize(jsonData["ext"]);
                    loginParam.signStr = string.Empty;
                    loginParam.targetServerId = string.Empty;
                    loginParam.platformtype = 1;

                    Debug.Log(string.Format("username:{0},suid:{1},ext:{2}", loginParam.username, loginParam.suid, loginParam.timestamp));

                    if (LoginAdapter.OnLoginCallback != null)
                    {
                        LoginAdapter.OnLoginCallback(loginParam);
                        // The login event is reported to the SDK only when a handler took the
                        // login.
                        FNSdk.Instance().LogLoginFinish(loginParam.suid);
                    }
                    else
                    {
                        Debug.Log("LoginAdapter.OnLoginCallback is null");
                    }

                    // Stored even when no handler was registered, so a later version-check success
                    // sees a suid and skips the login request.
                    PlayerData.instance.loginParam = loginParam;
                    break;
                case ACTION_BACK.ACT_LOGIN_FAILD:
                    Debug.Log("OnLoginFailCallback");
                    if (LoginAdapter.OnLoginFailCallback != null)
                    {
                        LoginAdapter.OnLoginFailCallback("连接服务器失败，请重新登录!");
                    }
                    break;
                case ACTION_BACK.ACT_LOGIN_LOGOUT:

                    Debug.Log("OnLogout success");

                    if (LoginAdapter.OnLogoutCallback != null)
                    {
                        LoginAdapter.OnLogoutCallback();
                    }
                    break;
                case ACTION_BACK.ACT_PAY_BACK:
                    string result = (string)jsonData["result"];
                    Debug.Log(result);
                    break;
                case ACTION_BACK.ACT_FINISH_GAME:
                    /* 其他平台退出方法 */
                    Application.Quit();
                    break;
                default:
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }

        // Runs after the try block, so the raw message is kept whether or not it parsed.
        CallbackMsg = msg;
    }

    /// <summary>
    /// 初始化当前sdk支持功能
    /// </summary>
    /// <param name="msg"></param>
    public void FnSdkInitSupprotFunction(string msg)
    {
        CallbackMsg = "Function name : FnSdkInitSupprotFunction, msg:" + msg;

        // Entries alternate name and flag. For example, showBBS, char 1, true, char 1, logout,
        // char 1, false splits into four entries, which the loop reads two at a time.
        string[] functions = msg.Split(SeparatorChar);

        for (int i = 0; i < functions.Length; i += 2)
        {
            string fn = functions[i];
            string isSupport = functions[i + 1];

            // Only the exact text "true" turns a feature on; "True" or "1" count as false.
            bool bo = isSupport == "true" ? true : false;

            if (_supportFunction.ContainsKey(fn))
            {
                _supportFunction[fn] = bo;
            }
            else
            {
                // Names outside the seeded list are added as well, so IsSupportFunction can also
                // answer for extra features the platform reports.
                _supportFunction.Add(fn, bo);
            }
        }
    }

    /// <summary>
    /// 判断当前平台sdk是否支持
    /// </summary>
    /// <param name="functionName"></param>
    /// <returns></returns>
    public bool IsSupportFunction(string functionName)
    {
        return _supportFunction.ContainsKey(functionName) && _supportFunction[functionName];
    }
}
