/// <summary>
/// Holds the game's player-facing Chinese text as string constants, static readonly fields and
/// lookup arrays, grouped loosely by screen: login and update, battle, spectating, shop, legion,
/// garage, friends, ranking, activities, VIP, red packets and crew. No member runs logic. Callers
/// read a member directly or fill its {n} placeholders with a formatting call such as
/// string.Format, and every placeholder index needs a matching argument. Members declared const are
/// copied into each compiled caller, while static readonly fields and arrays are read from this
/// class at run time after its static initializers run. Arrays are indexed by small integers the
/// caller chooses, so their lengths and order form the contract.
/// </summary>
public static class StringUtil
{
    /// <summary>
    /// const strings are compile-time constants, so they may appear in switch case labels and
    /// attribute arguments; editing one means recompiling every assembly that uses it.
    /// </summary>
    public const string TODO = "敬请期待...";
    public const string TITLE = "系统提示";
    public const string OK = "确定";
    public const string CANCEL = "取消";
    public const string CONTINUE = "继续";
    public const string GOLD = "钻石";
    public const string COIN = "军费";
    public const string CHECK_VERSION = "请稍后...";
    /// <summary>
    /// Unlike the neighbouring const members, these four progress messages are static readonly, so
    /// they cannot be used in case labels or other constant contexts, but a change here reaches
    /// callers without recompiling them.
    /// </summary>
    public static readonly string CHECK_PLATFORM = "请求平台账号信息...";
    public static readonly string CHECK_AREA_SERVER = "请求选区服务器...";
    public static readonly string CHECK_LOGIN_SERVER = "请求登录服务器...";
    public static readonly string CHECK_GAME_SERVER = "请求登录游戏...";
    public const string CHECK_VERSION_FAIL1 = "资源版本更新检查失败,请检查网络状态后再试";
    public const string CHECK_VERSION_FAIL2 = "游戏版本更新检查失败,请检查网络状态后再试";
    public const string CHECK_VERSION_FAIL3 = "游戏版本更新异常,请检查SD卡状态后再试";
    public const string LOGIN_FAIL_CANCEL = "连接服务器失败，请重新登录!";
    public const string LOGIN_FAIL_NETWORK_ERROR = "当前网络异常，请稍候重试!";
    public const string RES_LOADER_ERROR = "资源加载失败!";                                   
    public const string CFG_LOADER_ERROR = "配置加载失败，请检查网络状态后重试";
    /// <summary>
    /// Takes two arguments in order; formatting with 120 and 2048 ends the text with (120k/2048k).
    /// Both values are inserted as given, with no unit conversion here.
    /// </summary>
    public const string DOWN_LOAD_SMALL_PROGRAM = "正在下载资源，请耐心等候...({0}k/{1}k)";
    /// <summary>
    /// One argument written before a literal percent sign: 42 gives (42%). Nothing here clamps the
    /// value to 0–100.
    /// </summary>
    public const string LOAD_RES = "正在初始化资源，请耐心等候...({0}%)";
    /// <summary>
    /// The 150M size exists only as literal text in the message, so it is not a value any code can
    /// read or compare against.
    /// </summary>
    public const string STORAGE_SPACE_NOT_ENOUGH = "储存空间不足150M，请整理内存空间！";
    /// <summary>
    /// Four entries at indexes 0 to 3, entry 0 empty; any other index throws
    /// IndexOutOfRangeException. static readonly fixes the array reference, not its elements, so
    /// assigning HIT_POSITION[1] changes the text for every reader.
    /// </summary>
    public static readonly string[] HIT_POSITION = { "", "正", "侧", "后" };
    public const string DOWN_LOAD_FULL_APK = "正在下载最新安装包，请耐心等候";
    public const string UNZIP_FULL_APK = "正在解压安装程序包到本地";
    public const string DOWN_LOAD_FULL_APK_FAIL = "完整包下载失败！";
    
    /// <summary>
    /// Same text as CONNECT_SERVER_FAIL, but the two are independent constants, so editing one
    /// leaves the other unchanged.
    /// </summary>
    public const string CONNECT_LOGIN_FAIL = "当前网络缓慢,连接服务器失败,请检测网络后再尝试!";
    public const string EXIT_GAME = "退出游戏";
    public const string EXIT_GAME_TIP = "是否退出游戏?（每日签到得好礼! 在离线状态下您的坦克也将为您战斗,再次上线可获取收益.）";
    public const string CHECK_ACCELERATOR_TIP = "系统检测到不稳定信息,需要重新登录!";
    public const string KICK_PLAYER_TIP = "系统检测到你的账号在其他地方登录，请确认后重新登录!";
    public const string AREA_FULL_TIP = "该区战斗位置已满，请稍后再登或者更换其它区开始战斗";
    public const string GAME_VERSION_LOW = "当前游戏版本过低，建议下载最新版本.";
    public const string CONNECT_SERVER_FAIL = "当前网络缓慢,连接服务器失败,请检测网络后再尝试!";
    /// <summary>
    /// The \n escape puts a line break inside the message itself.
    /// </summary>
    public const string CHECK_CONNECT_TIMEOUT = "当前网络缓慢,重连失败,\n请重新登录!";
    public const string REQUEST_LOGIN_ERROR = "服务器暂未开放,请稍后再尝试!";
    public const string RECONNECT = "重新连接";
    public const string RELOGIN = "重新登录";
    public const string AREA = "服";

    public const string AREA_FULL = "爆满";
    public const string AREA_NEW = "新区";
    public const string AREA_CLOSE = "维护";

