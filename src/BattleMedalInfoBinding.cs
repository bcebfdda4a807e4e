using UnityEngine;

/// <summary>
/// 战场勋章界面 本界面是滚动内容
/// </summary>
public class BattleMedalInfoBinding : BindingParams
{
    /// <summary>
    /// MedalInfoItemBinding prefab 的父节点
    /// </summary>
    [SerializeField]
    private Transform Parent;
    /// <summary>
    /// MedalInfoItemBinding Table
    /// </summary>
    [SerializeField]
    private UITable ScrollTable;
    /// <summary>
    /// 动画面板淡入淡出控制
    /// </summary>
    [SerializeField]
    private OffsetFadeWindow Window;
    /// <summary>
    /// 界面统一控制器
    /// </summary>
    [SerializeField]
    private BaseUIControl BaseUI;
}
