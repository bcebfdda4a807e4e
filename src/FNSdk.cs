/*
 * Forwards calls from C# to Java methods on the current Android activity, so game code can drive
 * the platform SDK by method name. Instance() builds one shared object on first use. Its
 * constructor looks up the activity and binds that object's Call method into a delegate. Every
 * void wrapper goes through CallFnSdkAndroidFunction, which does nothing when not on Android
 * because the delegate stays null there. The value-returning helpers call the activity object
 * directly instead. FNSdkInit sends SetAndroidCallbackUnityObjectName and
 * InitSupportFuncCallBackUnity first, so the Java side knows which GameObject gets its replies.
 */
using UnityEngine;


public class FNSdk
{

    /// <summary>
    /// Shared object, created on the first Instance() call and reused on every later call.
    /// </summary>
    private static FNSdk _instance;

    public FNSdk()
    {
        InitJavaFunction();
    }

    public static FNSdk Instance()
    {
        if (_instance == null)
        {
            _instance = new FNSdk();
        }
        return _instance;
    }

    /// <summary>
    /// The Android activity object; it stays null on every other platform, and DecryptProcess tests
    /// for that.
    /// </summary>
    AndroidJavaObject _staticObject;

    CallAndroid _callAndroid;

    /// <summary>
    /// Has the same signature as AndroidJavaObject.Call(string, params object[]), so that method
    /// can be bound as the delegate target directly.
    /// </summary>
    delegate void CallAndroid(string funname, params object[] args);

