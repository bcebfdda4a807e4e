/*
 * Shows a queue of award icons one at a time, each with a count, a sound and an animation. Set
 * parses a JSON award list into mListAward, merging entries with the same type and id, and starts
 * the UpdateAndPlayer coroutine if the object is active. That coroutine waits PALY_TIME, takes the
 * first queued item, draws it through UpdateData and plays the animation. When the animation
 * finishes, OnAnimationFinish starts the next item, or hides the object once the queue is empty.
 * IsShow needs both the isShowed flag and the object's active state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CommonAward : MonoBehaviour
{
    //一个图标播放时间
    private const float PALY_TIME = 0.5f;

    [SerializeField]
    private UISprite ItemIcon;

    [SerializeField]
    private UILabel ItemNum;
    [SerializeField]
    private UIPlayAnimation PlayAnimation;
    [SerializeField]
    private GameObject AnimatorObjec;

    [HideInInspector]
    public GameObject cacheGameObject;

    /// <summary>
    /// Queue of awards still to show; the head is removed when it is drawn, and Set merges new
    /// entries into items still waiting. Stays null until Set receives non-empty data.
    /// </summary>
    private List<AwardItem> mListAward;

    /// <summary>
    /// 声音关键字
    /// </summary>
    string mAudioKey;

    /// <summary>
    /// True from Set until OnAnimationFinish finds nothing left to show; IsShow also needs the
    /// object to be active.
    /// </summary>
    private bool isShowed = false;

    private void Awake()
    {
        // Each finished animation chains to the next queued award, so the queue drains one icon
        // per animation.
        PlayAnimation.onFinished.Add(new EventDelegate(OnAnimationFinish));
        cacheGameObject = gameObject;
    }

    private void OnAnimationFinish()
    {
        // Playback continues only while items remain and the object is active; otherwise the popup
        // hides and stops counting as shown.
        if (mListAward != null && mListAward.Count > 0 && NGUITools.GetActive(cacheGameObject))
        {
            StartCoroutine("UpdateAndPlayer", PALY_TIME);
        }
        else
        {
            NGUITools.SetActive(cacheGameObject, false);
            isShowed = false;
        }
    }

    public bool IsShow
    {
        get
        {
            return isShowed && NGUITools.GetActive(cacheGameObject);
        }
    }

    /// <summary>
    /// Expects a JSON object whose "data" value is a list of objects, each with item, num and id
    /// values; entries missing any of the three keys are skipped. Null or empty data adds nothing
    /// but still restarts playback of whatever is queued.
    /// </summary>
    public void Set(string data)
    {
        // Cancels a pending UpdateAndPlayer wait, so the restart below never leaves two coroutines
        // draining the queue.
        StopAllCoroutines();
        isShowed = true;
        if (!string.IsNullOrEmpty(data))
        {
            if (mListAward == null)
                mListAward = new List<AwardItem>();
            var Obj = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
            List<object> list = null;
            if (Obj != null && Obj.ContainsKey("data"))
            {
                list = Obj["data"] as List<object>;
            }

            // A missing or non-list "data" value returns here, after isShowed has already been
            // set, without starting playback.
            if (list == null)
                return;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i] as Dictionary<string, object>;
                if (item != null && item.ContainsKey("item") && item.ContainsKey("num") && item.ContainsKey("id"))
                {
                    // int.Parse runs on each value's text and throws on anything that is not a
                    // whole number, which aborts the rest of the list.
                    int itemType = int.Parse(item["item"].ToString());
                    int num = int.Parse(item["num"].ToString());
                    int id = int.Parse(item["id"].ToString());
                    AwardItem newItem = null;
                    // Merges with a waiting item of the same type and id: a queued 100 plus a new
                    // 50 becomes one entry of 150. Items already shown are gone from the list and
                    // are never merged into.
                    for (int j = 0; j < mListAward.Count; j++)
                    {
                        if (mListAward[j].Item == itemType && mListAward[j].Id == id)
                        {
                            newItem = mListAward[j];
                            mListAward[j].Num += num;
                            break;
                        }
                    }
                    if (newItem == null)
                    {
                        newItem = new AwardItem { Item = itemType, Num = num, Id = id };
                        mListAward.Add(newItem);
                    }
                }
            }
        }

        // An inactive object only queues; nothing plays until a later Set runs while the object is
        // active.
        if (NGUITools.GetActive(cacheGameObject))
        {
            StartCoroutine("UpdateAndPlayer", PALY_TIME);
        }
    }

    IEnumerator UpdateAndPlayer(float second)
    {
        // AnimatorObjec stays off during the wait and comes back on just before the next icon is
        // drawn.
        NGUITools.SetActive(AnimatorObjec, false);
        yield return new WaitForSeconds(second);
        NGUITools.SetActive(AnimatorObjec, true);
        if (mListAward != null && mListAward.Count > 0)
        {
            var item = mListAward[0];
            mListAward.RemoveAt(0);
            // The popup is activated before drawing. UpdateData must run before the audio call
            // because it picks mAudioKey.
            NGUITools.SetActive(cacheGameObject, true);
            UpdateData(item);
            AudioManager.instance.Play(mAudioKey, false);
            // resetOnPlay makes each icon's animation start from the beginning.
            PlayAnimation.resetOnPlay = true;
            PlayAnimation.Play(true, false);
        }
    }

    /// <summary>
    /// Points ItemIcon at an atlas and a sprite for the award type and writes "+num" into ItemNum.
    /// The sound key defaults to the small reward; only Coin and item id 14 switch it to the great
    /// reward.
    /// </summary>
    private void UpdateData(AwardItem item)
    {
        mAudioKey = "Common/LittleReward";
        // Cleared first, so an unmatched type or a failed config lookup shows no stale icon from
        // the previous award. ItemNum is not cleared for an unmatched type.
        ItemIcon.spriteName = string.Empty;
        switch (item.Item)
        {
            case CommonAwardType.Gold:
                ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                ItemNum.text = "+" + item.Num;
                ItemIcon.spriteName = "BigIcon/GoldIcon";
                ItemIcon.MakePixelPerfect();
                ItemIcon.color = Color.white;
                break;
            case CommonAwardType.Coin:
                ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                ItemNum.text = "+" + item.Num;
                ItemIcon.spriteName = "BigIcon/CoinIcon";
                ItemIcon.MakePixelPerfect();
                ItemIcon.color = Color.white;
                mAudioKey = "Common/GreatReward";
                break;
            case CommonAwardType.Score:
                ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                ItemNum.text = "+" + item.Num;
                ItemIcon.spriteName = "BigIcon/ScoreIcon";
                ItemIcon.MakePixelPerfect();
                ItemIcon.color = Color.white;
                break;
            case CommonAwardType.Coat:
                {
                    var info = DataConfigProxy.instance.GetInstance("Coats", item.Id);
                    // Coat ids up to 28 use CoatAtlas and higher ids use CoatAtlas2: id 12 goes to
                    // CoatAtlas, id 30 to CoatAtlas2.
                    if (item.Id <= 28)
                    {
                        ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.CoatAtlas);
                    }
                    else
                    {
                        ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.CoatAtlas2);
                    }
                    // The sprite name is built from the id, e.g. id 12 gives "Icon/Coat_12".
                    ItemIcon.spriteName = "Icon/Coat_" + item.Id;
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.transform.localScale = 0.6f * Vector3.one;
                    ItemNum.text = "+" + item.Num;
                    ItemIcon.color = Color.white;
                    break;
                }
            case CommonAwardType.Sign:
                {
                    // Signs always use CoatAtlas; id 5 draws "Icon/Sign_5".
                    ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.CoatAtlas);
                    var info = DataConfigProxy.instance.GetInstance("Signs", item.Id);
                    ItemIcon.spriteName = "Icon/Sign_" + item.Id;
                    ItemIcon.transform.localScale = 0.6f * Vector3.one;
                    ItemIcon.MakePixelPerfect();
                    ItemNum.text = "+" + item.Num;
                    ItemIcon.color = Color.white;
                    break;
                }
            case CommonAwardType.Tank:
                ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                // Tank sprites come from the id, e.g. id 3 gives "Icon/Tank_3".
                ItemIcon.spriteName = "Icon/Tank_" + item.Id;
                ItemIcon.MakePixelPerfect();
                ItemNum.text = "+" + item.Num;
                ItemIcon.color = Color.white;
                break;
            case CommonAwardType.Energy:
                ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                ItemNum.text = "+" + item.Num;
                ItemIcon.spriteName = "Icon/EnergyIcon";
                ItemIcon.MakePixelPerfect();
                ItemIcon.color = Color.white;
                break;
            case CommonAwardType.Materials:
                {
                    ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                    ItemNum.text = "+" + item.Num;
                    var info = DataConfigProxy.instance.GetInstance("ConsumeItemConfig", item.Id);
                    // If the id has no ConsumeItemConfig entry, only the atlas and the count are
                    // set, and the icon stays blank.
                    if (info != null)
                    {
                        string icon = DataConfigProxy.instance.Get<string>("ItemIcon", info);
                        // A consumable whose icon name contains "Coat" is redrawn as a coat:
                        // "Coat_12" becomes type CommonAwardType.Coat with id 12. This changes the
                        // queued item itself.
                        if (icon.IndexOf("Coat") != -1)
                        {
                            int coatId = 1;
                            // TryParse overwrites coatId with 0 when the rest of the name is not a
                            // number.
                            int.TryParse(icon.Replace("Coat_", string.Empty), out coatId);

                            item.Item = CommonAwardType.Coat;
                            item.Id = coatId;
                            // The recursive call redraws through the Coat case and resets the
                            // sound key to the small reward.
                            UpdateData(item);
                        }
                        else
                        {
                            ItemIcon.spriteName = string.Format("Icon/{0}", icon);
                            ItemIcon.MakePixelPerfect();
                            // The tint is read from GameUtil.TANK_LEVEL, indexed by the item's
                            // ItemPriority, so that priority must be a valid index into it.
                            ItemIcon.color = GameUtil.TANK_LEVEL[DataConfigProxy.instance.Get<int>("ItemPriority", info)];
                            if (item.Id == 14)
                            {
                                mAudioKey = "Common/GreatReward";
                            }
                        }
                    }
                    break;
                }
            case CommonAwardType.Props:
                {
                    ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                    ItemNum.text = "+" + item.Num;
                    var info = DataConfigProxy.instance.GetInstance("ConsumeItemConfig", item.Id);
                    if (info != null)
                    {
                        // For CommonAwardType.Props the sprite name gets the "Props" prefix in
                        // front of the configured icon.
                        ItemIcon.spriteName = string.Format("Icon/Props{0}", DataConfigProxy.instance.Get<string>("ItemIcon", info));
                        ItemIcon.MakePixelPerfect();
                        ItemIcon.color = GameUtil.TANK_LEVEL[DataConfigProxy.instance.Get<int>("ItemPriority", info)];
                        if (item.Id == 14)
                        {
                            mAudioKey = "Common/GreatReward";
                        }

                    }
                    break;
                }
            case CommonAwardType.GuildPoint:
                {
                    ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                    ItemNum.text = "+" + item.Num;
                    ItemIcon.spriteName = "BigIcon/GuildMoney";
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.color = Color.white;
                    break;
                }

            case CommonAwardType.GuildScore:
                {
                    ItemIcon.atlas = ProtypePool.instance.GetAtlas(ProtypePool.AtlasType.IconAtlas);
                    ItemNum.text = "+" + item.Num;
                    ItemIcon.spriteName = "BigIcon/GuildScore";
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.color = Color.white;
                    break;
                }
        }
    }
}

/// <summary>
/// One queued award: Item holds a CommonAwardType value, Num the amount, and Id the entry within
/// that type. Because it is a class, merging in Set changes the queued object in place.
/// </summary>
class AwardItem
{
    public int Item;
    public int Num;
    public int Id;
}
