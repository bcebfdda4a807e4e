/// <summary>
/// Tutorial step ids. These numbers identify steps, so changing them changes which step each id
/// refers to.
/// </summary>
public class GuideCommon
{
    public static readonly int PLAYER_NAME_MSG = 1; //玩家名称

    public static readonly int PLAYER_NAME_TIP = 2; //玩家名称

    public static readonly int STRENGTH_MSG = 3;    //强化信息提示

    public static readonly int STRENGTH_TIP = 4;    //强化提示

    public static readonly int STRENGTH_PART_MSG = 5;   //坦克零件强化信息

    public static readonly int STRENGTH_INFO_MSG = 6;   //进入强化

    public static readonly int SELECT_PART_MSG = 7;     //选择需要强化的零件

    public static readonly int SELECT_ONE_PART_MSG = 8; //选择需要的第一个零件

    public static readonly int STRENGTH_FIRST_MSG = 9;      //显示零件的第一级

    public static readonly int STRENGTH_SECOND_MSG = 10;     //第二次选择零件

    public static readonly int STRENGTH_MATERIAL = 11;      //材料显示

    public static readonly int BATLE_SELECT_TIP = 12;       //点击进入对战

    public static readonly int BATLE_TEAM_MSG = 13;         //显示出了坦克等级

    public static readonly int BATLE_ACCOUNT_MSG = 14;      //点击进入结算界面的时候提示

    public static readonly int CONTINUE_SET_PART = 15;      //继续设置第二个零件

    public static readonly int STRENGTH_THREE_MSG = 16;     //强化三级零件准备材料

    public static readonly int TANK_UNLOCK_MSG = 17;        // 坦克解锁提示引导

    public static readonly int RETURN_MAIN_UI = 18;         // 回到主UI

    public static readonly int TANK_GARAGE_MSG = 19;        // 坦克库

    public static readonly int TANK_LOCKBREAK_MSG = 20;     // 坦克库加锁条

    public static readonly int TANK_BUY_MSG = 21;           // 坦克库购买坦克的提示

    public static readonly int TANK_BUY_BACK = 22;          // 坦克库购买返回的提示

    public static readonly int RETURN_MAIN_UI2 = 23;        // 再次回到主UI

    public static readonly int SELECT_FIGHT_TIP = 24;       // 选择战役

    public static readonly int SELECT_MELLE_MSG = 25;       // 进入第一关

    public static readonly int GUIDE_END_MSG = 26;          // 结算界面最后制高点

    /// <summary>
    /// Kept separate from the step ids.
    /// </summary>
    public static readonly int NewPlayerTankType = 3;

    /// <summary>
    /// Must equal the highest step id, now GUIDE_END_MSG, if steps are added. GUIDE_END_MSG is
    /// declared above, so it is initialised first.
    /// </summary>
    public static int MAX_STEP = GUIDE_END_MSG;

    /// <summary>
    /// Mutable shared state tracking tutorial progress; 0 means no step.
    /// </summary>
    public static int iCurrentStep = 0;

    public static int iTempStep = 0;
}
