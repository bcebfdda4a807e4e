/*
 * Shows the local player's own entry on a ranking tab and lets the player claim that tab's rank
 * reward. SetData stores the tab and summary, fills in the labels, and enables the claim button
 * only for a ranked, unclaimed entry. A click sends the reward request and disables the button;
 * ResponseRankReward later shows the award. Tab indexes are 1-based and select the row used in
 * StringUtil.RANK_PERIOD and RANK_AWARD.
 */
using game_common.net_msg;
using ProtoBuf;
using System;
using UnityEngine;

public class PlayerMyRankItem : MonoBehaviour
{
	#region SerializeField
	[SerializeField]
	private UILabel playerName;
	[SerializeField]
	private UISprite playerLevelSprite;
	[SerializeField]
	private UILabel rankLabel;
	[SerializeField]
	private UILabel awardLabel;
	[SerializeField]
	private UILabel periosLabel;
	[SerializeField]
	private UILabel rankLabel2;
	[SerializeField]
	private UILabel getLabel;
	[SerializeField]
	private UIButton ButtonAward;

	[SerializeField]
	private UILabel ScoreLabel;
	#endregion

	#region internal var
	private int mTabIndex = 1;
	private CommonListSummary mSummaryData;
	private GameObject mRuleWindow;
	private static DialogCallbackFun fv;
	#endregion

	#region tools
	private void OnClickButtonAward()
	{
		AudioManager.instance.Play("Common/Click", false);
		// Only str2 "0", the claimable state, sends a request; the button is darkened, unhooked
		// and disabled first so that further clicks cannot send it again.
		if (mSummaryData != null && mSummaryData.str2 == "0")
		{
			NGUITools.ApplySpriteColor(ButtonAward.gameObject, Color.black);
			ButtonAward.onClick.Clear();
			ButtonAward.isEnabled = false;
			string type = ActivityCommon.ActivityName(mTabIndex); ;
			ActivityCommon.MsgRequestRankReward(type);
		}
	}

	public void ResponseRankReward()
	{
		BetterList<object> awardList = new BetterList<object>();
        awardList.Add(1);
		// The amount is recomputed from the int3 rank kept by the last SetData and placed between
		// a leading 1 and a trailing 0 in the list given to the dialog.
		awardList.Add(GetAwardNum(mSummaryData.int3));
		awardList.Add(0);
		Dialog.ShowCommonAward(awardList.ToArray());
	}

	public void SetData(CommonListSummary data, int index)
	{
		mTabIndex = index;
		mSummaryData = data;
		PlayerInfo info = PlayerData.instance.playerInfo;
		if (data != null && info != null)
		{
			// Rank 0 means unranked; the claim state and award come from int3, not from rank.
			rankLabel.text = data.rank == 0? "未上榜" : data.rank.ToString();
			playerName.text = info.name;
			playerLevelSprite.spriteName = string.Format("Level/dj{0:000}", info.level);
			rankLabel2.text = data.int3 == 0 ? "未上榜" : string.Format(StringUtil.RANK_FORMAT, data.int3);
			periosLabel.text = StringUtil.RANK_PERIOD[mTabIndex - 1];
			awardLabel.text = GetAwardNum(data.int3);
			ScoreLabel.text = data.score.ToString();
			if (data.int3 > 0 && data.str2 == "0")
			{
				NGUITools.ApplySpriteColor(ButtonAward.gameObject, Color.white);
				ButtonAward.isEnabled = true;
				EventDelegate.Add(ButtonAward.onClick,OnClickButtonAward);
				awardLabel.color = new Color(253/255f,230/255f,168/255f); ;
				getLabel.color = new Color(250/255f,230/255f,38/255f);
				getLabel.text = "领取";
			}
			else
			{
				NGUITools.ApplySpriteColor(ButtonAward.gameObject, Color.black);
				ButtonAward.onClick.Clear();
				awardLabel.color = new Color(128/255.0f,128/255f,128/255f); ;
				getLabel.color = new Color(128 / 255f, 128 / 255f, 128 / 255f);
				// str2 "1" shows the claimed label; any other value keeps "领取" on a disabled
				// button.
				if (data.str2 == "1")
				{
					getLabel.text = "已领";
				}
				else
				{
					getLabel.text = "领取";
				}
				ButtonAward.isEnabled = false;	
			}
		}
		else
		{
			// Without summary data, every field shows unranked defaults and the button stays
			// disabled; the name and level are filled in only when the player record exists.
			rankLabel.text = "未上榜";
			if (info != null)
			{
				playerName.text = info.name;
				playerLevelSprite.spriteName = string.Format("Level/dj{0:000}", info.level);
			}
			rankLabel2.text = "未上榜";
			periosLabel.text = StringUtil.RANK_PERIOD[mTabIndex - 1];
			awardLabel.text = "0";
			NGUITools.ApplySpriteColor(ButtonAward.gameObject, Color.black);
			ButtonAward.onClick.Clear();
			awardLabel.color = new Color(128 / 255.0f, 128 / 255f, 128 / 255f); ;
			getLabel.color = new Color(128 / 255f, 128 / 255f, 128 / 255f);
			ButtonAward.isEnabled = false;
			getLabel.text = "领取";
			ScoreLabel.text = "0";
		}
	}

