/*
 * Builds a fixed set of rank rows once, then fills them with every dungeon player and shows the
 * viewer count. Players are sorted by total damage, then by destroyed count, then by fewest
 * deaths. A player-change event only sets a flag and resets a timer, and Update refills the rows
 * once that timer reaches two seconds. The handler is added in Start and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using OzClient.Graphics.Renderer;

// 排行榜控制
public class BattleRankDialogController : MonoBehaviour 
{
	public GameObject itemPfb;
	public GameObject itemContainer;
	public float numOfItem;

	[SerializeField]
	private UILabel			mViewerText;

	private List<RankItem> 	itemsList;

	private float			mUpdateTimer;
	private bool			mIsUpdatePlayerInfo;

	// Use this for initialization
	void Start () 
	{
		itemsList = new List<RankItem>();

		float x = 0f;
		float y = -20f;
		// numOfItem is a float, so a fractional value such as 3.5 makes four rows (i = 0 to 3).
		for (int i = 0; i < numOfItem; i++) 
		{
			GameObject itemObj = NGUITools.AddChild(itemContainer, itemPfb);
			itemObj.transform.localPosition = new Vector3(x,y,0f);
			// Rows start at y = -20 and step down 40 units each.
			y -= 40f;

			RankItem item = itemObj.GetComponent<RankItem>();
			item.index = i+1;
			itemsList.Add(item);
		}

        DungeonManager.OnPlayerChange += UpdatePlayerInfo;

		mUpdateTimer = 0f;
		mIsUpdatePlayerInfo = false;

		SetPlayerInfo();
	}

	void OnDestroy()
	{
        DungeonManager.OnPlayerChange -= UpdatePlayerInfo;
	}

	void UpdatePlayerInfo()
	{
		// Each new event restarts the two-second wait, so steady changes keep postponing the
		// refresh.
		mUpdateTimer = 0f;
		mIsUpdatePlayerInfo = true;
	}

	void SetPlayerInfo()
	{
        List<DungeonPlayerData> players = new List<DungeonPlayerData>();

        foreach (DungeonPlayerData p in DungeonManager.instance.GetAllPlayer.Values)
        {
            players.Add(p);
        }

        players.Sort(delegate(DungeonPlayerData p1, DungeonPlayerData p2) {
            // 伤害总量更多者靠前
            if (p1.damagesum.CompareTo(p2.damagesum) != 0) 
            {
                return p2.damagesum.CompareTo(p1.damagesum);
            }
            // 若伤害总量相等，毁墙数更多者靠前
            else if (p1.destroy_count.CompareTo(p2.destroy_count) != 0)
            {
                return p2.destroy_count.CompareTo(p1.destroy_count);
            }
            // 若毁墙数相等，死亡数更少者靠前
            else 
            {
                return p1.dead_count.CompareTo(p2.dead_count);
            }
        }
        );

        int totalItemNum	= itemsList.Count;
        int validNum		= players.Count;
        // Rows beyond the player count get null so earlier entries are cleared; players beyond the
        // row count are not shown.
        for (int i = 0; i < totalItemNum; i++)
        {
            if (i < validNum)
            {
                itemsList[i].SetPlayerInfo(players[i], false);
            }
            else
            {
                itemsList[i].SetPlayerInfo(null, false);
            }
        }

		// 观战人数
		if (mViewerText != null)
		{
			mViewerText.text = string.Format("观战人数:{0}", 
				DungeonManager.instance.GetViewerCount());
		}
	}

	void Update () 
	{
		if (mIsUpdatePlayerInfo)
		{
			// 两秒内聚合数据刷新
			mUpdateTimer += Time.deltaTime;
			if (mUpdateTimer >= 2f)
			{
				SetPlayerInfo();

				mUpdateTimer = 0f;
				mIsUpdatePlayerInfo = false;
			}
		}
	}
}
