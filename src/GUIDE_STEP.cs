/// <summary>
/// Tutorial step ids for serialized fields. The values must stay equal to the GuideCommon ids of
/// the same name, since they are compared with them as ints.
/// </summary>
public enum GUIDE_STEP
{
    PLAYER_NAME_MSG = 1,        //玩家名称
    PLAYER_NAME_TIP = 2,        //玩家名称
    STRENGTH_MSG = 3,           //强化信息提示
    STRENGTH_TIP = 4,           //强化提示
    STRENGTH_PART_MSG = 5,      //坦克零件强化信息
    STRENGTH_INFO_MSG = 6,      //进入强化
    SELECT_PART_MSG = 7,        //选择需要强化的零件
    SELECT_ONE_PART_MSG = 8,    //选择需要的第一个零件
    STRENGTH_FIRST_MSG = 9,     //显示零件的第一级
    STRENGTH_SECOND_MSG = 10,   //第二次选择零件
    STRENGTH_MATERIAL = 11,     //材料显示
    BATLE_SELECT_TIP = 12,      //点击进入对战
    BATLE_TEAM_MSG = 13,        //显示出了坦克等级
    BATLE_ACCOUNT_MSG = 14,     //点击进入结算界面的时候提示
    CONTINUE_SET_PART = 15,     //继续设置第二个零件
    STRENGTH_THREE_MSG = 16,    //强化三级零件准备材料
    TANK_UNLOCK_MSG = 17,       // 坦克解锁提示引导
    RETURN_MAIN_UI = 18,        // 回到主UI
    TANK_GARAGE_MSG = 19,       // 坦克库
    TANK_LOCKBREAK_MSG = 20,    // 坦克库加锁条
    TANK_BUY_MSG = 21,          // 坦克库购买坦克的提示
    TANK_BUY_BACK = 22,         // 坦克库购买返回的提示
    RETURN_MAIN_UI2 = 23,       // 再次回到主UI
    SELECT_FIGHT_TIP = 24,      // 选择战役
    SELECT_MELLE_MSG = 25,      // 进入第一关
    GUIDE_END_MSG = 26,         // 结算界面最后制高点
}