    public const string AREA_CLOST_ALERT = "服务器维护中，请选择其它服务器!";

    public const string SELECTED_AREA_EMPTY = "请先选择区域";

    public const string VERSION = "版本号：";

    public const string TUTORIAL = "教学";
    public const string TUTORIAL_TITLE = "新兵教程";
    /// <summary>
    /// Bracketed hex codes open a coloured span and [-] closes it; these tags are ordinary
    /// characters in the string and nothing in this class interprets them.
    /// </summary>
    public const string TUTORIAL_EXIT = "确定要退出新兵教程吗[00FF00](完成教程能更好的适应坦克的各种操作!且有奖励哦)[-]？";

    public const string TUTORIAL_DIALOG_CLOSE_TIPS = "点击屏幕任意位置继续...";

    public const string DropItemPrepared = "补给品即将到达...";

    public static readonly string TEST_VERSION = "";

    /// <summary>
    /// Three rows of six integers fixed at type initialisation: RANK_AWARD[1, 2] is 100000,
    /// GetLength(0) is 3 and GetLength(1) is 6. The first five columns double from row to row,
    /// while the last column goes 1000, 1500, 3000.
    /// </summary>
    public static readonly int[,] RANK_AWARD = {
                                                  { 100000,80000,50000,20,15,1000},
                                                  { 200000,160000,100000,40,30,1500},
                                                  { 400000,320000,200000,80,60,3000}};
    /// <summary>
    /// RANK_TITLE, RANK_PERIOD, TIP_RANK_PERSON and TIP_RANK_NAME each hold three entries, matching
    /// the three rows of RANK_AWARD, so one index from 0 to 2 is valid in all of them; lengthening
    /// one alone makes index 3 throw in the others.
    /// </summary>
    public static readonly string[] RANK_TITLE = { "每日排行奖励", "每周排行奖励", "季度排行奖励" };
    public static readonly string[] RANK_PERIOD = { "昨日排行", "上周排行", "上季排行" };

    /// <summary>
    /// Three entries, indexes 0 to 2.
    /// </summary>
    public static readonly string[] MEDAL_PRIO = { "铜勋","银勋","金勋" };

    /// <summary>
    /// NUMBER_STR[n] is the decimal text of n for n from 0 to 10, so NUMBER_STR[7] is "7". Each
    /// lookup returns the same string instance instead of building a new one, and 11 or a negative
    /// index throws.
    /// </summary>
    public static readonly string[] NUMBER_STR = {"0","1","2","3","4","5","6","7","8","9","10"};

    /// <summary>
    /// Four entries, each with a yellow span around part of the sentence.
    /// </summary>
    public static readonly string[] SHOP_DESCRIPTION = { "兑换更多的金币可以购买[FFFF00]最新坦克[-]", "钻石可以购买道具材料包[FFFF00]强化坦克[-]", "兑换更多的材料可以[FFFF00]强化坦克[-]", "兑换道具可以在战斗中[FFFF00]修复坦克加强攻击[-]" };

    /// <summary>
    /// Five entries at indexes 0 to 4, entry 0 empty.
    /// </summary>
    public static readonly string[] COMSUNM_DES = { "", "坦克材料", "消耗品", "道具物品", "礼包" };

    /// <summary>
    /// Entries 1 and 2 each take one argument placed at the front. Entry 0 has no placeholder, and
    /// string.Format ignores surplus arguments, so passing one to entry 0 does not throw.
    /// </summary>
    public static readonly string[] TIME_TANK = { "", "{0}时限坦克", "{0}次时限坦克" };

    public static readonly string[] TIP_RANK_PERSON = { "单日参与战斗累计获得总功绩排行榜", "单周参与战斗累计获得总功绩排行榜", "单季度参与战斗季度累计获得总功绩排行榜" };

    public static readonly string[] TIP_RANK_NAME = { "日排行榜", "周排行榜", "季排行榜" };

    /// <summary>
    /// Three entries, indexes 0 to 2.
    /// </summary>
    public static readonly string[] TEAM_FLAG_NAME = { "自己", "队友", "随机" };

    public const string LIMIT_DIAMOND = "钻石不足...";
    public const string REBORN = "正在复活...";

    /// <summary>
    /// One argument, inserted before the rest of the sentence.
    /// </summary>
    public const string KILLED = "被{0}击杀";

    public const string REBORN_TIMER = "复活{0}秒";

    public const string ZERO = "0";
    public const string GAME_OVER = "返回军营{0}";
    /// <summary>
    /// The five TIME_BETWEEN_* members each take one number and append a unit character. A span
    /// such as two days and three hours is built by formatting two of them and concatenating the
    /// results; TIME_BETWEE_SUFIX carries no placeholder and can be appended after.
    /// </summary>
    public const string TIME_BETWEEN_YEAR = "{0}年";
    public const string TIME_BETWEEN_DAY = "{0}天";
    public const string TIME_BETWEEN_HOUR = "{0}时";
    public const string TIME_BETWEEN_MINUTE = "{0}分";
    public const string TIME_BETWEEN_SECOND = "{0}秒";

