/*
 * Holds session-wide player state through the lazily cached instance: account and server identity,
 * server addresses, player info, bag contents, camp and dungeon or spectator details. Network
 * handlers refresh currencies through UpdateData, which fires the player-info notice. The IsEnough
 * methods check balances and, on a shortage, open a notice window or, for energy, send a buy
 * request; most of them read playerInfo and throw if it is null. Pay forwards a purchase to the
 * payment SDK.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Config;
using OzNet.Client;
using game_common.net_msg;


public class PlayerData
{
    /// <summary>
    /// A struct held in a field, so calling Reset on it changes the stored value; a copy taken into
    /// a local variable would leave it untouched.
    /// </summary>
    public DungeonInfo dungeonInfo;

    public byte[] testBytes;

    public struct DungeonInfo
    {
        public uint RejoinDungeonId;
        public uint BattleType;

        public bool IsWatch;
        ///观战玩家ID
        public uint PlayerID;

        public void Reset()
        {
            BattleType = 0;
            RejoinDungeonId = 0;
            IsWatch = false;
            PlayerID = 0;
        }

        /// <summary>
        /// Clears only the spectator part and keeps the dungeon and battle IDs, unlike Reset.
        /// </summary>
        public void ResetWatch()
        {
            IsWatch = false;
            PlayerID = 0;
        }
    }

    public LoginParam loginParam;
    public string accountName;
    public uint playerId;
    public uint serverId;
    public string serverName;
    public uint verifyCode;

    /// <summary>
    /// The ID whose data is shown: the watched player's while spectating, otherwise the local
    /// player's.
    /// </summary>
    public uint watchPlayerID
    {
        get
        {
            if (dungeonInfo.IsWatch)
            {
                return dungeonInfo.PlayerID;
            }
            else
            {
                return playerId;
            }
        }
    }


    public struct IPInfo
    {
        public string IP;
        public int Port;
    }

    private static PlayerData _instance = null;
    public static PlayerData instance
    {
        get
        {
            if (_instance == null)
            {
                // Fetched once and cached; later calls skip the lookup.
                _instance = NSingleton.GetScriptSingleton<PlayerData>(true);
            }
            return _instance;
        }
    }

    public IPInfo loginServerIP;
    public IPInfo gameServerIP;

    public PlayerInfo playerInfo;
    public PlayerSummary playerSummury;
    /// <summary>
    /// 副本玩家信息
    /// </summary>
    public DungeonPlayerInfo dungeonPlayerInfo;
    public List<BagData> playerBagInfo;
    /// <summary>
    /// Backing field for myCamp; the setter logs every assignment.
    /// </summary>
    uint _myCamp = 0;
    public uint myCamp
    {
        get
        {
            return _myCamp;
        }
        set
        {
            _myCamp = value;
            GameUtil.Log("set my camp: " + _myCamp);
        }
    }

    public uint hitManID = 0;
    public bool isLegionWar = false;

    public void ClearData()
    {
        playerInfo = null;
        dungeonPlayerInfo = null;
        // Cleared before the reference is dropped, so any other holder of the same list also sees
        // it empty.
        if (null != playerBagInfo)
        {
            playerBagInfo.Clear();
        }
        playerBagInfo = null;
    }

    /// <summary>
    /// 更新属性（如升级、vip）
    /// </summary>
    /// <param name="responCriticalEle"></param>
    public void UpdateData(MsgResponCriticalEle responCriticalEle)
    {
        // Assumes playerInfo is set; a call before it arrives throws.
        playerInfo.goldnum = responCriticalEle.goldnum;
        playerInfo.coinnum = responCriticalEle.coinnum;
        playerInfo.score = responCriticalEle.score;
        playerInfo.energy = responCriticalEle.energy;
        playerInfo.cal_energy_time = responCriticalEle.cal_energy_time;
        playerInfo.experience = responCriticalEle.experience;
        playerInfo.level = responCriticalEle.level;
        playerInfo.guild_point = responCriticalEle.guild_point;
        playerInfo.viplevel = responCriticalEle.viplevel;
        playerInfo.vipexp = responCriticalEle.vipexp;

        Notice.OnPlayerInfoUpdate.Fire(playerInfo);
    }

    // 暂时只更新了金币和钻石
    public void UpdateData(uint gold = 0, uint coin = 0, int score = 0)
    {
        if (playerInfo != null)
        {
            // Zero means leave unchanged, so none of these can be set to 0 here. The coin argument
            // goes to goldnum and the gold argument to coinnum: UpdateData(0, 500) sets goldnum to
            // 500 and keeps coinnum.
            playerInfo.goldnum = coin != 0 ? coin : playerInfo.goldnum;
            playerInfo.coinnum = gold != 0 ? gold : playerInfo.coinnum;
            playerInfo.score = score != 0 ? score : playerInfo.score;

            Notice.OnPlayerInfoUpdate.Fire(playerInfo);
        }
    }

    public delegate void IOSPayDelegete(int cost);
    public IOSPayDelegete IOSPay;
    public void Pay(int id, int cost)
    {
        string customInfo = instance.playerId.ToString();
        string productname = "钻石";
        string productdesc = "钻石礼包";
        string price = cost.ToString();
        // The amount is ten times the price, matching rmbRate: cost 6 sends amount "60" and
        // callback key "pay6".
        string amount = (cost * 10).ToString();
        int rmbRate = 10;
        string productid = id.ToString();
        string gamecurrencyname = "钻石";
        string serverid = serverId.ToString();
        // playerInfo must be set before paying.
        string rolename = playerInfo.name;
        string roleid = playerId.ToString();
        string rolelevel = playerInfo.level.ToString();
        string callbackurl = String.Format("pay{0}", cost);
        FNSdk.Instance().Pay(customInfo, productname, productdesc, price, amount,
                 rmbRate, productid, gamecurrencyname, serverid,
                 rolename, roleid, rolelevel, callbackurl);
    }

    /// <summary>
    /// 资源是否充足
    /// </summary>
    /// <param name="costtype"></param>
    /// <param name="costnum"></param>
    /// <returns></returns>
    public bool IsEnoughCurrency(int costtype, int costnum)
    {
        // A silent check with no window; an unknown cost type counts as not enough.
        switch (costtype)
        {
            case (int)CostType.Gold:
                // A uint compared with an int promotes both to long, so a negative cost always
                // passes.
                return playerInfo.goldnum >= costnum ? true : false;
            case (int)CostType.Coin:
                return playerInfo.coinnum >= costnum ? true : false;
            case (int)CostType.GuildPoint:
                return playerInfo.guild_point >= costnum ? true : false;
            default:
                return false;
        }

    }

    /// <summary>
    /// 资源是否充足（提示支付界面）
    /// </summary>
    /// <param name="costtype"></param>
    /// <param name="costnum"></param>
    /// <returns></returns>
    public bool IsEnough(int costtype, int costnum)
    {
        // Same routing as IsEnoughCurrency, but each branch opens a purchase notice on a shortage.
        switch (costtype)
        {
            case (int)CostType.Gold:
                return IsEnoughGold(costnum);
            case (int)CostType.Coin:
                return IsEnoughCoin(costnum);
            case (int)CostType.GuildPoint:
                return IsEnoughGuildPoint(costnum);
            default:
                return false;
        }
    }


    public uint GetCurrencyNum(int costtype)
    {
        switch (costtype)
        {
            case (int)CostType.Gold:
                return playerInfo.goldnum;
            case (int)CostType.Coin:
                return playerInfo.coinnum;
            case (int)CostType.GuildPoint:
                return playerInfo.guild_point;
            // Unknown cost types read as 0.
            default:
                return 0;
        }
    }

    /// <summary>
    /// 金币是否足够
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public bool IsEnoughGold(int num)
    {
        //是否有足够的金币
        if (playerInfo != null && playerInfo.goldnum >= num)
        {
            return true;
        }

        // A missing playerInfo also reaches this notice path instead of throwing.
        GameObject go = null;
        GameObject prefab = null;

        // Runs either directly with the returned prefab or later as the pool's callback; the go
        // check keeps a repeated call from opening a second window.
        Action<System.Object> refreshPrefab = (System.Object data) =>
        {
            prefab = data as GameObject;
            if (go == null)
            {
                if (prefab != null)
                {
                    go = GameObject.Instantiate(prefab) as GameObject;
                    GameUtil.RefreshShader(go);
                    UILableSprite costLbl = go.GetComponentInChildren<UILableSprite>();
                    // Shows the required amount, not the shortfall.
                    costLbl.text = num.ToString();
                    if (go != null)
                    {
                        Dialog.ShowWindow(go, true, true, DialogFadeType.FromCenter, (DialogState state) =>
                        {
                            if (state == DialogState.Ok)
                            {
                                AudioManager.instance.Play("Common/Click", false);
                                // OK opens the shop view with argument 2; IsEnoughCoin passes 1.
                                Notice.OnShowShopView.Fire(true, 2);
                            }
                        });
                    }
                }
            }
        };

        prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/ShopCoinNotice", refreshPrefab);
        if (prefab != null)
        {
            refreshPrefab(prefab);
        }
        // Returns false at once; the window may appear later, after the caller has already acted
        // on the result.
        return false;
    }

    /// <summary>
    /// 钻石是否足够
    /// </summary>
    public bool IsEnoughCoin(int num)
    {
        //是否有足够的钻石
        if (playerInfo != null && playerInfo.coinnum >= num)
        {
            return true;
        }

        // Mirrors IsEnoughGold using the coin balance, a different notice prefab and shop argument
        // 1.
        GameObject go = null;
        GameObject prefab = null;

        Action<System.Object> refreshPrefab = (System.Object data) =>
        {
            prefab = data as GameObject;
            if (prefab != null && go == null)
            {
                go = GameObject.Instantiate(prefab) as GameObject;
                GameUtil.RefreshShader(go);
                UILableSprite costLbl = go.GetComponentInChildren<UILableSprite>();
                costLbl.text = num.ToString();

                if (go != null)
                {
                    Dialog.ShowWindow(go, true, true, DialogFadeType.FromCenter, (DialogState state) =>
                    {
                        if (state == DialogState.Ok)
                        {
                            AudioManager.instance.Play("Common/Click", false);
                            Notice.OnShowShopView.Fire(true, 1);
                        }
                    });
                }
            }
        };

        prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/ShopGoldNotice", refreshPrefab);
        if (prefab != null)
        {
            refreshPrefab(prefab);
        }
        return false;
    }

    /// <summary>
    /// 是否有足够的军团贡献
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public bool IsEnoughGuildPoint(int num)
    {
        // Reads through the singleton rather than this object, and playerInfo must be set.
        if (instance.playerInfo.guild_point >= num)
        {
            return true;
        }
        else
        {
            GameObject go = null;
            GameObject prefab = null;

            Action<System.Object> refreshPrefab = (System.Object data) =>
            {
                prefab = data as GameObject;
                if (prefab != null && go == null)
                {
                    go = GameObject.Instantiate(prefab) as GameObject;
                    GameUtil.RefreshShader(go);

                    UILableSprite costLbl = go.GetComponentInChildren<UILableSprite>();
                    costLbl.text = num.ToString();

                    UIToggle toggle = costLbl.GetComponent<UIToggle>();
                    // The toggle is on when the player has no guild, so the notice can show that
                    // state.
                    toggle.value = string.IsNullOrEmpty(instance.playerInfo.guild_name);

                    if (go != null)
                    {
                        Dialog.ShowWindow(go, true, true, DialogFadeType.FromCenter, (DialogState state) =>
                        {
                            if (state == DialogState.Ok)
                            {
                                // With no guild, OK only opens the guild view; with a guild it
                                // also switches to the guild shop subview.
                                if (string.IsNullOrEmpty(instance.playerInfo.guild_name))
                                    Notice.OnSwitchToView.Fire(EviewGameObject.GuildView);
                                else
                                {
                                    Notice.OnSwitchToView.Fire(EviewGameObject.GuildView);
                                    Notice.OnUpdateSubview.Fire(EviewGuildObject.GuildShopView);
                                }
                            }
                        });
                    }
                }
            };

            prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/FortuneNotice", refreshPrefab);
            if (prefab != null)
            {
                refreshPrefab(prefab);
            }
            return false;
        }
    }

    /// <summary>
    /// 体力是否足够
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public bool IsEnoughEnergy(int num)
    {
        if (instance.playerInfo.energy < num)
        {
            // Sends a buy request instead of opening a window; no local balance changes here.
            MsgBuyEnergy msg = new MsgBuyEnergy();
            msg.action = (int)BuyEnergyOperate.Buy;
            OzTcpClient.instance.SendMsg(msg);
            return false;
        }
        return true;
    }

    /// <summary>
    /// 资源是否充足，如材料-熔炼石
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    public bool IsEnoughMaterial(int itemId, int num)
    {
        // A missing item counts as 0, so a num of 0 or less always passes.
        if (num <= HasBagItemNum(itemId))
        {
            return true;
        }
        object obj = DataConfigProxy.instance.GetInstance("ConsumeItemConfig", itemId);

        string label = "材料";
        if (obj != null)
        {
            label = DataConfigProxy.instance.Get<string>("ItemName", obj);
        }
        return false;
    }

    /// <summary>
    /// 背包里面有没有这个物品，有的话返回，没有返回null
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public BagData GetBagItem(int itemId)
    {
        BagData data = null;
        if (null != playerBagInfo)
        {
            BagData temp = null;
            int count = playerBagInfo.Count;
            // Linear scan that returns the first entry with a matching ID; the result is null when
            // the bag is not loaded or the item is absent.
            for (int i = 0; i < count; i++)
            {
                temp = playerBagInfo[i];
                if (temp.itemid == itemId)
                {
                    data = temp;
                    break;
                }
            }
        }
        return data;
    }

    /// <summary>
    /// 背包里道具的数量
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public int HasBagItemNum(int itemId)
    {
        BagData data = GetBagItem(itemId);
        // A missing item gives 0, and the stored count is cast to int.
        return data == null ? 0 : (int)data.num;
    }

}
