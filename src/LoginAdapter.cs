/*
 * Wraps the FNSdk for login. A lazily fetched singleton starts the SDK once and begins a login
 * request, either through an update check or a direct login. It also forwards queries such as
 * network type, free storage and version to the SDK. A 20-second coroutine clears the in-progress
 * flag, so a new request is allowed again even if nothing else has called Reset.
 */
using System.Collections;
using UnityEngine;

public class LoginAdapter : MonoBehaviour
{
    public delegate void LoginCallback(LoginParam param);

    public delegate void LoginFailCallback(string message);

    public delegate void GameVersionCallback(int versionCode, string versionName);

    public delegate void CheckVersionCallback(string result);

    public delegate void InitFnCallback(bool result);

    public delegate void LogoutCallback();

    private bool NeedCheckUpdate = true;

    public static LoginAdapter.LoginCallback OnLoginCallback;

    public static LoginAdapter.LoginFailCallback OnLoginFailCallback;

    public static LoginAdapter.GameVersionCallback OnGetGameVersion;

    public static LoginAdapter.CheckVersionCallback OnCheckVersion;

    public static LoginAdapter.InitFnCallback OnInitFnCallback;

    public static LoginAdapter.LogoutCallback OnLogoutCallback;

    private static LoginAdapter mInstance;

    private bool isRequestLogin;

    private bool isInitSdk;

    public static LoginAdapter instance
    {
        get
        {
            // After OnDestroy nulls mInstance, the next access calls OzSingleton.GetSingleTon
            // again.
            if (LoginAdapter.mInstance == null)
            {
                LoginAdapter.mInstance = OzSingleton.GetSingleTon<LoginAdapter>();
            }
            return LoginAdapter.mInstance;
        }
    }

    private void OnDestroy()
    {
        LoginAdapter.mInstance = null;
        base.StopAllCoroutines();
        Debug.Log("LoginAdpter Destroy");
    }

    public void Reset()
    {
        // Stopping all coroutines also cancels a pending 20-second timer.
        base.StopAllCoroutines();
        this.isRequestLogin = false;
    }

    public void BeginRequestLogin()
    {
        GameUtil.Log("BeginRequestLogin");
        // Only one request runs at a time; later calls are ignored until Reset clears the flag.
        if (this.isRequestLogin)
        {
            GameUtil.Log("Can not BeginRequestLogin");
            return;
        }
        if (this.NeedCheckUpdate)
        {
            GameUtil.Log("Start FNSdk.Instance().CheckUpdate");
            PlayerData instance = PlayerData.instance;
            // With update checking on, the stored login parameters are reset to defaults before
            // the check starts.
            LoginParam loginParam = default(LoginParam);
            instance.loginParam = loginParam;
            FNSdk.Instance().HideFloatBar();
            FNSdk.Instance().CheckUpdate();
        }
        else
        {
            Debug.Log("Start FNSdk.Instance().Login()");
            FNSdk.Instance().Login();
        }
        // The flag and the timer are set after either branch, so both paths share the 20-second
        // limit.
        this.isRequestLogin = true;
        base.StartCoroutine(this.ResetEnumerator());
    }

    private IEnumerator ResetEnumerator()
    {
        yield return new WaitForSeconds(20f);
        this.Reset();
        yield break;
    }

    public void BeginInitFnSdk()
    {
        // Later calls return at once, so InitSDK runs at most once per instance.
        if (this.isInitSdk)
        {
            return;
        }
        FNSdk.Instance().InitSDK();
        this.isInitSdk = true;
    }

    public NETTYPE GetNetworkType()
    {
        GameUtil.Log("GetNetworkType");
        return FNSdk.Instance().GetNetworkType();
    }

    public long GetSDCardFreeSize()
    {
        GameUtil.Log("GetSDCardFreeSize");
        return FNSdk.Instance().GetSDCardFreeSize();
    }

    public string GetVersionName()
    {
        GameUtil.Log("GetVersionName");
        return FNSdk.Instance().GetVersionName();
    }

    public int GetVersionCode()
    {
        GameUtil.Log("GetVersionCode");
        return FNSdk.Instance().GetVersionCode();
    }

    public void DownLoadFullApk(string domain, string apkName)
    {
        GameUtil.Log("GetVersionName");
        // Calls the Android-side method downloadFullApk, passing the domain and the file name as
        // arguments.
        FNSdk.Instance().CallAndroidMethod("downloadFullApk", new object[]
        {
            domain,
            apkName
        });
    }
}