    public const string GAME_END_NOTICE = "战斗即将结束";
    public const string BATTLE_TIME = "剩余时间";
    public const string BATTLE_LEGION_WAR_2 = "争夺城市";
    public const string BATTLE_MELEE = "自由战";
    public const string BATTLE_TEAM = "组队战";
    public const string BATTLE_MY_TEAM_WIN = "我方领先";
    public const string BATTLE_ENEMY_TEAM_WIN = "敌方领先";
    public const string BATTLE_DRAW = "平局";
    public const string BATTLE_MY_TEAM_WIN_OVER = "战斗胜利";
    public const string BATTLE_ENEMY_TEAM_WIN_OVER = "战斗失败";
    public const string BATTLE_FLAG_SUCCESS = "占领成功";
    public const string BATTLE_FLAG_FAIL = "占领失败";
    public const string HIT_NORMAL = "装甲命中";
    public const string HIT_GOLDAMMO = "装甲击穿";
    public const string FIRE_NORMAL = "常规弹";
    /// <summary>
    /// One argument placed directly after the label text.
    /// </summary>
    public const string FIRE_GOLDAMMO = "穿甲弹{0}";

    public const string WATCH_EXIT = "确定要退出观战吗?";
    public const string WATCH_END = "观战即将结束";
    public const string BARRAGE_OPEN = "开启";
    public const string BARRAGE_CLOSE = "关闭";
    public const string BARRAGE_TIP = "输入消息内容";
    /// <summary>
    /// WATCH_COUNT and WATCH_ADD_NOTIFY each take one argument.
    /// </summary>
    public const string WATCH_COUNT = "观战人数:{0}";
    public const string WATCH_ADD_NOTIFY = "{0}进入观战";
    public const string WATCH_ERROR = "进入观战失败，好友已经退出了战斗。";
    public const string WATCH_ERROR_FULL = "进入观战失败，人数已满。";
    public const string WATCH_ERROR_OTHER = "进入观战失败，错误{400}。";
    /// <summary>
    /// One argument, inserted before the closing word.
    /// </summary>
    public const string BARRAGE_LIMIT = "输入消息次数已经超过{0}次";
    public const string BARRAGE_MSG_MAN = "加油加油!{0}!";
    public const string BARRAGE_MSG_TEAM = "{0}必胜，冲啊~";
    public const string REPORT_SUCCESS = "举报成功";

    public const string SHOP_EXTRA_INFO = "多送";
    /// <summary>
    /// One argument; SHOP_EXTRA_INFO4 below wraps its single argument in a green span.
    /// </summary>
    public const string SHOP_EXTRA_INFO2 = "首次另赠{0}";
    public const string SHOP_EXTRA_INFO3 = "每日领取奖励";
    public const string SHOP_EXTRA_INFO4 = "[00FF00]剩余{0}天[-]";
    /// <summary>
    /// One argument inserted mid-sentence.
    /// </summary>
    public const string SHOP_NOT_ENOUGH = "你的{0}不足,不能继续操作!";
    public const string SHOP_NOT_ENOUGH_CONTINUE = "是否立即前往商城兑换?";
    /// <summary>
    /// Needs four arguments, {0} to {3}; with fewer, string.Format throws FormatException. The
    /// first and third arguments sit inside green spans.
    /// </summary>
    public const string SHOP_BUY_TIP = "确定花费[00ff00]{0}[-]{1}兑换[00ff00]{2}[-]{3}?";
    /// <summary>
    /// SHOP_GOLD and SHOP_COIN repeat the text of GOLD and COIN as separate constants, so changing
    /// one pair does not change the other.
    /// </summary>
    public const string SHOP_GOLD = "钻石";
    public const string SHOP_COIN = "军费";
    public const string SHOP_GOLD_GIFT = "钻石礼包";

    public const string EXCHANGE_FAIL = "兑换失败,兑换码已兑换过或者不存在,或该类兑换码已兑换过!";
    public const string EXCHANGE_SUCC = "兑换成功,奖励已发放!";
    public const string EXCHANGE_FORMAT_ERR = "兑换失败,兑换码已兑换过或者不存在，请检查兑换码后再操作!";

    public const string NETWORK_ERROR = "当前无网络或网络异常,游戏将停止运行!请确认可使用的网络!";
    public const string NETWORK_NOT_WIFI = "当前网络不是WIFI网络，是否继续下载?";
    public const string NETWORK_NOT_WIFI_SMALL_RES = "游戏需要更新少量资源才能继续，当前网络不是WIFI网络，是否继续下载?";
    public const string SYSTEM_INIT_ERR = "由于未知问题游戏初始化失败，为了更好的游戏，请重新登录！";

