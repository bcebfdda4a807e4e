/*
 * Drives startup up to login. After a one-time logo movie and a network check, it reads the cached
 * config files, fetches the remote config, downloads any updated asset bundles, then loads and
 * decrypts the game code assembly and hands control to the login controller. Each stage calls the
 * next from its completion handler or coroutine. Every failure path for the config or the
 * downloads still falls through to LoadCommonRes, so startup continues with what is on the device.
 * mWWW, mRequest and mIsShowProgress are shared with Update, which shows the active request's
 * progress in the login UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using com.tencent.bugly.unity3d;
using UnityEngine;

public class StartController : MonoBehaviour
{
    /// <summary>
    /// Set once the code assembly has been loaded; it is static, so it outlives this component.
    /// </summary>
    private static bool hasInit = false;

    /// <summary>
    /// Wraps a remote-config download error so Bugly receives it as its own exception type.
    /// </summary>
    private class CfgException : Exception
    {
        public CfgException(string message)
            : base(message)
        {
        }
    }

    private static readonly string GAME_START = "GameStart";
    /// <summary>
    /// Login UI shown during startup; it receives progress text and is told to start login once the
    /// code assembly is ready.
    /// </summary>
    [SerializeField] private LoginController LoginRoot;

    [SerializeField] private GameObject TankObj;

    /// <summary>
    /// Added in Start; it runs the batched bundle download and is Update's progress source when no
    /// WWW request is active.
    /// </summary>
    private OzAbsLoader requestLoader;

    private bool mIsShowProgress = false;

    private AssetBundleCreateRequest mRequest = null;

    /// <summary>
    /// The WWW request currently in flight, or null; handlers clear it before any stage whose
    /// progress Update should take from the loader instead.
    /// </summary>
    private WWW mWWW = null;

    void Start()
    {
        // The loader must exist before any later stage calls Request or GetProgress on it.
        requestLoader = base.gameObject.AddComponent<OzLoader>();
        // Both static events are unsubscribed in OnDestroy; keep the pairs matched.
        LoginAdapter.OnCheckVersion += OnCheckVersionFail;
        GameSceneManager.OnDownloadFullApk += DownLoadFullApk;
        //如果分辨率过高则强制压低
        int width = Screen.currentResolution.width;
        int height = Screen.currentResolution.height;
        // Caps the vertical resolution at 720 and keeps the aspect ratio, e.g. a 1920x1080 screen
        // becomes 1280x720 in full screen.
        if (height > 720)
        {
            float newWidth = (float)width / height * 720;
            Screen.SetResolution((int)newWidth, 720, true);
        }
        // The flag stays false until the movie has played once, so the logo plays only on first
        // launch.
        bool playMoive = LocalData.instance.GetBoolValue(KEY_MOVIE);
        if (!playMoive)
        {
            StartCoroutine(HandleMovie());
        }
        else
            StartCoroutine(OnEnableLogin());
    }

    string KEY_MOVIE = "Tank3d_movie_logo";

    IEnumerator HandleMovie()
    {
        // Unity pauses while a full-screen movie plays, so the flag is saved and login begins only
        // after playback ends or input cancels it.
        Handheld.PlayFullScreenMovie("Logo.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.Fill);
        LocalData.instance.SetBoolValue(KEY_MOVIE, true);
        yield return StartCoroutine(OnEnableLogin());
    }

    /// <summary>
    /// Creates ManagerBootstrap only for its constructor's side effects and discards the instance.
    /// It prefers the type from the loaded assembly and returns quietly if that type has no public
    /// parameterless constructor. If the type is not found there, it creates it by name from
    /// Assembly-CSharp.
    /// </summary>
    void InitManagerBootstrap()
    {
        Type type = AssemblyManager.Instance.GetClassTypeByName("ManagerBootstrap");
        if (type != null)
        {
            ConstructorInfo constructorInfo = type.GetConstructor(Type.EmptyTypes);
            if (constructorInfo == null)
            {
                return;
            }
            constructorInfo.Invoke(null);
        }
        else
        {
            System.Object parent = Activator.CreateInstance("Assembly-CSharp", "ManagerBootstrap");
        }
    }

    void OnDestroy()
    {
        LoginAdapter.OnCheckVersion -= OnCheckVersionFail;
        GameSceneManager.OnDownloadFullApk -= DownLoadFullApk;
        // Stops the startup coroutines so none keeps running against a destroyed controller.
        StopAllCoroutines();
    }

    /// <summary>
    /// 登陆游戏资源
    /// </summary>
    /// <returns></returns>
    IEnumerator OnEnableLogin()
    {
        // With no network it shows a retry/quit dialog and stops. Ok restarts this coroutine from
        // the top; the other choice exits through the scene manager if one exists, otherwise it
        // quits.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Dialog.ShowMessage("当前无网络或网络异常,游戏将停止运行!请确认可使用的网络!", "系统提示", (DialogState state) =>
            {
                if (state == DialogState.Ok)
                {
                    StartCoroutine(OnEnableLogin());
                }
                else if (GameSceneManager.instance != null)
                {
                    GameSceneManager.instance.OnGameAppExit();
                }
                else
                {
                    Application.Quit();
                }
            }, "重新连接", "退出游戏");
            yield break;
        }
        yield return new WaitForEndOfFrame();
        LoginRoot.gameObject.SetActive(true);
        if (TankObj != null)
        {
            TankObj.SetActive(true);
        }
        //Init Cached Config
        WWW request = new WWW(GameConfig.CACHED_CFG_PATH);
        yield return request;
        // The cached config and the cached bundle list are read in this order, and both before
        // InitLocalConfig and the version check.
        string strValue = request.text;
        GameConfig.InitCachedConfig(strValue);
        request.Dispose();

        request = new WWW(GameConfig.CACHE_BUNDLE_PATH);
        yield return request;
        strValue = request.text;
        GameConfig.InitCacheBundleConfig(strValue);
        request.Dispose();

        GameUtil.Log("Init:" + "GameConfig.InitLocalConfig");


        GameConfig.InitLocalConfig();
        CheckRunEnvironment();
    }

    /// <summary>
    /// Handles the result code raised by LoginAdapter.OnCheckVersion. "0" is ignored, "-3" gets a
    /// storage message and any other code gets the network message. Each dialog has one retry
    /// button, and any answer but Close resumes at LoadCommonRes instead of repeating the version
    /// check.
    /// </summary>
    void OnCheckVersionFail(string result)
    {
        if (string.Equals(result, "0"))
            return;
        if (string.Equals(result, "-1"))
        {
            Dialog.ShowMessage("游戏版本更新检查失败,请检查网络状态后再试", "系统提示", (DialogState state) =>
            {
                if (state != DialogState.Close)
                {
                    StartCoroutine(LoadCommonRes());
                }
            }, "重新连接", string.Empty);
        }
        else if (string.Equals("-3", result))
        {
            Dialog.ShowMessage("游戏版本更新异常,请检查SD卡状态后再试", "系统提示", (DialogState state) =>
            {
                if (state != DialogState.Close)
                {
                    StartCoroutine(LoadCommonRes());
                }
            }, "重新连接", string.Empty);
        }
        else
        {
            Dialog.ShowMessage("游戏版本更新检查失败,请检查网络状态后再试", "系统提示", (DialogState state) =>
            {
                if (state != DialogState.Close)
                {
                    StartCoroutine(LoadCommonRes());
                }
            }, "重新连接", string.Empty);
        }
    }

    /// <summary>
    /// Same network gate as OnEnableLogin, but here Ok re-checks by calling this method again from
    /// the dialog callback, and Cancel exits.
    /// </summary>
    void CheckRunEnvironment()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Dialog.ShowMessage("当前无网络或网络异常,游戏将停止运行!请确认可使用的网络!", "系统提示", (DialogState state) =>
            {
                if (state == DialogState.Ok)
                {
                    CheckRunEnvironment();
                }
                else if (state == DialogState.Cancel)
                {
                    OnExitGame();
                }
            }, "重新连接", "退出游戏");
        }
        else
           StartCoroutine(RequestGameVersion());
    }


    /// <summary>
    /// 请求服务器配置文件
    /// </summary>
    /// <returns></returns>
    IEnumerator RequestGameVersion()
    {
        LoginRoot.UpdateProgressText("请稍后...");
        // Shows a wait message and pauses half a second before sending the request.
        yield return new WaitForSeconds(0.5f);
        // The query string carries the current UTC file time, so each request URL differs and a
        // cached response is not reused.
        mWWW = new WWW(GameUtil.AssetDomain + GameConfig.REMOTE_CFG_PATH + "?=" + DateTime.Now.ToFileTimeUtc());
        yield return mWWW;
        // On success the raw bytes go to config parsing; on error the error is reported and
        // startup continues with local resources.
        if (string.IsNullOrEmpty(mWWW.error))
        {
            OnGetRemoteCfgComplete(mWWW.bytes);
        }
        else
        {
            Bugly.HandleException(new CfgException(string.Format("[ Load Config Error ]:{0}", mWWW.error)));
            OnGetRemoteCfgFail();
        }
    }

    /// <summary>
    /// Overload that passes the loader's downloaded file data.
    /// </summary>
    void OnGetRemoteCfgComplete()
    {
        OnGetRemoteCfgComplete(requestLoader.FileData);
    }

    
    void OnGetRemoteCfgComplete(byte[] cfgBytes)
    {
        mRequest = null;
        // Clearing mWWW makes Update show the loader's byte progress once the bundle download
        // starts.
        mWWW = null;
        OzDebug.Clear();
        GameConfig.InitRemoteConfig(cfgBytes);

        List<string> allFileNames = new List<string>();

        // Each entry becomes a bundle file name made of key, underscore, value and extension, e.g.
        // key "ui" with value "3" gives "ui_3" plus GameUtil.AssetBundleExt2.
        Dictionary<string, string> needUpdateRes = GameConfig.GetNeedUpdateRes();
        foreach (KeyValuePair<string, string> file in needUpdateRes)
        {
            allFileNames.Add(file.Key + "_" + file.Value + GameUtil.AssetBundleExt2);
        }

        if (allFileNames.Count > 0)
        {
            mIsShowProgress = true;
            // The loader calls OnLoadResComplete or OnLoadResFail when done, and both paths end in
            // LoadCommonRes.
            requestLoader.Request(allFileNames, OnLoadResComplete, OnLoadResFail, 30000, true, false);
        }
        else
        {
            // With nothing to update, startup goes straight to loading the code assembly.
            StartCoroutine(LoadCommonRes());
        }
    }

    /// <summary>
    /// A remote-config failure is logged and skipped, and startup goes on to LoadCommonRes.
    /// </summary>
    void OnGetRemoteCfgFail()
    {
        mRequest = null;
        mWWW = null;
        OzDebug.Log(new object[] { "load config error." });
        StartCoroutine(LoadCommonRes());
    }

    void OnLoadResComplete()
    {
        //删除本地过期资源
        Dictionary<string, string> needDeleteRes = GameConfig.GetNeedDeleteRes();
        foreach (KeyValuePair<string, string> file in needDeleteRes)
        {
            string local = Application.persistentDataPath + "/" + file.Key + "_" + file.Value + GameUtil.AssetBundleExt2;
            Debug.Log(local);
            if (FileTools.IsExistFile(local))
            {
                FileTools.DeleteFile(local);
            }
        }

        //存储配置文件
        GameConfig.SaveConfig();

        //加载程序集
        StartCoroutine(LoadCommonRes());
    }

    IEnumerator LoadCommonRes()
    {
        // If the assembly is already loaded, as on a retry from a dialog, this call only restarts
        // login.
        if (AssemblyManager.Instance.IsInit == true)
        {
            LoginRoot.StartLogin();
            yield break;
        }
        mIsShowProgress = true;
        LoginRoot.UpdateProgressText("准备进入游戏");

        mRequest = null;
        mWWW = null;
        string strRemoteVer = GameConfig.GetConfig(GameConfig.PROGRAM_NAME);
        string strCacheVer = GameConfig.GetCachedConfig(GameConfig.PROGRAM_NAME);
        var localFilePath = Application.persistentDataPath + "/" + GameConfig.PROGRAM_NAME + "_" + strRemoteVer + GameUtil.AssetBundleExt2;

        byte[] dllBytes;
        // A downloaded copy in persistentDataPath is used only when the remote version differs
        // from the cached one and the file for that remote version exists. Otherwise the copy
        // shipped under LocalAssetBundlePath2 is read.
        if (strRemoteVer != strCacheVer && FileTools.IsExistFile(localFilePath))
        {
            dllBytes = FileTools.FileToBytes(localFilePath);
        }
        else
        {
            mWWW = new WWW(GameUtil.LocalAssetBundlePath2 + "/" + GameConfig.PROGRAM_NAME + GameUtil.AssetBundleExt2);
            yield return mWWW;
            dllBytes = mWWW.bytes;
        }

        
        // IsInit is checked again because another LoadCommonRes started during the yield above may
        // have loaded the assembly first.
        if (dllBytes != null && !AssemblyManager.Instance.IsInit)
        {
            // The bytes are decrypted before loading. Registering the assembly lets later
            // GetClassTypeByName calls, including the one in InitManagerBootstrap, find its types.
            dllBytes = FNSdk.Instance().DecryptProcess(dllBytes);
            Assembly ass = Assembly.Load(dllBytes);
            AssemblyManager.Instance.OnInit(ass);
            Type gameStart = AssemblyManager.Instance.GetClassTypeByName(GAME_START);
            // The sub-version is set only when the assembly defines a GameStart type.
            if (gameStart != null)
            {
                LoginRoot.SetSubVersion(gameStart);
            }
        }
        mRequest = null;
        mWWW = null;
        // Progress reporting stops here, so Update no longer writes the login progress text.
        mIsShowProgress = false;
        mRequest = null;
        mWWW = null;
        LoginRoot.HideDownloadProgress();
        hasInit = true;

        // The bootstrap runs after the assembly is registered, so its lookup finds the loaded
        // type. A reset follows if a reset manager already exists, and then login starts.
        InitManagerBootstrap();
        if (GameResetManager.instance != null)
        {
            GameResetManager.instance.ResetGame();
        }

        LoginRoot.StartLogin();
    }

    void OnLoadResFail()
    {
        // The failing URL is logged and startup continues without the update. Stale files are not
        // deleted and the config is not saved on this path.
        Debug.Log("Load Fail:" + requestLoader.CurrentUrl);
        StartCoroutine(LoadCommonRes());
    }

    void Update()
    {
        // Progress comes from mRequest first, then mWWW as a fraction, then the loader's byte
        // counts converted to KB by integer division, e.g. 1536000 of 3072000 bytes shows 1500 of
        // 3000.
        if (mIsShowProgress)
        {
            if (mRequest != null)
            {
                LoginRoot.UpdateProgressText(mRequest.progress);
            }
            else if (mWWW != null)
            {
                LoginRoot.UpdateProgressText(mWWW.progress);
                
            }
            else
            {
                long current;
                long total;
                requestLoader.GetProgress(out current, out total);

                LoginRoot.UpdateProgressText(current/1024, total/1024);
            }
        }
    }

    void DownLoadFullApk(uint versionCode)
    {
        // Off Wi-Fi it asks before downloading the full package: Ok shows a waiting dialog passed
        // float.MaxValue and starts the download, Cancel exits. On Wi-Fi the download starts at
        // once.
        if (LoginAdapter.instance.GetNetworkType() != NETTYPE.NETTYPE_WIFI)
        {
            Dialog.ShowMessage("当前网络不是WIFI网络，是否继续下载?", "系统提示", (state) =>
            {
                if (state == DialogState.Ok)
                {
                    Dialog.ShowWaiting("正在下载最新安装包，请耐心等候", float.MaxValue);
                    LoginAdapter.instance.DownLoadFullApk(GameConfig.fullapkDomain, GameConfig.fullapkName);
                }
                else if (state == DialogState.Cancel)
                {
                    OnExitGame();
                }
            }, "确定", "取消");
        }
        else
        {
            Dialog.ShowWaiting("正在下载最新安装包，请耐心等候", float.MaxValue);
            LoginAdapter.instance.DownLoadFullApk(GameConfig.fullapkDomain, GameConfig.fullapkName);
        }
    }

    void OnLoadApkComplete()
    {
        // Opens the downloaded package through Application.OpenURL; a missing file or any
        // exception thrown here leads to the failure dialog.
        try
        {
            Dialog.ShowWaiting("正在解压安装程序包到本地", float.MaxValue);
            if (FileTools.IsExistFile(requestLoader.LocalFilePath))
            {
                Application.OpenURL(requestLoader.LocalFilePath);
            }
            else
            {
                OnLoadApkError();
            }
        }
        catch (Exception)
        {
            OnLoadApkError();
        }
    }

    void OnLoadApkError()
    {
        // Closes the waiting dialog first; then any answer but Close exits the game.
        Dialog.CloseWaiting();
        Dialog.ShowMessage("完整包下载失败！", "系统提示", delegate(DialogState state)
        {
            if (state != DialogState.Close)
            {
                OnExitGame();
            }
        }, "确定", string.Empty);
    }

    void ExitGame()
    {
        // Closes the waiting dialog and shows a resource-load failure message with a single exit
        // button.
        Dialog.CloseWaiting();
        ExitGame("资源加载失败!");
    }

    void ExitGame(string message)
    {
        Dialog.ShowMessage(message, "系统提示", delegate(DialogState state)
        {
            if (state != DialogState.Close)
            {
                OnExitGame();
            }
        }, "退出游戏", string.Empty);
    }

    void OnExitGame()
    {
        Debug.Log("StartControl:OnExitGame");
        // Uses the scene manager's exit path when one exists; otherwise it quits the application
        // directly.
        if (GameSceneManager.instance != null)
        {
            GameSceneManager.instance.OnGameAppExit();
        }
        else
        {
            Application.Quit();
        }
    }
}
