/*
 * Inspector-set slots for five UIAtlas assets, named like the ProtypePool.AtlasType values.
 */
using UnityEngine;

public class UIAtlasProtype : MonoBehaviour
{
    [SerializeField]
    public UIAtlas CoatAtlas;  // 特效rgb(白底)
    [SerializeField]
    public UIAtlas IconAtlas;
    [SerializeField]
    public UIAtlas CoatAtlas2;  // 乌漆小人 ABC
    [SerializeField]
    public UIAtlas MedalAtlas;
    [SerializeField]
    public UIAtlas HeadAtlas;
}