    public const string LEGION_CREATE_ERR = "军团创建失败,军团名字已被使用";
    /// <summary>
    /// A bare suffix with no placeholder, appended after a formatted time span.
    /// </summary>
    public const string TIME_BETWEE_SUFIX = "前";
    public const string ONLINE = "在线";
    public const string NOTONLINE = "不在线";
    public const string NOTMATCH = "条件不足";
    public const string VERIFY_AUTOMATIC = "自动同意";
    public const string VERIFY_MANUALLY = "需要验证";
    public const string LEGION_HEAD_TITLE = "军团团长";
    public const string LEGION_DEPUTY_TITLE = "军团副团长";
    public const string LEGION_ELITE_TITLE = "军团精英";
    public const string LEGION_COMMON_TITLE = "军团成员";
    public const string JION_WAIT = "审核中";
    public const string JION_REQUEST = "申请";
    public const string APPOINT_DEPUTY = "任命副团长";
    public const string DROPOUT_DEPUTY = "卸任副团长";
    public const string LEGION_DROP_ALERT_ERR = "不存在该申请或者你不是团长或副团长!";
    public const string LEGION_VACANCY = "空缺";
    public const string DROP_OUT_SELF = "退出";
    public const string DROP_OUT_OTHER = "请退";
    public const string TIME_LEFT = "剩余";
    public const string RESPONSE_JION = "你申请的军团已经被{0}";
    public const string LEGION_ACCEPT = "通过";
    public const string LEFION_REFUSE = "拒绝";
    /// <summary>
    /// The argument sits inside both an underline pair [u]…[/u] and a yellow span, so both closing
    /// tags follow it.
    /// </summary>
    public const string LEGION_BATTLE_NOTICE = "指挥官[u][FFFF00]{0}[-][/u]邀请你激情战场，是否同意?";
    public const string LEGION_EMPTY = "--";
    public const string LEGION_NAME = "输入要查找的军团";
    public const string LEGION_SET_ERR = "操作军团数据失败,没有权限或者数据不存在!";
    public const string LEGION_REQUEST_WAIT = "等待军团管理员审核中";
    /// <summary>
    /// The 24 hours is hard-coded here, whereas LEGION_REQUEST_FAIL3 takes the wait as its one
    /// argument.
    /// </summary>
    public const string LEGION_REQUEST_FAIL1 = "退出军团后需要24小时后才能重新进入军团";
    public const string LEGION_REQUEST_FAIL2 = "加入军团失败";
    public const string LEGION_REQUEST_FAIL3 = "退出军团后需要等待[FFFF00]{0}[-]后才能加入军团";
    public const string LEGION_MEM_FULL = "军团人员已经达到上限，无法继续操作!";
    /// <summary>
    /// Two arguments in the order level then diamonds; LEGION_CREATE below uses the reverse order,
    /// diamonds as {0} and level as {1}.
    /// </summary>
    public const string LEGION_CREATE_TIP = "成功创建等级为[ffff00]{0}[-]的军团需要[ffff00]{1}[-]钻石";
    public const string LEGION_CREATE = "是否花费[ffff00]{0}[-]钻石创建等级为[ffff00]{1}[-]的军团.";
    public const string LEGION_INFO = "军团介绍!";
    /// <summary>
    /// One argument for the legion name. The 24 is literal, and the \n escape plus the [sub]…[/sub]
    /// pair put the closing remark on its own line.
    /// </summary>
    public const string LEGION_OUT = "确定退出军团[00FF00]{0}[-],退出军团后需要[FF0000]24[-]小时后才能重新进入其他军团？\n[FFFF00][sub](加入军团能更激情地驰骋战场哦!)[/sub][-]";
    public const string LEGION_DONATE = "确认是否为军团捐献{0}钻石？";
    public const string LEGION_INVALID = "名字有2~8个字符(字母、数字、汉字)构成";
    public const string LEGION_DELETE = "你已经被军团长剔出了军团!";
    /// <summary>
    /// Two arguments: {0} inside a red span before the hours wording, and {1} inside a green span.
    /// </summary>
    public const string LEGION_ALLY_OUT = "结束同盟后[FF0000]{0}[-]小时才可以再次同盟,确定结束和军团[00FF00]{1}[-]的联盟?";
    public const string LEGION_ALLY_COOL = "结束结盟后需要等待[00FF00]{0}[-]后才可结盟";
    public const string MEET_CONDITION = "(达到)";
    public const string UNMEET_CONDITION = "(未达到)";

    public const string GARAGE_BINGGONGCHANG = "兵工厂";
    public const string GARAGE_TANKKU = "车 库";
    public const string GARAGE_BUY = "购买";
    public const string GARAGE_LOCK = "解锁";
    public const string TANK_NOT_HAVE = "坦克暂时未开放，敬请期待";
    public const string TANK_GARAGE_BUY_TIP = "你确定是否花费{0}钻石购买一个车库?";
    public const string TANK_BUY_STATE1 = "装备";
    public const string TANK_BUY_STATE2 = "已装备";
    public const string BUY_DECK = "触摸购买";
    public const string EQUIP_DECK = "触摸装备";
    public const string NOT_ENOUGH = "不足";
    /// <summary>
    /// Two arguments, {0} then {1}, written back to back before the count word.
    /// </summary>
    public const string UPGRDE_MATERIAL_NOT_ENOUGH = "当前升级需要{0}{1}个,材料不足,无法继续!";
    public const string SKILL_LOCK = "购买坦克后拥有";
    public const string SKILL_UNLOCK = "战斗被动技能";
    /// <summary>
    /// One argument inside a yellow span surrounded by spaces.
    /// </summary>
    public const string TANK_NOT_FIGHT = "选择的 [FFFF00]{0}[-] 坦克未出战,不能操作!请先出战";
    public const string TANK_IS_FIGHT = "坦克 [FFFF00]{0}[-]出战中,不能出售!";
    public const string TNNK_IS_FULL = "车库已经满了，不能再制造坦克,请先购买更多车位或出售其他坦克!";
    public const string TANK_UNLOCK_COST = "确定花费[FFFF00]{0}[-]钻石,解锁当前坦克!";
    public const string TANK_UNLICK_NOTICE = "确认解锁坦克[FFFF00]{0}[-]";
    public const string TANK_BUY_NOTICE = "确认购买坦克[FFFF00]{0}[-]";
    public const string COAT_BUY_NOTICE = "确定花费[FFFF00]{0}[-]钻石购买当前涂装?";
    public const string COAT_BUY_FOREVER = "永久涂装";
    public const string COAT_BUY_DEFAULT = "默认涂装";
    public const string COAT_BUY_ERROR = "操作涂装失败,请确认后重新操作";
    public const string TANK_BUY_ERROR = "购买坦克失败,请确认后重新操作";
    public const string TANK_STR_ERROR = "坦克强化失败,请确认后重新操作";
    public const string TANK_STOP_SELL = "该坦克已下架，目前无法购买";
    public const string CHANGE_NAME_TIP = "成功修改名字将消耗[FFFF00]{0}[-]钻石,\n是否继续?";
    public const string CHANGE_HEADTYPE_TIP = "解锁该头像将消耗[FFFF00]{0}[-]钻石,\n是否继续?";
    /// <summary>
    /// Starts with two line breaks and two spaces, so appending it to another message puts it two
    /// lines below that message.
    /// </summary>
    public const string TANK_MATERIAL_GUIDE = "\n\n  [sub][FFFF00]新手引导：点击确认前往战斗[-]";
    public const string TANK_STRE_MAX = "强化 MAX";
    public const string TANK_STRE_PART = "可强化部位：{0}";
    public const string TANK_STRE_NOT = "缺少强化所需的材料";
    public const string TANK_STRE_MAT = "强化所需的{0}不足,可通过以下途径获得";
    /// <summary>
    /// Contains a \n, so the message always spans two lines.
    /// </summary>
    public const string TANK_STRE_MAT3 = "强化所需的[00FF00]材料[-]不足,\n可通过以下途径获得";
    public const string TANK_STRE_MAX2 = "部位[00FF00]{0}[-]已强化到最强性能.";
    public const string TANK_STRE_MAT2 = "[sub]可用{0}强化[/sub]";
    public const string TANK_MAT_MIX = "合成";
    public const string TANK_MAT_BUY = "商城";
    public const string TANK_MAT_BATTLE = "战斗";
    public const string TANK_MAT_BUY_INTENSIFY = "购买强化";
    public const string TANK_TRY_MESG = "试驾只用于体验指定坦克（R级+专属涂装），不扣除燃油、同时也无收益";
    public const string BATTLE_KICK_PLAYER = "将指挥官 [FFFF00]{0}[-]从战场队伍中剔出!";

