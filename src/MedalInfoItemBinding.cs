using UnityEngine;

/// <summary>
/// 奖章信息滚动项
/// </summary>
public class MedalInfoItemBinding : BindingParams
{
    /// <summary>
    /// 奖章信息滚动项
    /// </summary>
    [SerializeField]
    private GameObject[] InfoItems;
    [SerializeField]
    private UICenterOnClick Center;



}
