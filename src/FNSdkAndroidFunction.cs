/*
 * Holds the Java method names the activity side understands as string constants, so callers can
 * pass them to FNSdk.CallAndroidMethod instead of typing literals. Most values match the literals
 * inside FNSdk's wrappers; for example, Login is the same name FNSdk.Login sends. If one side is
 * renamed without the other, the two call paths stop agreeing. SetDebug and TakePhoto have no
 * wrapper in FNSdk, so they are sent through CallAndroidMethod.
 */
using UnityEngine;

/// <summary>
/// Has no instance members. Every value is a compile-time constant, so assemblies that use these
/// names get the strings copied in when they are compiled.
/// </summary>
public class FNSdkAndroidFunction
{
    //===========================fnsdk调用==============================
    public const string SetDebug = "setDebug";
    
    /// <summary>
    /// Java method lookup is case-sensitive, so this capitalised name must match the Java
    /// declaration exactly; FNSdk.RestartApplication sends the same text.
    /// </summary>
    public const string OnRestartApplication = "OnRestartApplication";

    /// <summary>
    /// Its argument is the name of the GameObject that receives replies; FNSdkInit sends its own
    /// gameObject.name with it.
    /// </summary>
    public const string SetAndroidCallbackUnityObjectName = "setAndroidCallbackUnityObjectName";

    /**
     * 初始化fnsdk的native函数
     */
    public const string Init = "onInitFNSDK";

    /**
     * login
     */
    public const string Login = "onRequestLogin";

    /**
     * pay
     */
    public const string Pay = "onRequestPay";

    /**
     * show user center
     */
    public const string ShowUserCenter = "onShowUserCenter";

    /**
     * show bbs center
     */
    public const string ShowBBS = "onShowBBS";

    /**
     * 显示官方游戏大厅
     */
    public const string ShowGameCenter = "onShowGameCenter";

    /**
     * 显示浮动标志
     */
    public const string ShowFloatBar = "onShowFloatBar";

    /**
     * 隐藏浮动标志
     */
    public const string HideFloatBar = "onHideFloatBar";


    /**
     * 登出
     */
    public const string Logout = "onRequestLogoutUser";

    /**
     * 切换登录账号
     */
    public const string SwitchUser = "onRequestSwitchUser";

    /**
     * 调用各个平台sdk退出
     */
    public const string ReleaseSDKAndExitApp = "onRequestExitGame";

    /**
     * 显示退出游戏时，调用平台sdk的退出框
     */
    public const string ShowExitDialog = "onRequestExitDialog";

    /**
     * 检测更新
     */
    public const string CheckUpdate = "onCheckVersionUpdate";

    /**
     * 初始化支持驱动Unity函数
     */
    public const string InitSupportFuncCallBackUnity = "onCheckSupportFuncCallBackUnity";


    /**
     * ============360接口
     */

    /**
     * 进入实名认证服务
     */
    public const string QihooRegRealName = "qihooRegRealName";


    /**
     * 进入防沉迷服务
     */
    public const string QihooQueryAntiAddiction = "qihooQueryAntiAddiction";



    /**
     * ========================UC接口
     */
    public const string UcShowVipPage = "ucShowVipPage";



    /**
     * ============================MOMO接口
     */

    /**
     * 获取好友列表
     */
    public const string MomoGetFriendList = "momoGetFriendList";


    /**
     * 获取用户信息
     */
    public const string MomoGetUserInfo = "momoGetUserInfo";


    /**
     * 获取share with MCApi item
     */
    public const string MomoGetShareWithUiItent = "momoGetShareWithUiItent";

    /**
     * 分享到Feed
     */
    public const string MomoShareToFeed = "momoShareToFeed";

    /**
     * 分享给好友
     */
    public const string MomoShareToFriend = "momoShareToFriend";

    /**
     * 显示用户中心Logo
     */
    public const string MomoShowUserCenterLogo = "momoShowUserCenterLogo";

    /**
     * 隐藏用户中心Logo
     */
    public const string MomoHideUserCenterLogo = "momoHideUserCenterLogo";

    /**
     * 显示用户中心
     */
    public const string MomoShowUserCenter = "momoShowUserCenter";


    /**
     * 显示反馈反馈页面
     */
    public const string MomoFeedback = "momoFeedback";

    /**
     * =======================================增加数据上报=========
     */

    /**
     * 用户登陆成功后数据打点
     */
    public const string LogLoginFinish = "onLogLoginFinish";

    /**
     * 选服信息上传
     */
    public const string LogSelectServer = "onLogSelectServer";

    /**
     * 创建角色log
     */
    public const string LogCreateRole = "onLogCreateRole";

    /**
     * 进入游戏log
     */
    public const string LogEnterGame = "onLogEnterGame";

    /**
     * 角色等级log
     */
    public const string LogRoleLevel = "onLogRoleLevel";

	/// <summary>
	/// FNSdk has no wrapper for this name, so it goes through CallAndroidMethod.
	/// </summary>
	public const string TakePhoto = "onTakePhoto";

	public const string DownLoadFullApk  = "";

}