	private string GetAwardNum(uint rank)
	{
		// The tiers read row mTabIndex - 1. Ranks 1-3 take columns 0-2 directly. Ranks 4-100 take
		// column 3 times (2100 - rank), e.g. rank 4 gives column 3 × 2096. Ranks 101-2000 take
		// column 4 times (2100 - rank), e.g. rank 2000 gives × 100. Higher ranks take column 5 as
		// a flat amount. Rank 0 gives "0".
		string num = "0";
		if (rank == 0) return num;
		if (rank <= 3)
		{
			num = StringUtil.RANK_AWARD[mTabIndex - 1,rank - 1].ToString();
		}
		else if (rank >= 4 && rank <= 100)
		{
			long n = (((long)StringUtil.RANK_AWARD[mTabIndex - 1,3]) * (2100 - rank));
			num = n.ToString();
		}
		else if (rank >= 101 && rank <= 2000)
		{
			num = (StringUtil.RANK_AWARD[mTabIndex - 1,4] * (2100 - rank)).ToString();
		}
		else
		{
			num = StringUtil.RANK_AWARD[mTabIndex - 1,5].ToString();
		}
		return num;
	}

	public void SetTopListData(TopListData data)
	{
		if (data.playerid == PlayerData.instance.playerId)
		{
		}
	}

	public void OnClickMyRankItem()
	{
		// The rule dialog is destroyed when it closes (autoDestroy), so each open builds it with the
		// current tab.
		if (mRuleWindow == null)
		{
            mRuleWindow = Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/RankAwardDialog", null)) as GameObject;
			GameUtil.RefreshShader(mRuleWindow);
			string name = "RankRuleDynamic";
			object mRankControl = null;
			// The rule logic is a "RankRuleDynamic" component. It is added by the resolved type,
			// else by name, else fetched if already present, and Set is then called on its real
			// type with the current tab.
			Type mTypeLogic = AssemblyManager.Instance.GetClassTypeByName(name);
			if (mTypeLogic != null)
			{
				mRankControl = mRuleWindow.AddComponent(mTypeLogic);
			}
            else
            {
                mTypeLogic = Type.GetType(name);
                mRankControl = mRuleWindow.AddComponent(name);
            }
			if (mRankControl == null) { mRankControl = mRuleWindow.GetComponent(name); }
			mTypeLogic = mRankControl.GetType();
			object[] param = new object[] { mTabIndex };
			ReflectionUtil.InvokeMember(mTypeLogic, "Set", mRankControl, param);
		}
        AudioManager.instance.Play("Common/Click", false);
		// The close callback only plays a click when the dialog returns Ok.
		Dialog.ShowWindow(mRuleWindow, true, true, DialogFadeType.FromCenter, delegate(DialogState state) {
			if (DialogState.Ok == state)
            {
                AudioManager.instance.Play("Common/Click", false);
            }
        }, true, true, null, default(Vector3), false);
	}
	#endregion
}
