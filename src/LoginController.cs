/*
 * Drives the login screen. When the bundle download finishes, it either starts the platform SDK
 * login on Android or requests the area server list directly, then shows the enter panel and
 * connects to the chosen login server. Progress, version and login results arrive through static
 * events subscribed in Start and released in OnDestroy. Each network wait pairs a waiting dialog
 * with a timeout coroutine that the matching reply cancels through StopAllCoroutines. Outside
 * Android, account names are typed into a login panel built at runtime and are remembered per area
 * in PlayerPrefs.
 */
using System.Collections;
using System;
using System.Linq;
using System.Collections.Generic;
using game;
using UnityEngine;
using game_common.net_msg;
using game_server.net_msg;
public class LoginController : MonoBehaviour
{
    #region 登陆界面
    private UIInput mNameInput;
    private string mAccountName;
    PlayerData playerData = null;
    private MsgResponseSelectLine mRespSelectLine;
    private UIPopupList AccountListUi;
    private UIPopupList ServerListUi;
    /// <summary>
    /// Prefix of the PlayerPrefs int key "AccountNum_&lt;area name&gt;", which holds how many
    /// accounts are stored for that area.
    /// </summary>
    private string accountNum = "AccountNum";  //账户数量
    /// <summary>
    /// Prefix of the per-index keys "AccountOptions_&lt;area name&gt;_&lt;i&gt;", one saved account
    /// name for each index from 0 to the stored count minus one.
    /// </summary>
    private string accountOptions = "AccountOptions"; //账户名
    /// <summary>
    /// Prefix of "DeafaultName_&lt;area name&gt;", the account last written for that area; the
    /// literal is part of the stored key, so changing it makes previously saved names unreadable.
    /// </summary>
    private string defaultName = "DeafaultName"; //账户名
    [SerializeField]
    private UILabel mVersionText;
    [SerializeField]
    private EffectController mLightEffect;
    [SerializeField]
    private DownloadProgress mDownloadProgress;
    /// <summary>
    /// Optional label for the current login step; UpdateLoginStep skips it when it is unassigned.
    /// </summary>
    public UILabel mLoinStep;
    StartController mStartRoot;
    BuglyInstance mBuglyInstance;
    /// <summary>
    /// Caches shared objects, limits auto-rotation to the two landscape orientations and clears the
    /// dungeon match, invite and line statics so none of them carries over into this login.
    /// </summary>
    void Awake()
    {
        playerData = PlayerData.instance;
        mStartRoot = GetComponent<StartController>();
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        DungeonManager.MatchId = 0;
        DungeonManager.InviteDungeonId = 0;
        DungeonManager.DungonServerLine = null;
        // 全屏显示
        Screen.fullScreen = true;
        FNSdkInit fnSdkInit = FNSdkInit.instance;
    }
    /// <summary>
    /// Hides both panels until the area list arrives, installs a fresh LoginParam and subscribes
    /// the handlers. Every subscription here needs a matching removal in OnDestroy, because these
    /// events are static and would otherwise keep calling a destroyed controller.
    /// </summary>
    void Start()
    {
        UpdateLoginStep("登陆初始化");
        mAreaList.gameObject.SetActive(false);
        mEnter.gameObject.SetActive(false);
        AudioManager.instance.PlayBG("music_zhengchang");
        PlayerData.instance.loginParam = new LoginParam();
        GameSceneManager.OnLoginCallback += OnLoginAndroidCallback;
        LoginAdapter.OnLoginFailCallback += OnLoginAndroidFailCallback;
        LoginAdapter.OnGetGameVersion += OnGetGameVersion;
        LoginAdapter.OnCheckVersion += OnCheckVersionSuccess;
        LoginAdapter.OnInitFnCallback += OnInitFnCallback;
        WWWManager.OnLoadBundleStart += OnLoadStart;
        WWWManager.OnLoadBundleComplete += OnLoadComplete;
        WWWManager.OnLoadBundleProgress += OnLoadProgress;

    }
    void OnDestroy()
    {
        GameSceneManager.OnLoginCallback -= OnLoginAndroidCallback;
        LoginAdapter.OnLoginFailCallback -= OnLoginAndroidFailCallback;
        LoginAdapter.OnGetGameVersion -= OnGetGameVersion;
        LoginAdapter.OnCheckVersion -= OnCheckVersionSuccess;
        LoginAdapter.OnInitFnCallback -= OnInitFnCallback;
        WWWManager.OnLoadBundleStart -= OnLoadStart;
        WWWManager.OnLoadBundleComplete -= OnLoadComplete;
        WWWManager.OnLoadBundleProgress -= OnLoadProgress;

    }
    void OnInitFnCallback(bool result)
    {
    }

