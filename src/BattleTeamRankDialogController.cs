/*
 * Shows a two-camp scoreboard. Each player goes to camp 1 or camp 2, and each camp's score is the
 * sum of its players' add_score. The camp of the watched player decides which score is shown as
 * ours and which title is shown: leading, trailing, victory, defeat or tie. Rows in two containers
 * are sorted by score, then destroyed count, then fewest deaths, and the row arrays grow only when
 * a side has more players than rows. Player-change events set a flag, and Update refreshes two
 * seconds after the latest one.
 */
using UnityEngine;
using System.Collections.Generic;
using OzClient.Graphics.Renderer;

// 军团排行榜
public class BattleTeamRankDialogController : MonoBehaviour 
{
	[SerializeField]
	private GameObject 	RankItemPfb;

	[SerializeField]
	private GameObject	team1Container;

	[SerializeField]
	private GameObject	team2Container;

	[SerializeField]
	private UILabel		titleLabel;

	[SerializeField]
	private UILabel		myTeamScore;

	[SerializeField]
	private UILabel		enemyTeamScore;

	[SerializeField]
	private UILabel		mViewerText;

	private RankItem[]	team1List;

	private RankItem[]	team2List;

	private float		mUpdateTimer;
	private bool		mIsUpdatePlayerInfo;

	/// <summary>
	/// Set once the final result title is written; after that the title is never changed, even if
	/// scores update later.
	/// </summary>
	private bool		mIsGameOver = false;

	// Use this for initialization
	void Start () 
	{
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
		mUpdateTimer = 0f;
		mIsUpdatePlayerInfo = true;
	}