    public const string NAME_ERROR = "名字须由2-8个中英文或数字下划线组成";
    public const string NAME_EXIST = "这个名字已经存在!";
    public const string NAME_ERROR2 = "数据异常(钻石不足或名字含非法字符).";
    public const string BATTLE_MEDAL = "战斗勋章";
    /// <summary>
    /// The placeholder sits between the two characters of the word, inside an orange-red span;
    /// formatting with 5 puts (5) in colour between them.
    /// </summary>
    public const string COMFIRM_TIME = "确[ff3300]({0})[-]定";
    public const string DEFAULT_SIGN = "铁血、荣耀、兄弟!";
    public const string RANK_DEADLINE = "本期截止日期: ";

    public const string FRIEND_ADD = "添加好友";
    public const string FRIEND_DELETE = "移除好友";
    public const string FRIEND_BLACK_ADD = "加入黑名单";
    public const string FRIEND_BLACK_DEL = "移出黑名单";
    public const string FRIEND_ADD_SUCC_MSG = "你成功关注了指挥官[FFFF00]{0}[-]";
    public const string FRIEND_ADD_FAIL_MSG = "关注好友失败,可能关注人数已达最大!";
    public const string FRIEND_DEL_SUCC_MSG = "你成功取消了对指挥官[FFFF00]{0}[-]的关注!";
    public const string FRIEND_BLACK_ADD_SUCC_MSG = "你成功把指挥官[FFFF00]{0}[-]加入到了黑名单!";
    public const string FRIEND_BLACK_ADD_FAIL_MSG = "加入黑名单失败,可能黑名单人数已达最大!";
    public const string FRIEND_BLACK_DEL_SUCC_MSG = "你成功将指挥官[FFFF00]{0}[-]移出了黑名单!";
    public const string FRIEND_NOT_ONLINE = "当前的指挥官不在线,无法私密指挥官!";
    public const string FRIEND_MAX = "好友数达到上限，请先删除部分好友!";
    public const string BLACKLIST_MAX = "黑名单数达到上限，请先删除部分黑名单!";
    /// <summary>
    /// Two arguments, {0} before and {1} after the rank character.
    /// </summary>
    public const string TANK_FORMAT = "{0}阶{1}";
    public const string FRIEND_ADD_MSG = "指挥官[u][FFFF00]{0}[-][/u]被你的王霸之气深深折服,悄悄地关注了你.";
    public const string FRIEND_COMFIRM_OK = "加为好友";
    public const string FRIEND_COMFIRM_NOT = "我知道了";
    public const string TEAM_RANDOM_NAME = "系统匹配..";
    public const string TEAM_INVITED = "邀请已发送";

    public const string NOT_IN_RANK = "未上榜";
    public const string RANK_LABEL = "排名";
    public const string GET_AWARD = "领取";
    public const string GOT_AWARD = "已领";
    public const string NO_AWARD = "未达成";
    public const string NO_ACTIVE = "未开启";
    /// <summary>
    /// One argument inside a yellow span.
    /// </summary>
    public const string DAILY_STR = "第[FFFF00]{0}[-]天";
    public const string DAILY_WEIGHT = "枚";
    public const string DAILY_RESET = "签到奖励将在 [FFFF00]{0}[-]后重置";
    public const string DAILY_NOT_SIGN = "未领取";
    /// <summary>
    /// Three arguments in the order month, day, hour, each followed by its unit character; 3, 14, 9
    /// gives month 3, day 14, hour 9.
    /// </summary>
    public const string TIME_FORMAT = "{0}月{1}日{2}时";
    public const string SHOP_NOTICE = "确认购买[FFFF00]{0}[-]";
    /// <summary>
    /// Two arguments; {1} is wrapped in parentheses inside a [sub] span.
    /// </summary>
    public const string MEDAL_FORMAT = "{0} [FFbb00][sub]({1})[/sub][-]";
    /// <summary>
    /// The brackets around Lv{0} are literal text, not a colour tag, so formatting 12 gives [Lv12].
    /// </summary>
    public const string TANK_GRADE = "[Lv{0}]";
    public const string TIME_LAST = "持续时间";
    public const string TIME_LEFT2 = "剩余时间";
    public const string UNEQUIPE = "卸下";