    /// <summary>
    /// Writes to the label and the log only when the label exists and the text is non-empty; null
    /// or empty text is ignored.
    /// </summary>
    public void UpdateLoginStep(string text)
    {
        if (mLoinStep != null && !string.IsNullOrEmpty(text))
        {
            mLoinStep.text = text;
            GameUtil.Log("UpdateLoginStep: " + text);
        }
    }

    /// <summary>
    /// Initialises the dungeon, scene and bundle managers in that order, then enters the WELCOME
    /// state.
    /// </summary>
    public void StartLogin()
    {
        UpdateLoginStep("StartLogin");
        DungeonManager.instance.Init();

        GameSceneManager.instance.OnInit();

        WWWManager.Instance.OnInit();
        GameSceneManager.instance.SceneState = GameSceneManager.GameState.WELCOME;
    }

    /// <summary>
    /// Progress arrives as an object whose string form must parse as a float; float.Parse throws on
    /// anything else, and the parse runs even when no progress widget is assigned.
    /// </summary>
    void OnLoadProgress(object data)
    {
        float value = float.Parse(data.ToString());
        if (mDownloadProgress != null)
            UpdateProgressText(value);
    }

    void OnLoadStart(object data)
    {
        if (mDownloadProgress != null)
            UpdateProgressText(data.ToString());
    }

    /// <summary>
    /// The end of the bundle download is what triggers the whole login request chain.
    /// </summary>
    void OnLoadComplete()
    {
        HideDownloadProgress();
        StartRequestLogin();
    }

