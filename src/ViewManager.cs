/*
 * Tracks which game screen is current through integer view ids, along with flags for where the
 * player arrived from. Initalize runs once: it hooks UpdateView to Notice.OnSwitchToView and
 * creates the view stack. UpdateView records the new view, resets the pending view to MAIN_VIEW,
 * logs the change and calls OnUpdateViewCallback. Reset clears most of the source flags and both
 * view states, and instance is obtained through NSingleton.
 */
using System.Collections.Generic;
using OzSDK.Event;
using UnityEngine;

public partial class ViewManager
{
    /// <summary>
    /// Receives the new view id after UpdateView has stored it; it is a multicast delegate, so
    /// several listeners can be added.
    /// </summary>
    public delegate void onUpdateView(int view);
    public onUpdateView OnUpdateViewCallback;

    // 游戏界面
    public const int NONE = 0; 
    public const int MAIN_VIEW = 1; // 主城外延界面
    public const int TANK_VIEW = 2; // 英雄界面
    public const int COAT_VIEW = 3; // 装备界面
    public const int SIGN_VIEW = 4; // 签到界面
    /// <summary>
    /// BATTLE_VIEW is 6 and PART_VIEW is 5; only the values matter, not the order they are declared
    /// in.
    /// </summary>
    public const int BATTLE_VIEW = 6; // 战斗界面
    public const int PART_VIEW = 5; // 拆解界面
    public const int ACCOUT_VIEW = 7; // 账户信息界面
    public const int SETTING_VIEW = 8; // 设置界面
    public const int BATTLE_SEL_VIEW = 9; // 战役选择界面
    public const int SHOP_VIEW = 10; // 商店界面 (装备，英雄，配件,VIP,玛雅商城,宝物商城)
    public const int FULL_VIEW = 11; // 五星英雄碎片全局界面
    public const int LEGION_VIEW = 12; // 军团界面
    public const int RANK_PLAYER_VIEW = 13; // 战斗力个人排名榜界面
    public const int RANK_GUILD_VIEW = 14; // 战斗力军团排名榜界面
    public const int PLAYER_INFO_VIEW = 15; // 个人信息界面
    public const int BAGPACK_VIEW = 16; // 背包
    public const int MILITARY_VIEW = 17; // 军衔界面
    public const int HEGEMONY_VIEW = 18; // 主宰界面
    public const int ACTIVITY_VIEW  = 19; //每日活动界面
    public const int BETA_ACTIVITY_VIEW = 20; // 内测活动界面
    public const int LEGION_DETAIL_VIEW = 21; //军团详情界面
    public const int LEGION_WAR_VIEW = 22; //军团战详情界面
    public const int TASK_VIEW = 23; // 任务中心界面
    public const int TANK_SUPER_VIEW = 24; // 超级英雄界面

	// 机甲界面
	public const int C_VIEW_1 = 25;    // C界面1 自动播放导入界面
	public const int C_VIEW_2 = 26;    // C界面2 角色入场界面
	public const int C_VIEW_3 = 27;    // C界面3 英雄剧情界面
	public const int C_VIEW_4 = 28;    // C界面4 欢呼界面
	public const int C_VIEW_5 = 29;    // C界面5 房间界面
	public const int C_VIEW_6 = 30;    // C界面6 战斗界面（战斗播放）

    // 机甲首领的界面效果
    public const int CREW_VIEW_BEGIN = 31;
    public const int CREW_VIEW = 41; // 机甲首领界面
    /// <summary>
    /// Shares the value 31 with CREW_VIEW_BEGIN, so the two cannot be told apart by id.
    /// </summary>
    public const int CREW_MAIN_VIEW = 31; // 机甲首领界面－集合界面
    public const int CREW_CAMP_VIEW = 32; // 机甲首领界面－营地界面
    public const int CREW_VIEW_END = 32;

    /// 游戏界面
    protected int iViewState = ViewManager.NONE;
    /// <summary>
    /// Only the ViewNextState setter and UpdateView write this field here.
    /// </summary>
    protected int iViewNextState = ViewManager.NONE;

    /// 来源界面（临时）
    public bool IsFromeRankView = false;
    public bool IsFrom1945View = false;
    public bool IsFromChatView = false;
    public bool IsFromLegionView = false;
    public bool IsFromLegionDetailView = false;
    public bool IsShopView = false; //跳转至英雄界面
    public bool IsVIPView = false; //跳转至VIP界面
    public bool IsShopCrewView = false;
    public bool IsDetailInfoView = false;
    public bool IsFromMissionView = false;

    public static bool NeedShowNameSelect = false;

    /// <summary>
    /// Null until Initalize creates it.
    /// </summary>
    private Stack<int> mViewsChanged;

    private bool bInitilized = false;

    // 游戏界面子元素 
    public int iSubView = 0;

	public bool IsCrewCampView {
		get { return iViewState == CREW_CAMP_VIEW; }
	}

    /// <summary>
    /// True when any one of the four jump flags is set; the From* flags play no part.
    /// </summary>
    public bool IsSpecialView
    {
        get { return IsShopView || IsVIPView || IsShopCrewView || 
                     IsDetailInfoView; }
    }

    /// 
    /// <para>存储界面切换时的参数</para>
    /// 
    public BetterList<object> kParams = new BetterList<object>();

    /// <summary>
    /// 游戏界面ID管理器
    /// </summary>
    public static ViewManager instance
    {
        get
        {
            return NSingleton.GetScriptSingleton<ViewManager>(true);
        }
    }

    // 初始化
    public void Initalize()
    {
        // The guard makes repeat calls do nothing, so UpdateView is never subscribed twice.
        if (bInitilized) return;

        Notice.OnSwitchToView.Listen(UpdateView);

        mViewsChanged = new Stack<int>();

        bInitilized = true;
    }

    //重置状态
    public void Reset()
    {
        // IsFromMissionView, iSubView, kParams and the view stack are left as they were.
        IsShopView = false;

        IsVIPView = false;

        IsShopCrewView = false;

        IsDetailInfoView = false;

        IsFrom1945View = false;

        IsFromeRankView = false;

        IsFromChatView = false;

        IsFromLegionView = false;

        IsFromLegionDetailView = false;

        iViewState = NONE;

        iViewNextState = NONE;
    }

    /// <summary>
    /// 游戏界面
    /// </summary>
    public int ViewState
    {
        get { return iViewState; }
    }

    /// <summary>
    /// 等待切换到的下一个游戏界面
    /// （当前的切换流程必须是设置此变量开始，而不是直接修改iViewState）
    /// </summary>
    public int ViewNextState
    {
        get { return iViewNextState; }
        // Accepts any id without a check.
        set { iViewNextState = value; }
    }

    /// <summary>
    /// (废弃)，请参考ViewManager.instance.ViewNextState
    /// 界面切换
    /// </summary>
    /// <param name="view">view.</param>
    public void UpdateView(int view)
    {
        // Whatever view is passed in, the pending state afterwards is always MAIN_VIEW.
        iViewState = view;
        iViewNextState = ViewManager.MAIN_VIEW;

        // 刷新界面
        GameUtil.Log("View Change: " + iViewState);

        // Skipped when no listener is attached.
        if (OnUpdateViewCallback != null)
        {
            OnUpdateViewCallback(view);
        }
    }
}