    public const string LEGION_WAR_CLOSE_AUTO_SIGHT = "军团战期间不能开启自动瞄准";
    public const string LEGION_WAR_CLOSE_CAMERA_BACK = "军团战期间不能开启镜头回正";
    public const string LEGION_WAR_GAME_OVER_1 = "战斗胜利，个人财富+{0}";
    public const string LEGION_WAR_GAME_OVER_1_1 = "战斗胜利";
    public const string LEGION_WAR_GAME_OVER_2 = "战斗失败";
    public const string LEGION_WAR_GAME_OVER_3 = "战车损耗殆尽";

    /// <summary>
    /// Declared static without readonly or const, so any code may assign a new format at run time
    /// and every later reader sees the new value.
    /// </summary>
    public static string RANK_FORMAT = "第{0}名";

    /// <summary>
    /// One argument, followed inside the same yellow span by the seconds character.
    /// </summary>
    public static readonly string FIND_COOL = "系统查找冷却中,请[FFFF00]{0}秒[-]后再试";

    public static readonly string FIND_ERROR = "请输入要查找的指挥官名字";

    public static readonly string FIND_NONE = "查找不到指挥官[FFFF00]{0}[-],请确认指挥官是否存在?";

    public static readonly string CHAT_NULL = "私密对象不存在或私密不能是自己!";

    public static readonly string FRIEND_NULL = "指挥官不存在或指挥官已经是好友!";

    public static readonly string CHAT_COOL = "处理聊天冷却中,请[FFFF00]{0}秒[-]后再试";

    /// <summary>
    /// Four arguments. CHAT_OVERAL2 has the same layout without the VIP part, so it takes three and
    /// its last argument is {2} instead of {3}.
    /// </summary>
    public static readonly string CHAT_OVERAL = "[FFFF00]【{0}】{1}[VIP{2}]: [-][80DADE]{3}[-]";

    public static readonly string CHAT_OVERAL2 = "[FFFF00]【{0}】{1}: [-][80DADE]{2}[-]";

    public static readonly string GUILD_SKILL_MSG1 = "已经拥有较高级的同类型技能";

    public static readonly string GUILD_SKILL_MSG2 = "装备更高级的技能会替换较低级的技能,是否继续?";

    /// <summary>
    /// The limit of 3 skills appears only as literal text.
    /// </summary>
    public static readonly string GUILD_SKILL_MSG3 = "同时只能装备3个不同类型的技能,请先卸下没必要的技能.";

    public static readonly string SYSTEM_INIT = "资源初始化中";
    public static readonly string UI_RES_INIT = "界面资源准备中";
    public static readonly string DEFAULT_LOAD = "中途退出战斗只能获得战斗中的战利品，无法获得结算奖励";

    public static readonly string LEVEL_UP = "等级 {0}";

    public static readonly string SHOP_MONTH = "{0}钻石月卡";

    public static readonly string SYST_DOING = "处理中..";

    public const string NO_FUNCTION_TIP = "功能暂未开放,敬请期待!";

    public const string MATCH = "开始匹配";

    public const string UNMATCH = "取消匹配";

    public const string MATCHING = "匹配中";

    public const string MATCHED = "等待进入战场";

    /// <summary>
    /// Two arguments, one for each time mentioned.
    /// </summary>
    public const string ACTIVITY_NOT_TIME = "当前不在活动匹配时间内,活动时间为{0}和{1},请按时参加!";

    public const string ACTIVITY_NOT_TANK = "你当前出战的坦克不再匹配要求中!";

    /// <summary>
    /// Two arguments; {1} follows a literal minus sign inside an orange span, so passing 10 shows
    /// -10 and passing a negative value shows two minus signs.
    /// </summary>
    public const string ACTIVITY1_ENTER_TIP = "活动[FFFF00]{0}[-]匹配成功,确认是否进入战场?([00DDDD]成功匹配进入战场将扣除燃油[-][FF5500]-{1}[-])";

    public const string MATCH_CANCEL = "活动[FFFF00]{0}[-]匹配中,确认是否取消匹配?";

    public static readonly string REFRESH = "重新登录";

    public static readonly string ACTIVITY_END = "活动已结束,请明天继续";

    public static readonly string MONEY_WAN = "万";

    public static readonly string ENTER_RIGHT_NAME = "请输入正确的名字";

    /// <summary>
    /// Four entries, indexes 0 to 3.
    /// </summary>
    public static readonly string[] PLAYER_STATE = { "离线", "在线", "战斗中", "观战中" };

    /// <summary>
    /// Only entry 1 has a placeholder; the other three are used as they are.
    /// </summary>
    public static readonly string[] SOCIAL_TITLE = { "与好友聊天", "与{0}的聊天", "添加好友", "推荐的好友" };

    /// <summary>
    /// Four entries, indexes 0 to 3.
    /// </summary>
    public static readonly string[] MATCH_STATE = { "检查零件", "安装履带", "装填子弹", "前往战场" };

    public static readonly string MATCH_ERROR = "战场匹配中无法进入其他队伍,请先取消匹配再操作!";

    public static readonly string MATCH_FAILED = "战场匹配失败,可能不在匹配时间,请确认后再操作";