    void InitJavaFunction()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // UnityPlayer.currentActivity is the running activity, so every Java method name sent
            // later must exist on that activity class.
            AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            _staticObject = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
            _callAndroid = new CallAndroid(_staticObject.Call);
        }
    }

    void CallFnSdkAndroidFunction(string funname, params object[] args)
    {
        // Null when not on Android, so every wrapper turns into a no-op in the editor or on
        // desktop and never touches Java.
        if (_callAndroid != null)
        {
            // args is handed on as the params array itself, so the Java method gets the values in
            // the same order, for example Pay's thirteen values.
            _callAndroid(funname, args);
        }
    }

    public void SetAndroidCallbackUnityObjectName(string gameObjectName)
    {
        CallFnSdkAndroidFunction("setAndroidCallbackUnityObjectName", gameObjectName);
    }

    public void InitSDK()
    {
        CallFnSdkAndroidFunction("onInitFNSDK");
    }

    public void Login()
    {
        CallFnSdkAndroidFunction("onRequestLogin");
    }

    /// <summary>
    /// Forwards all thirteen values by position. Price, count and level travel as strings while
    /// rate travels as an int, so the Java method's parameter types must match that order.
    /// </summary>
    public void Pay(string uid, string productName, string productDesc, string price, string productCount, int rate, string productId, string coinName, string serverId, string roleName, string roleId, string level, string callbackInfo)
    {
        CallFnSdkAndroidFunction("onRequestPay", uid, productName, productDesc, price, productCount, rate, productId, coinName, serverId, roleName, roleId, level, callbackInfo);
    }

    public void RestartApplication()
    {
        CallFnSdkAndroidFunction("OnRestartApplication");
    }

    public void ShowUserCenter()
    {
        CallFnSdkAndroidFunction("onShowUserCenter");
    }

    public void ShowGameCenter()
    {
        CallFnSdkAndroidFunction("onShowGameCenter");
    }

    public void ShowBBS()
    {
        CallFnSdkAndroidFunction("onShowBBS");
    }

    public void ShowExitDialog()
    {
        CallFnSdkAndroidFunction("onRequestExitDialog");
    }

    public void ShowFloatBar()
    {
        CallFnSdkAndroidFunction("onShowFloatBar");
    }

    public void HideFloatBar()
    {
        CallFnSdkAndroidFunction("onHideFloatBar");
    }

    public void Logout()
    {
        CallFnSdkAndroidFunction("onRequestLogoutUser");
    }

    public void SwitchUser()
    {
        CallFnSdkAndroidFunction("onRequestSwitchUser");
    }

    public void ReleaseSDKAndExitApp()
    {
        CallFnSdkAndroidFunction("onRequestExitGame");
    }

    public void CheckUpdate()
    {
        CallFnSdkAndroidFunction("onCheckVersionUpdate");
    }

    /**
     * 初始化支持回调Unity函数
    */
    public void InitSupportFuncCallBackUnity()
    {
        CallFnSdkAndroidFunction("onCheckSupportFuncCallBackUnity");
    }

    /**
    * ===============================奇虎360接口
    */
    public void QihooRegRealName()
    {
        CallFnSdkAndroidFunction("qihooRegRealName");
    }

    public void QihooQueryAntiAddiction()
    {
        CallFnSdkAndroidFunction("qihooQueryAntiAddiction");
    }

    /**
    * ===============================UC接口
    */
    public void UcShowVipPage()
    {
        CallFnSdkAndroidFunction("ucShowVipPage");
    }

    /**
    * =============================MOMO接口
    */

    public void MomoGetFriendList()
    {
        CallFnSdkAndroidFunction("momoGetFriendList");
    }

    public void MomoGetUserInfo()
    {
        CallFnSdkAndroidFunction("momoGetUserInfo");
    }

    public void MomoGetOtherUserInfo(string otherUserId)
    {
        // Sends the same Java method name as the parameterless user-info call above, but with one
        // argument, so the Java side must have an overload that takes the other user's id.
        CallFnSdkAndroidFunction("momoGetUserInfo", otherUserId);
    }

    public void MomoGetShareWithUiItent()
    {
        CallFnSdkAndroidFunction("momoGetShareWithUiItent");
    }

    public void MomoShareToFeed()
    {
        CallFnSdkAndroidFunction("momoShareToFeed");
    }

    public void MomoShareToFriend()
    {
        CallFnSdkAndroidFunction("momoShareToFriend");
    }

    public void MomoShowUserCenterLogo()
    {
        CallFnSdkAndroidFunction("momoShowUserCenterLogo");
    }

    public void MomoHideUserCenterLogo()
    {
        CallFnSdkAndroidFunction("momoHideUserCenterLogo");
    }

    public void MomoShowUserCenter()
    {
        CallFnSdkAndroidFunction("momoShowUserCenter");
    }

    public void MomoFeedback()
    {
        CallFnSdkAndroidFunction("momoFeedback");
    }


    //=========增加log信息=================

    /**
    * 用户登陆成功后数据打点
    * @param userId 登录用户ID
    */
    public void LogLoginFinish(string userId)
    {
        CallFnSdkAndroidFunction("onLogLoginFinish", userId);
    }

    /**
    * 选服信息上传
    * @param roleLevel 角色等级
    * @param userName 登陆用户名
    * @param serverId 服务器ID
    */
    public void LogSelectServer(string roleLevel, string userName, string serverId)
    {
        CallFnSdkAndroidFunction("onLogSelectServer", roleLevel, userName, serverId);
    }

    /**
    * 创建角色log
    * @param roleId
    * @param roleName
    * @param serverId
    * @param serverName
    */
    public void LogCreateRole(string roleId, string roleName, string serverId, string serverName)
    {
        CallFnSdkAndroidFunction("onLogCreateRole", roleId, roleName, serverId, serverName);
    }

    /**
    * 进入游戏log
    * @param roleId
    * @param roleName
    * @param roleLevel
    * @param serverId
    * @param serverName
    */
    public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
    {
        CallFnSdkAndroidFunction("onLogEnterGame", roleId, roleName, roleLevel, serverId, serverName);
    }

    /**
    * 角色等级log
    * @param roleLevel
    * @param serverId
    */
    public void LogRoleLevel(string roleLevel, string serverId)
    {
        CallFnSdkAndroidFunction("onLogRoleLevel", roleLevel, serverId);
    }

    /**
    * 获取网络状态
    * @return
    */
    public NETTYPE GetNetworkType()
    {
        // Unlike the wrappers above, this getter and the ones after it call the activity directly
        // and read a typed return. The int is cast to NETTYPE, so the Java values must line up
        // with that enum's numbering.
        return (NETTYPE)_staticObject.Call<int>("getNetworkType");
    }

    /**
        * 获取SD卡剩余大小
        * @return
        */
    public long GetSDCardFreeSize()
    {
        return _staticObject.Call<long>("getSDFreeSize");
    }

    public string GetVersionName()
    {
        return _staticObject.Call<string>("getVersionName");
    }

    public int GetVersionCode()
    {
        return _staticObject.Call<int>("getVersionCode");
    }

    public void ResetGame()
    {

        // Calls the activity directly rather than through the delegate, and sends a different Java
        // name from the one RestartApplication sends.
        _staticObject.Call("RestartGame");
    }
    public byte[] DecryptProcess(byte[] inputBuff)
    {
        // Starts as the input array, so when there is no activity object the same array reference
        // comes back unchanged.
        byte[] decryptBuff = inputBuff;

        if (_staticObject != null)
            decryptBuff = _staticObject.Call<byte[]>("DecryProcess", inputBuff);

        return decryptBuff;
    }

    /// <summary>
    /// General entry point for Java methods with no dedicated wrapper, such as names listed in
    /// FNSdkAndroidFunction. It passes through the same null-delegate guard as the wrappers.
    /// </summary>
    public void CallAndroidMethod(string funname, params object[] args)
    {
        CallFnSdkAndroidFunction(funname, args);
    }

}
