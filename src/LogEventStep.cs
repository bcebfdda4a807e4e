using ProtoBuf;

/// <summary>
/// Numbering continues from 1, so LoginSucc is 4 and RewardFirstTank is 17.
/// </summary>
public enum LogEventStep : uint
{
    GameStart = 1,    // 1游戏启动点击
    SelectServer,     // 服务器选择
    EnterGame,      // 进入游戏
    LoginSucc,     // 4登陆成功
    LoadMainPre,  // 准备加载主场景
    LoadMainEnd,  // 场景加载完成
    JumpTutorial, // 跳过新手教程
    TutorialStep1,//新手教程安装引导
    TutorialStep2,//新手教程选取转向
    TutorialStep3,//新手教程第一次战斗
    TutorialStep4,//首次购买战车
    TutorialStep5,//初始换弹过程
    TutorialEnd, //结束新手教程
    LoadBattlePre,// 加载战斗预备
    LoadBattleEnd,// 加载战斗结束
	NameChangeBefore,	//关卡完成后，改昵称前
	RewardFirstTank	//获得第一辆坦克
}