    public static readonly string CAN_NOT_BATTLE_TEAM = "当前状态下不能进入组队界面";

    /// <summary>
    /// Two entries, indexes 0 and 1.
    /// </summary>
    public static readonly string[] LEGION_WAR_STAGE = { "军团争霸之军团争夺已开始,是否立即前往战场为军团争光?", "军团争霸之城市攻防已开始,是否立即前往城市争夺战?" };

    public const string REPAIR_KIT_NOT_ENOUGH = "修理包数量不足";

    public const string REPAIR_KIT_RESTRICT = "坦克状况良好，不需要修理";

    public static readonly string BUY_UNLOCK_TANK_SUPER = "请先占领城市来解锁坦克";

    public static readonly string TASK_NOT_ACTIVE = "任务已激活,完成任务后可领取奖励.";

    public static readonly string TASK_COMPLETE = "奖励领取成功,请再接再厉完成下一个目标";

    public static readonly string TASK_TARGET = "第{0}天目标";

    public static readonly string BATTLING_TANK_EXPIRED = "当前出战坦克已过期";
    public static readonly string ITEM_IS_EXPIRED = "已过期";
    /// <summary>
    /// One argument followed by a percent sign: 50 gives 50%.
    /// </summary>
    public static readonly string ACCOUT_DOUBLE = "{0}%";
    public static readonly string AVAILABLE_TIME = "可用时间:";

    public const string GOLDAMMO_NOT_ENOUGH = "穿甲弹数量不够，不能使用";

    public static readonly string ENERGY_ENOUGH = "当前燃油剩余{0},请购买更多燃油";

    public static readonly string APPOINT_MSG = "指挥官[FFFF00]{0}[-]成功被任命为副团长!";

    public static readonly string RELEIVED_MSG = "指挥官[FFFF00]{0}[-]的副团长职务已经卸任!";

    public static readonly string SURE_TO_DROP_OUT_OTHER = "确定要把指挥官[ffff00]{0}[-]从军团里请退吗?";

    /// <summary>
    /// Six entries, each with one placeholder inside an orange span; in entry 5 the placeholder is
    /// followed immediately by a literal 1.
    /// </summary>
    public static readonly string[] VIP_SPECIAL_INFO = new string[] { 
        "[A6A7A0]金币收益加成[-][FF8000]{0}%[-]",
        "[A6A7A0]每天可购买燃油次数[-][FF8000]{0}[-][A6A7A0]次[-]",
        "[A6A7A0]每天自由战免费复活次数[-][FF8000]{0}[-][A6A7A0]次[-]",
        "[A6A7A0]每天可注入燃油次数[-][FF8000]{0}[-][A6A7A0]次[-]",
        "[A6A7A0]每天抢红包上限提升至[-][FF8000]{0}[-][A6A7A0]个[-]",
        "[A6A7A0]可购买[-][FF8000]{0}[-][A6A7A0]1个[-]" };

    public static readonly string VIP_SPECIAL_INFO2 = "[A6A7A0]累计充值[-][FFFF00]{0}[-][A6A7A0]元即可享受该级特权[-]";

    public static readonly string VIP_SPECIAL = "[FF8000]精英{0}级[-]特权";
    public static readonly string VIP_GIFT = "精英{0}专属礼包";
    public static readonly string VIP_TITLE = "精英{0}级";

    public static readonly string SYSTEM = "系统";

    /// <summary>
    /// One argument followed by a percent sign.
    /// </summary>
    public static readonly string INJECTION_SUCC = "成功注入燃油, 下一次的战斗将获得+{0}%的收益加成";
    public static readonly string INJECTION_FAIL_1 = "注入燃油失败,当前燃油不足以完成当前的注入量";
    public static readonly string INJECTION_FAIL_2 = "你今日可注入燃油次数已达最大能力范围!";
    public static readonly string INJECTION_FAIL_3 = "不能再次注入燃油,上一次的注入燃油还没消耗！";
    public static readonly string INJECTION_FAIL_4 = "你没注入任何燃油";

    public static readonly string BUY_SUCC = "成功购买[00FF00]{0}[-]";

    /// <summary>
    /// Three purchase states are kept as separate fields, not an array, so they cannot be picked by
    /// index.
    /// </summary>
    public static readonly string BUY_STATE_0 = "未达到";
    public static readonly string BUY_STATE_1 = "购买";
    public static readonly string BUY_STATE_2 = "已购买";

    public static readonly string BUY_REAL_COST = "超值:{0}";

    public static readonly string BUY_VIP_GIFT = "精英等级未达到,不能购买礼包";
    public static readonly string BUYED_VIP_GIFT = "精英礼包,已经购买过,不能重复购买";

    public static readonly string USE_ITEM_TIP = "立即使用/装备{0}";

    public static readonly string RED_BREAD_NO_SEND_RECORD = "还没有发红包的记录哦!";
    public static readonly string RED_BREAD_NO_RECV_RECORD = "还没有抢红包的记录哦!";
    public static readonly string RED_BREAD_NOT_VIP = "只有成为精英才能发放红包哦!";

    /// <summary>
    /// Two arguments each: {0} inside a yellow span and {1} inside an orange span.
    /// </summary>
    public static readonly string RED_BREAD_SEND_RECVED = "[FFFF00]{0}[-]抢到了你的红包，获得[FF8000]{1}[-]钻石";
    public static readonly string RED_BREAD_RECVED = "恭喜你抢到[FFFF00]{0}[-]的红包，获得[FF8000]{1}[-]钻石";

