/// <summary>
/// Callback action codes with explicit values that run 0 through 21 without a gap and then jump to
/// 41 and 42. Code that switches on these codes or stores them as numbers must keep the exact
/// values, so new members need explicit numbers that avoid the existing ones.
/// </summary>
public enum ACTION_BACK
{
    ACT_INIT_SUCC = 0,
    ACT_INIT_FAILD = 1,
    ACT_UPDATE_SUCC = 2,
    ACT_UPDATE_FAILD = 3,
    ACT_LOGIN_SUCC = 4,
    ACT_LOGIN_FAILD = 5,
    ACT_LOGIN_SWITCH = 6,
    ACT_LOGIN_LOGOUT = 7,
    ACT_EXIT_GAME_OK = 8,
    ACT_EXIT_GAME_CANCEL = 9,
    ACT_CHECK_SUPPORT = 10,
		ACT_LOG_BACK = 11,
    /// <summary>
    /// 360实名认证状态回调
    /// </summary>
    ACT_QIHOO_REAL_NAME = 12,
    /// <summary>
    /// 360防沉迷查询回调
    /// </summary>
    ACT_QIHOO_QUERY_ADI = 13,
    ACT_MOMO_FRIENDS = 14,
    ACT_MONO_USER_INFO = 15,
    ACR_MOMO_SHARE1 = 16,
    ACR_MOMO_SHARE2 = 17,
    ACT_MOMO_FEED_BACK = 18,
    ACT_UPDATE_CANCEL = 19,
	ACT_PAY_BACK = 20,
    ACT_FINISH_GAME =21,
	ACT_VOICE_TEXT = 41,
	ACT_PHOTO_UPLOAD = 42
};