	void SetPlayerInfo()
	{
		List<DungeonPlayerData>		camp1Players = new List<DungeonPlayerData>();
		List<DungeonPlayerData>		camp2Players = new List<DungeonPlayerData>();

		// 两军团的总分数
		uint						camp1Score = 0;
		uint						camp2Score = 0;

		List<DungeonPlayerData>		myTeamList = null;		// 玩家所在军的列表
		List<DungeonPlayerData>		enemyTeamList = null;	// 敌军军列表

		foreach (DungeonPlayerData p in DungeonManager.instance.GetAllPlayer.Values)
		{
			// Any camp value other than 1 is counted as camp 2.
			if (p.camp == 1u)
			{
				camp1Players.Add(p);
				camp1Score += p.add_score;

				// 若玩家所在的军，则记下列表引用
				if (p.player_id == PlayerData.instance.watchPlayerID)
				{
					// 记下玩家所在的军的列表
					myTeamList 		= camp1Players;
					enemyTeamList	= camp2Players;
				}
			}
			// camp2
			else 
			{
				camp2Players.Add(p);
				camp2Score += p.add_score;

				// 若玩家所在的军，则记下列表引用
				if (p.player_id == PlayerData.instance.watchPlayerID)
				{
					// 记下玩家所在的军的列表
					myTeamList 		= camp2Players;
					enemyTeamList	= camp1Players;
				}
			}
		}

		// My camp = camp 1
		if (myTeamList == camp1Players)
		{
			// If the watched player is in neither camp, myTeamList stays null and fails this test,
			// so camp 2's score is shown as ours.
			myTeamScore.text 	= camp1Score.ToString();
			enemyTeamScore.text	= camp2Score.ToString();
			if (titleLabel != null && !mIsGameOver)
			{
				// Game over
				if (GameSceneManager.instance.SceneState == GameSceneManager.GameState.GAME_OVER)
				{
					mIsGameOver = true;
					// Ties are caught first, so the >= acts as >; for example, 5 to 3 gives
					// victory and 3 to 5 gives defeat.
					titleLabel.text = (camp1Score == camp2Score) ? 
						"平局" : ( (camp1Score >= camp2Score) ? "战斗胜利" : "战斗失败");
				}
				// during battle 
				else
				{
					titleLabel.text = (camp1Score == camp2Score) ? 
						"平局" : ( (camp1Score >= camp2Score) ? "我方领先" : "敌方领先");
				}
			}
		}
		// My camp = camp 2
		else 
		{
			myTeamScore.text 	= camp2Score.ToString();
			enemyTeamScore.text	= camp1Score.ToString();
			if (titleLabel != null && !mIsGameOver)
			{
				// Game over
				if (GameSceneManager.instance.SceneState == GameSceneManager.GameState.GAME_OVER)
				{
					mIsGameOver = true;
					titleLabel.text = (camp1Score == camp2Score) ? 
						"平局" : ( (camp2Score >= camp1Score) ? "战斗胜利" : "战斗失败");
				}
				// during battle 
				else
				{
					titleLabel.text = (camp1Score == camp2Score) ? 
						"平局" : ( (camp2Score >= camp1Score) ? "我方领先" : "敌方领先");
				}
			}
		}

		// The lists are reassigned by score, so the first container shows the leading camp rather
		// than the watched player's camp; on a tie the assignment by the watched player's camp
		// stands.
		if (camp1Score > camp2Score)
		{
			myTeamList		= camp1Players;
			enemyTeamList	= camp2Players;
		}
		else if (camp1Score < camp2Score)
		{
			myTeamList		= camp2Players;
			enemyTeamList	= camp1Players;
		}

		// Nulls remain only on a tie where the watched player was not found, including when there
		// are no players; empty lists let the sort and fill steps still run.
		if (myTeamList == null)
		{
			myTeamList = new List<DungeonPlayerData>();
		}
		if (enemyTeamList == null)
		{
			enemyTeamList = new List<DungeonPlayerData>();
		}

		myTeamList.Sort(SortPlayerFunc);
		enemyTeamList.Sort(SortPlayerFunc);

		RankItem 	item;

		int			n		= myTeamList.Count;

		// Rows are rebuilt only when a side has more players than rows; when a side shrinks, its
		// extra rows are kept and blanked below.
		if (team1List == null || team1List.Length < n)
		{
			// 先销毁原来的子物体
			if (team1List != null)
			{
				// Replacing the container removes all old rows at once, and the new one gets a
				// one-column downward UITable so the rows stack.
				Transform parent = team1Container.transform.parent;
				Destroy(team1Container);
				team1Container = new GameObject("team1List");
				NGUITools.AddChild(parent.gameObject, team1Container.transform);
                UITable table = team1Container.AddComponent<UITable>();
                table.columns = 1;
                table.direction = UITable.Direction.Down;
			}
			// 重建
			team1List = new RankItem[n];
			for (int i = 0; i < n; i++)
			{
				GameObject itemObj = NGUITools.AddChild(team1Container, RankItemPfb);

				item = itemObj.GetComponent<RankItem>() as RankItem;
				item.index = i+1;
				team1List[i] = item;
			}
		}
		
		int totalItemNum	= team1List.Length;
		for (int i = 0; i < totalItemNum; i++)
		{
			item = team1List[i];
			
			item.index = i+1;
			
			// Rows past the player count get null to blank them.
			if (i < n)
			{
				item.SetPlayerInfo(myTeamList[i], true);
			}
			else
			{
				item.SetPlayerInfo(null, false);
			}
		}
		
		// n is reused for the second list, which goes through the same grow-or-reuse steps.
		n = enemyTeamList.Count;
		
		if (team2List == null || team2List.Length < n)
		{
			// 先销毁原来的子物体
			if (team2List != null)
			{
				Transform parent = team2Container.transform.parent;
				Destroy(team2Container);
				team2Container = new GameObject("team2List");
				NGUITools.AddChild(parent.gameObject, team2Container.transform);
                UITable table = team2Container.AddComponent<UITable>();
                table.columns = 1;
                table.direction = UITable.Direction.Down;
			}
			// 重建
			team2List = new RankItem[n];
			for (int i = 0; i < n; i++)
			{
				GameObject itemObj = NGUITools.AddChild(team2Container, RankItemPfb);

				item = itemObj.GetComponent<RankItem>() as RankItem;
				item.index = i+1;
				team2List[i] = item;
			}
		}
		
		totalItemNum = team2List.Length;
		for (int i = 0; i < totalItemNum; i++)
		{
			item = team2List[i];
			
			item.index = i+1;
			
			if (i < n)
			{
				item.SetPlayerInfo(enemyTeamList[i], true);
			}
			else
			{
				item.SetPlayerInfo(null, false);
			}
		}

		// 观战人数
		if (mViewerText != null)
		{
			mViewerText.text = string.Format("观战人数:{0}", 
				DungeonManager.instance.GetViewerCount());
		}
	}


	/// <summary>
	/// Comparer for List.Sort that puts higher add_score first, then higher destroy_count, then
	/// lower dead_count; with equal scores, destroy counts of 2 and 1 put the first player ahead.
	/// </summary>
	int	SortPlayerFunc(DungeonPlayerData p1, DungeonPlayerData p2)
	{
		// 得分更多者靠前
		if (p1.add_score.CompareTo(p2.add_score) != 0) 
		{
			return p2.add_score.CompareTo(p1.add_score);
		}
		// 若得分相等，毁墙数更多者靠前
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

	void Update () 
	{
		if (mIsUpdatePlayerInfo)
		{
			// 两秒内聚合数据刷新
			mUpdateTimer += Time.deltaTime;
			// A new event resets the timer, so the refresh waits until two seconds pass with no
			// changes.
			if (mUpdateTimer >= 2f)
			{
				SetPlayerInfo();

				mUpdateTimer = 0f;
				mIsUpdatePlayerInfo = false;
			}
		}
	}
}