    /// <summary>
    /// Nine entries; any index from 0 to RED_DES_NOTICE.Length - 1, that is 8, is valid.
    /// </summary>
    public static readonly string[] RED_DES_NOTICE = {
           "好东西就是要分享，快来抢我的红包吧！","兄弟们跟着我，有钻石，快来抢我的红包吧","天生我材必有用，千金散尽还复来，快来抢我的红包吧",
          "兄弟们跟着我，钻石多多多，快来抢我的红包吧","红包发送中，手快有手慢无啦！","有钻就是任性，大家快来抢吧",
          "一大波红包来袭…….","奔跑吧，小红包，要抢得抓紧","你抢红包我送祝福，这个红包一天只能抢一次哟~"
         };

    /// <summary>
    /// Five entries, indexes 0 to 4, entry 0 empty.
    /// </summary>
    public static readonly string[] LEGION_ALLY_STATE = { "", "寻找同盟", "无同盟", "已有同盟", "同盟冷却" };

    /// <summary>
    /// Three entries; the explicit new string[] builds the same array an initializer list would.
    /// </summary>
    public static readonly string[] BARRAGE_MSG =  new string[]{"GOGOGO!赶紧抢占据点!","这场战得真激烈！！！yeyeyeye!!!","好犀利！"};	

    public static readonly string ALLY_STATE = "已结盟";
    public static readonly string ALLY_NO_STATE = "不可结盟";

    /// <summary>
    /// Three arguments: {0} at the front, {1} in a yellow span and {2} after it; the \n splits the
    /// question onto a second line.
    /// </summary>
    public static readonly string CREW_INVITE_RECRUIT_CREW_TIPS = "{0}招募将消耗[FFFF00]{1}[-]{2},\n是否继续?";
    public static readonly string CREW_INVITE_GIVEUP_TIPS = "放弃将清除当前的招募乘员数据,\n是否继续?";
    public static readonly string CREW_GIVEUP_INVITE = "放弃后将不能重新征召该乘员,\n是否继续?";
    /// <summary>
    /// Two arguments: {0} in a yellow span and {1} directly after it.
    /// </summary>
    public static readonly string CREW_REFRESH_TRAIN_ATTR = "本次刷新将消耗[FFFF00]{0}[-]{1},是否继续?";    
    public static readonly string CREW_NO_CREW_TYPE = "报告指挥官，我方还没有[FFFF00]{0}[-]，\n是否去招募？";
    public static readonly string CREW_VIP_OPEN = "成为精英才能开启额外的培训项目";

    public static readonly string CREW_INVITE_GIVEUP_RESULT = "放弃乘员折返{0}军费";

    public static readonly string CREW_INVITE_TRAIN_TIPS = "乘员可从培训项目中掌握擅长坦克和获得属性的成长。\n选择合适的一个项目进行培训，成功率越高越容易掌握。\n注：擅长会对该坦克属性提供额外加成。";

    public static readonly string CREW_SHOP_LIMIT = "你今天已经没有次数可以购买[00FF00]{0}[-]";
    public static readonly string CREW_SHOP_LIMIT_MSG = "[剩余：{0}]";

    public static readonly string CREW_SKILL_AWAKE = "觉醒";
    public static readonly string CREW_SKILL_NORMAL = "普通";
    public static readonly string CREW_SKILL_NONE = "无技能";

    /// <summary>
    /// Five entries with one placeholder each; only the last adds a percent sign after its
    /// argument.
    /// </summary>
    public static readonly string[] CREW_PROP_DESC = new string[] { "攻击提升{0}", "装甲提升{0}", "移动速度提升{0}", "装填能力提升{0}", "提高成员被击伤{0}%抗性" };

    /// <summary>
    /// Used alongside CREW_TRAIN_RESULT_COLOR, three slots each: entry 0 adds a plus sign in green,
    /// entry 1 a minus sign in red, and entry 2 adds no sign or colour. Formatting entry 0 with 5
    /// gives [32FF00]+5[-]. The sign is literal, so pass the magnitude; a negative value in entry 1
    /// yields two minus signs.
    /// </summary>
    public static readonly string[] CREW_TRAIN_RESULT = new string[] { "[32FF00]+{0}[-]", "[FF0000]-{0}[-]", "{0}" };

    /// <summary>
    /// Same three slots with colour only and no sign: green, red, then grey for entry 2.
    /// </summary>
    public static readonly string[] CREW_TRAIN_RESULT_COLOR = new string[] { "[32FF00]{0}[-]", "[FF0000]{0}[-]", "[808080]{0}[-]" };

    public static readonly string CREW_TRAIN_TIME = "训练{0}次";

    public static readonly string CREW_TRAIN_CARD_LIMIT = "当前操作所需的[00FF00]乘员训练卡[-]材料不足,是否前往获取?";

    public static readonly string CREW_ACOUNT_EXP = "上阵乘员经验+[00FF00]{0}[-]";

    /// <summary>
    /// Two arguments; the three leading spaces are part of the text.
    /// </summary>
    public static readonly string CREW_ACOUNT_CARD = "   乘员训练卡x{0} （剩余{1}次）";

    /// <summary>
    /// The required level of 10 appears only as literal text.
    /// </summary>
    public static readonly string CREW_LEVEL_LIMIT = "乘员需要足够的实力,请先升级到10级（初阶军士长一级）再来吧！"; 

    public static readonly string[] TUTORIAL_SPEECH = new[]
    {
        /*0*/"欢迎来到前线战场，点击屏幕任意位置继续！", 
        /*1*/"目标完成",
    };
}
