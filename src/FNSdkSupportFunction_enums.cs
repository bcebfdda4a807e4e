/*
  Unity、JNI和sdk交互的接口协议
 */
public enum ACTION_BACK
{
    /// <summary>
    /// Values are implicit and count from 0 in this order, so inserting or moving a member
    /// renumbers every member after it.
    /// </summary>
    ACT_CHECK_SUPPORT,      // 获取平台相关功能支持
    ACT_INIT_SUCC,          // 初始化
    ACT_UPDATE_SUCC,        // 检测版本更新
    ACT_UPDATE_FAILD,
	ACT_UPDATE_NEED,
	ACT_UPDATE_INFORM,
	ACT_UPDATE_NOT_NEED,
	ACT_UPDATE_ERROR,
	
    ACT_LOGIN_SUCC,         // 登录成功
    ACT_LOGIN_SWITCH,       // 账号切换成功
    ACT_LOGIN_FAILD,        // 账号登录失败
    ACT_LOGIN_LOGOUT,       // 账号退出登陆
    ACT_PAY_BACK,           // 支付返回
    ACT_FINISH_GAME         // 退出游戏

};

public enum NETTYPE
{
    /// <summary>
    /// NONE is -1, outside the 0-based range.
    /// </summary>
    NONE = -1,
    CELL = 0,
    WIFI = 1,
    OTHERS = 2
};
