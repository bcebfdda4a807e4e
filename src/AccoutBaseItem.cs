/*
 * Shows one reward amount with its icon, filled from either a dungeon result or a bag item. The
 * dungeon overload reads a numeric DungeonPlayerInfo field by reflection, chosen by index, and may
 * attach a double-reward badge from a prefab. The bag overload takes the icon and quality color
 * from config tables. Both need Awake to have found a child label and sprite, and both hide the
 * object for non-positive amounts when showZero is false.
 */
using System;
using UnityEngine;
using System.Reflection;
using game_common.net_msg;

public class AccoutBaseItem : MonoBehaviour
{
    /// <summary>
    /// Indexed in parallel with ProperName: one index picks both the icon and the field that Set
    /// reads, so the two arrays must keep the same order.
    /// </summary>
    private string[] spriteName = {
                                      "Icon/CoinIcon",
                                      "Icon/GoldIcon",
                                      "Icon/EnergyIcon",
                                      "Icon/ScoreIcon"
                                  };
    private string[] ProperName = {
                                     "add_gold",
                                     "add_coin",
                                     "add_energy",
                                     "add_score"
                                 };
    private UILabel mInfoValue;
    private UISprite mInfoSprite;
    private GameObject mDoubleSprite;

    private void Awake()
    {
        // If either lookup finds nothing, both Set overloads return without changing anything.
        mInfoValue = this.GetComponentInChildren<UILabel>();
        mInfoSprite = this.GetComponentInChildren<UISprite>();
    }
    public void Set(int index, DungeonPlayerInfo dungeonPlayerInfo,bool showZero = true,GameObject obj = null)
    {
        if (mInfoValue == null || mInfoSprite == null || dungeonPlayerInfo == null)
        {
            return;
        }
        mInfoSprite.spriteName = spriteName[index];
        if (obj != null)
        {
            // Each call with a non-null obj adds another child; mDoubleSprite keeps only the
            // newest, which stays hidden until the coin check below.
            mDoubleSprite = NGUITools.AddChild(this.gameObject,obj);
            if (mDoubleSprite != null)
            {
                mDoubleSprite.transform.localPosition = new Vector3(25,15);
                NGUITools.SetActive(mDoubleSprite,false);
            }
        }


        FieldInfo info = typeof(DungeonPlayerInfo).GetField(ProperName[index]);
        if (info == null)
            return;
        var value = info.GetValue(dungeonPlayerInfo);

        // The boxed value is converted through its text, so it must print as a whole number within
        // int range or Parse throws.
        int iValue = int.Parse("" + value);

        bool isDoubleCoin = false;
        if (dungeonPlayerInfo.rewardtype.Count > 0)
        {
            // Only the first reward type counts; a value of 1 marks double coin.
            isDoubleCoin = dungeonPlayerInfo.rewardtype[0] == 1u;
        }

        if (index == 1)
        {
            // Entry 1 always displays zero, whatever its field holds.
            iValue = 0;
        }
        if (!showZero)
        {
            // Zero or negative amounts hide the whole row; the label is still written and the
            // badge is left as it was.
            if (iValue > 0)
            {
                NGUITools.SetActive(this.gameObject,true);
                mInfoValue.textValue = iValue;
            }
            else
            {
                NGUITools.SetActive(this.gameObject,false);
                mInfoValue.textValue = iValue;
            }
        }
        else
        {
            NGUITools.SetActive(this.gameObject,true);
            mInfoValue.textValue = iValue;

            if (isDoubleCoin && mDoubleSprite != null && ProperName[index].Equals("add_coin"))
            {
                NGUITools.SetActive(mDoubleSprite,true);
            }
            else if (mDoubleSprite != null)
            {
                NGUITools.SetActive(mDoubleSprite,false);
            }
        }



    }
    public void Set(int index, BagData item,bool showZero = true)
    {
        if (mInfoSprite == null || mInfoValue == null)
        {
            return;
        }

        mInfoSprite.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
        var instance = DataConfigProxy.instance.GetInstance("ConsumeItemConfig",item.itemid);
        if (instance != null)
        {
            mInfoSprite.spriteName = string.Format("Icon/{0}",DataConfigProxy.instance.Get<string>("ItemIcon",instance));
        }


        if (instance != null)
        {
            string icon = DataConfigProxy.instance.Get<string>("ItemIcon", instance);
            // Coat icons take their number from after "Coat_": "Coat_30" gives 30 and selects
            // CoatAtlas2, while "Coat_12" selects CoatAtlas. A failed parse leaves 0, which also
            // selects CoatAtlas.
            if (icon.IndexOf("Coat") != -1)
            {
                //赋值部件的
                int index1 = 1;
                int.TryParse(icon.Replace("Coat_", string.Empty), out index1);
                var iicon = DataConfigProxy.instance.GetInstance("Coats",
                    index1);

                if (index1 <= 28)
                {
                    mInfoSprite.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.CoatAtlas);
                }
                else
                {
                    mInfoSprite.atlas =
                        ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.CoatAtlas2);
                }


                mInfoSprite.color = GameUtil.TANK_LEVEL[0];

                mInfoSprite.spriteName = string.Format("Icon/Coat_{0}",
                        index1);
                // MakePixelPerfect resets the sprite to native size first, so the scale that
                // follows leaves coats at 0.2 and other items at 0.4 of native size.
                mInfoSprite.MakePixelPerfect();
                mInfoSprite.transform.localScale = 0.2f*Vector3.one;
            }
            else
            {
                mInfoSprite.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);

                 mInfoSprite.spriteName = string.Format("Icon/{0}",
                     icon);

                mInfoSprite.MakePixelPerfect();
                int priorId = DataConfigProxy.instance.Get<int>("ItemPriority", instance);
                // ItemPriority indexes TANK_LEVEL directly, so it must lie within that array.
                mInfoSprite.color = GameUtil.TANK_LEVEL[priorId];
                mInfoSprite.transform.localScale = 0.4f*Vector3.one;
            }               
        }


        int iValue = item.num;
        if (!showZero)
        {
            if (iValue > 0)
            {
                NGUITools.SetActive(this.gameObject,true);

                mInfoValue.text = NumValueToDisplayValue(iValue);
            }
            else
            {
                NGUITools.SetActive(this.gameObject,false);
                mInfoValue.text = NumValueToDisplayValue(iValue);
            }
        }
        else
        {
            NGUITools.SetActive(this.gameObject,true);
            mInfoValue.text = NumValueToDisplayValue(iValue);
        }

    }

    public static string NumValueToDisplayValue(int val)
    {
        return val.ToString();
    }
}