    /// <summary>
    /// On Android the platform SDK login starts and its outcome returns through
    /// OnLoginAndroidCallback or OnLoginAndroidFailCallback. The waiting dialog uses
    /// float.MaxValue, so it stays until one of those handlers closes or replaces it. Other
    /// platforms skip the SDK and request the areas directly.
    /// </summary>
    private void StartRequestLogin()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            UpdateLoginStep("检查版本更新");
            GameSceneManager.instance.SceneState = GameSceneManager.GameState.LOGIN_PLATFORM;
            Dialog.ShowWaiting(StringUtil.CHECK_PLATFORM, float.MaxValue);
            LoginAdapter.instance.BeginRequestLogin();
            mVersionText.text = "版本号：" + LoginAdapter.instance.GetVersionName();
            GameUtil.VERSION = LoginAdapter.instance.GetVersionCode();
        }
        else
        {
            UpdateLoginStep("请求选区服务器");
            // Shows the numeric version with a dot between every digit; for example, VERSION 123
            // becomes "1.2.3" after the test prefix.
            mVersionText.text = StringUtil.TEST_VERSION + string.Format("{0}{1}",
                "版本号：", string.Join(".", GameUtil.VERSION.ToString().ToCharArray().Select(c => c.ToString()).ToArray()));
            RequestAreaInfo();
        }
    }

    /// <summary>
    /// These overloads forward to the download progress widget; callers are expected to check
    /// mDownloadProgress first, as OnLoadProgress and OnLoadStart do.
    /// </summary>
    public void UpdateProgressText(long loadedSize, long totalSize)
    {
        mDownloadProgress.UpdateProgressText(loadedSize, totalSize);
    }

    public void UpdateProgressText(string msg)
    {
        mDownloadProgress.UpdateProgressText(msg);
    }

    public void UpdateProgressText(float progress)
    {
        mDownloadProgress.UpdateProgressText(progress);
    }

    public void HideDownloadProgress()
    {
        mDownloadProgress.HideDownloadProgress();
    }

    /// <summary>
    /// Timeout guard for the version check. If nothing stops it within twice
    /// GameUtil.MESSAGE_TIME_OUT, the waiting dialog is replaced by an error, and any dialog result
    /// other than Close restarts the game. The StopAllCoroutines call in OnLoginAndroidCallback
    /// cancels it.
    /// </summary>
    IEnumerator StartCheckVersion()
    {
        yield return new WaitForSeconds(GameUtil.MESSAGE_TIME_OUT * 2);
        UpdateLoginStep("检测版本超时");
        Dialog.CloseWaiting();
        Dialog.ShowMessage("资源版本更新检查失败,请检查网络状态后再试", "系统提示",
        (state) =>
        {
            if (state != DialogState.Close)
                GameSceneManager.instance.OnRestartGame(false);
        }, "重新连接", string.Empty);

    }
    /// <summary>
    /// Only the result string "0" counts as success, and success is only logged; any other value
    /// changes nothing here.
    /// </summary>
    private void OnCheckVersionSuccess(string result)
    {
        if (result.Equals("0"))
        {
            GameUtil.Log("Platform check success");
        }
    }
    #endregion

    /// <summary>
    /// Attaches a component of the given type to the version label's GameObject, so the component
    /// lives exactly as long as that object.
    /// </summary>
    public void SetSubVersion(Type gameStart)
    {
        mVersionText.gameObject.AddComponent(gameStart);
    }

    public void SetSubVersion(string gameStart)
    {
        mVersionText.gameObject.AddComponent(gameStart);
    }


    #region 服务器选区
    /// <summary>
    /// Starts one area-server request. The timeout coroutine starts before the connect call, so
    /// StopAllCoroutines in UpdateAreaInfo can cancel it even if the reply comes back at once.
    /// Every retry passes through here again and starts a fresh timeout.
    /// </summary>
    public void RequestAreaInfo()
    {
        UpdateLoginStep("请求选区信息");
        PlayerData.instance.dungeonInfo.Reset();
        Dialog.ShowWaiting(StringUtil.CHECK_AREA_SERVER, float.MaxValue);
        GameSceneManager.instance.SceneState = GameSceneManager.GameState.WELCOME;
        string ip = GameConfig.areaServerIP;
        int port = GameConfig.areaServerPort;
        StartCoroutine(StartCheckAreaInfo());
        GameSceneManager.instance.ConnectAreaServer(ip, port, UpdateAreaInfo);

    }

    /// <summary>
    /// Area request timeout at three times GameUtil.MESSAGE_TIME_OUT. Unlike the version check,
    /// every dialog result, Close included, retries the request.
    /// </summary>
    IEnumerator StartCheckAreaInfo()
    {
        yield return new WaitForSeconds(GameUtil.MESSAGE_TIME_OUT * 3);
        UpdateLoginStep("请求选区超时");
        Dialog.CloseWaiting();
        Dialog.ShowMessage("当前网络缓慢,连接服务器失败,请检测网络后再尝试!", "系统提示",
        (state) =>
        {
            RequestAreaInfo();
        }, "重新连接", string.Empty);
    }

    /// <summary>
    /// Closes the waiting dialog before anything else, so it does not stay open even when the
    /// controller is gone.
    /// </summary>
    void UpdateAreaInfo(bool result, uint areaCount)
    {

        GameUtil.Log("UpdateAreaInfo:" + result);

        Dialog.CloseWaiting();
        // Unity's overloaded equality makes a destroyed controller compare equal to null, so a
        // reply that arrives after this object is destroyed stops here.
        if (this == null)
        {
            return;
        }
        // Cancels the pending area timeout, and any other coroutine on this component, now that a
        // reply has arrived.
        StopAllCoroutines();
        UpdateLoginStep("请求选区返回:" + result);
        // Success also needs the enter panel; without it the retry dialog is shown just as for a
        // failed request.
        if (result && mEnter != null)
        {
            Dialog.CloseWaiting();
            mEnter.Show();
            LoadingScene.Instance.FirstLogin = true;
            GameUtil.SeverEventLog(LogEventStep.GameStart);
        }
        else
        {
            Dialog.ShowMessage("当前网络缓慢,连接服务器失败,请检测网络后再尝试!", "系统提示",
            (state) =>
            {
                RequestAreaInfo();
            }, "重新连接", string.Empty);
        }
    }

    /// <summary>
    /// Handler for the enter button: it needs a selected area and does nothing while a download
    /// progress bar is showing.
    /// </summary>
    public void EnterGameHandler()
    {
        if (GameSceneManager.instance.selectedAreaInfo == null)
        {
            Dialog.ShowMessage("请先选择区域", "提示", null, "确定", "取消");
            return;
        }
        if (mDownloadProgress.IsShowProgress)
            return;
        UpdateLoginStep("登陆游戏服务器");
        // A non-Android login first shows the account layout; with the account typed, enter logs in as its login button does.
        if (Application.platform != RuntimePlatform.Android) { if (mNameInput == null) LayoutLogin(); else OnRequestLogin(null); return; }
        GameSceneManager.instance.OnRequestLoginServer();
    }
    #endregion

    /// <summary>
    /// Acts only while the state is still LOGIN_PLATFORM, so a failure dialog answered after the
    /// state has moved on does nothing; otherwise the game restarts with false.
    /// </summary>
    void RequestLoginPlatform()
    {
        if (GameSceneManager.instance.SceneState != GameSceneManager.GameState.LOGIN_PLATFORM)
            return;
        GameSceneManager.instance.SceneState = GameSceneManager.GameState.LOGIN_PLATFORM;
        GameSceneManager.instance.OnRestartGame(false);
    }

    /// <summary>
    /// Any dialog result leads to RequestLoginPlatform, which uses the scene state to decide
    /// whether to restart.
    /// </summary>
    private void OnLoginAndroidFailCallback(string message)
    {
        UpdateLoginStep("登陆平台失败");
        Dialog.CloseWaiting();
        Dialog.ShowMessage(message, "系统提示", (state) =>
        {
            RequestLoginPlatform();
        }, "确定", string.Empty);
    }

    /// <summary>
    /// Platform login success. Any pending timeout is cancelled, and an empty suid is handled as a
    /// failed login. With a valid suid the parameters become the player's loginParam, and the area
    /// request starts with its own waiting dialog.
    /// </summary>
    private void OnLoginAndroidCallback(LoginParam param)
    {
        StopAllCoroutines();
        Dialog.ShowWaiting(StringUtil.CHECK_PLATFORM, float.MaxValue);
        if (string.IsNullOrEmpty(param.suid))
        {
            RequestLoginPlatform();
            return;
        }
        playerData.loginParam = param;
        GameUtil.Log("Login success");
        RequestAreaInfo();
    }

    /// <summary>
    /// Stores the numeric version globally and passes the version name to the crash reporter
    /// singleton and the label; the cached mBuglyInstance is updated only when it is set.
    /// </summary>
    void OnGetGameVersion(int versionCode, string versionName)
    {
        GameUtil.VERSION = versionCode;
        BuglyInstance.instance.AppVersionForAndroid = versionName;
        mVersionText.text = StringUtil.TEST_VERSION + versionName;
        if (mBuglyInstance != null)
            mBuglyInstance.AppVersionForAndroid = versionName;
    }

    #region UNITY_ANDROID
    /// <summary>
    /// Builds the account panel from the LoginContainer prefab under the scene's UIRoot. It takes
    /// the first UIInput as the name field and the popup lists named AccountList and ServerList,
    /// inactive ones included. Setting mNameInput here is what makes the next EnterGameHandler call
    /// log in instead of laying the panel out again. The account list must be found, because its
    /// onChange is hooked unconditionally below.
    /// </summary>
    void LayoutLogin()
    {
        UIRoot uiRoot = GameObject.FindObjectOfType<UIRoot>();
        if (uiRoot != null)
        {
            GameObject uiGameObject = NGUITools.AddChild(uiRoot.gameObject, PrefabPool.instance.GetPrefabByKeyName("CommonUI/LoginContainer", null));
            GameUtil.RefreshShader(uiGameObject);
            GameUtil.SetLayer(uiGameObject, GameUtil.LAYER_UI);
            mNameInput = uiGameObject.GetComponentInChildren<UIInput>();

            UIPopupList[] popList = uiGameObject.GetComponentsInChildren<UIPopupList>(true);
            foreach (var item in popList)
            {
                if (item.name == "AccountList")
                    AccountListUi = item;
                else if (item.name == "ServerList")
                {
                    ServerListUi = item;
                    // Changing the server reloads the cached accounts, which are keyed by the
                    // selected area's name.
                    EventDelegate.Add(item.onChange, OnServerChange);
                }
            }
        }

        LoginButtonEventTriger.Get().onClick += OnRequestLogin;

        ButtonNewAccoutEventTriger.Get().onClick += OnBtnCreateNew;
        EventDelegate.Add(AccountListUi.onChange, OnSelectAccount);
        ReadCacheData();
    }

    /// <summary>
    /// Fills the account list from PlayerPrefs for the selected area. For example, for area "S1"
    /// with AccountNum_S1 = 2, AccountOptions_S1_0 and AccountOptions_S1_1 are loaded and the list
    /// shows the second one. A saved default name then overrides both the list and the input.
    /// Without one, the input gets "user" plus a random 1 to 999, because Random.Range excludes its
    /// integer maximum.
    /// </summary>
    void ReadCacheData()
    {
        string currentName = GameSceneManager.instance.selectedAreaInfo.name;


        if (AccountListUi != null)
        {
            int accountCount = PlayerPrefs.GetInt(accountNum + "_" + currentName, 0);
            string recent = string.Empty;
            // Cleared first, so switching areas never mixes the accounts of two areas.
            AccountListUi.items.Clear();
            for (int i = 0; i < accountCount; i++)
            {
                recent = PlayerPrefs.GetString(accountOptions + "_" + currentName + "_" + i, string.Empty);
                AccountListUi.items.Insert(i, recent);
            }
            AccountListUi.value = recent;
        }

        string lastAccount = string.Empty;
        lastAccount = PlayerPrefs.GetString(defaultName + "_" + currentName, lastAccount);
        if (!string.IsNullOrEmpty(lastAccount))
        {
            AccountListUi.value = lastAccount;
            mNameInput.label.text = lastAccount;
        }
        else
            mNameInput.label.text = "user" + UnityEngine.Random.Range(1, 1000).ToString();
    }


    /// <summary>
    /// Records the account as this area's default and appends it to the stored list when it is new.
    /// For example, with a stored count of 2, a new name is written at index 2 and the count
    /// becomes 3; a name already listed only updates the default. The in-memory list decides
    /// whether a name exists, so ReadCacheData should have filled it first.
    /// </summary>
    public void WriteCacheData(string account)
    {
        mAccountName = account;
        if (AccountListUi == null || AccountListUi.items == null)
            return;
        string currentName = GameSceneManager.instance.selectedAreaInfo.name;

        PlayerPrefs.SetString(defaultName + "_" + currentName, mAccountName);
        int accCount = PlayerPrefs.GetInt(accountNum + "_" + currentName, 0);
        int count = AccountListUi.items.Count;
        bool exist = false;
        for (int i = 0; i < count; i++)
            if (AccountListUi.items[i] == mAccountName)
                exist = true;
        if (!exist)
        {
            AccountListUi.items.Add(mAccountName);
            PlayerPrefs.SetString(accountOptions + "_" + currentName + "_" + accCount, mAccountName);
            PlayerPrefs.SetInt(accountNum + "_" + currentName, accCount + 1);
        }
        AccountListUi.value = mAccountName;
        // Flushes PlayerPrefs so the names are written to disk at once.
        PlayerPrefs.Save();
    }

    public AreaListController mAreaList;
    public EnterController mEnter;
    /// <summary>
    /// Swaps the enter panel for the area list (blocked during a download) and gives the list
    /// ShowEnter so it can switch back.
    /// </summary>
    public void ShowAreaList()
    {
        if (mDownloadProgress.IsShowProgress)
            return;
        mEnter.Hide();
        mAreaList.Show();
        mAreaList.SetShowEnterCallback(ShowEnter);
    }
    public void ShowEnter()
    {
        mEnter.Show();
        mAreaList.Hide();
    }


    public void ClickLogoHandler()
    {
        if (mLightEffect == null)
            return;
        bool active = mLightEffect.gameObject.activeSelf;
        mLightEffect.gameObject.SetActive(!active);
    }


    /// <summary>
    /// Picks a four-digit name from 1000 to 9999, a range apart from the 1 to 999 defaults in
    /// ReadCacheData, and logs in straight away.
    /// </summary>
    public void OnBtnCreateNew(GameObject go)
    {
        this.mNameInput.label.text = "user" + UnityEngine.Random.Range(1000, 10000).ToString();
        this.OnRequestLogin(go);
        GameUtil.Log("new account");
    }

    /// <summary>
    /// Login without the platform SDK. The typed name serves as suid, username and timestamp with
    /// an empty verify token, and the selected area's address becomes the login server. An empty
    /// name shows a warning plus a waiting dialog lasting Mathf.PI seconds. A missing area aborts
    /// silently. Otherwise the area id is saved under LocalData.LAST_AREA_ID before connecting.
    /// </summary>
    public void OnRequestLogin(GameObject go)
    {
        string name = "user" + UnityEngine.Random.Range(1, 1000).ToString();
        string username = name;
        username = this.mNameInput.label.text;
        if (string.IsNullOrEmpty(username))
        {

            Dialog.Alert("不要懒,输入账号会好点", Color.yellow, AlertType.CENTER, DialogFadeType.ToUp, 3);
            Dialog.ShowWaiting("不要懒,输入账号会好点", Mathf.PI);
            return;
        }
        ClientAreaInfo info = GameSceneManager.instance.selectedAreaInfo;
        if (info == null)
            return;

        PlayerPrefs.SetInt(LocalData.LAST_AREA_ID, (int)info.areaid);

        mAccountName = username;
        this.playerData.loginParam = new LoginParam
        {
            suid = mAccountName,
            username = mAccountName,
            timestamp = mAccountName,
            verifyToken = string.Empty
        };
        string ip = info.ip;
        int port = (int)info.port;
        playerData.loginServerIP = new PlayerData.IPInfo() { IP = ip, Port = port };
        GameSceneManager.instance.SceneState = GameSceneManager.GameState.LOGIN_SEVER;
        GameSceneManager.instance.OnConnectLoginInScene(ip, port);
    }

    /// <summary>
    /// Copies the chosen account into the name field; an empty list leaves the field alone.
    /// </summary>
    void OnSelectAccount()
    {
        if (AccountListUi.items.Count > 0)
            mNameInput.label.text = AccountListUi.value;
    }
    private void OnServerChange()
    {
        ReadCacheData();
    }
    #endregion
}
