/*
 * Shows one mail row and lets the player claim its rewards. Set fills the labels from a MailData,
 * switches between the claimed look (state 0) and the unclaimed look, and rebuilds reward slots by
 * cloning the AwardItem template under TableAward. A coroutine then lays the slots out at end of
 * frame. The Recieve button sends a claim request for the mail last passed to Set. A static map of
 * each mail's last shown state lets a later Set open the award popup when that state changes.
 */
using UnityEngine;
using System.Collections;
using game_common.conditional;
using game_common.net_msg;

public class MailContentItem : MonoBehaviour {
	[SerializeField] UILabel Header;
	[SerializeField] UILabel TextIndex;
	[SerializeField] UILabel TextTime;
	[SerializeField] UILabel Description;
	[SerializeField] UIButton Recieve;
	[SerializeField] GameObject SelectSprite;
	[SerializeField] GameObject MaskSprite;
	[SerializeField] GameObject TweenSprite;
	
	[SerializeField] UITable TableAward;
	[SerializeField] UIScrollView ScrollAward;
	[SerializeField] GameObject AwardItem;
	[SerializeField] GameObject FlagAward;

    UISprite mMailIcon;
		
	/// <summary>
	/// Clones of AwardItem, one per reward of the current mail; they are destroyed and rebuilt on
	/// each Set.
	/// </summary>
	BetterList<AccoutBaseItem> AwardItems;
	
	MailData mMailData;
	
	UIPlayTween mTween;
	
	void Awake()
	{
		// Awake registers the click handler once, so it stays for the row's lifetime.
		Recieve.onClick.Add(new EventDelegate(OnRequestAward));
		mTween = gameObject.GetComponent<UIPlayTween>();

        // The MailIcon child is optional; when it is missing the icon sprite is never changed.
        Transform mailIcon = transform.Find("MailIcon");
        if (mailIcon != null)
        {
            mMailIcon = mailIcon.GetComponent<UISprite>();
        }
	}
	
	void OnRequestAward()
	{
        // Before the first Set there is no mail id, so a click sends nothing.
        if (mMailData != null)
        {
            AudioManager.instance.Play("Common/Click", false);
            OzNet.Client.OzTcpClient tcpCient = OzNet.Client.OzTcpClient.instance;
            MsgGetMailReward reward = new MsgGetMailReward();
            reward.id = mMailData.id;
            tcpCient.SendMsg(reward);
        }
	}

	/// <summary>
	/// Stops a pending Reposition so it cannot touch the layout of a hidden or destroyed row.
	/// </summary>
	void OnDisable()
	{
		StopAllCoroutines();
	}

	void OnDestroy()
	{
		StopAllCoroutines();
	}

	void OnTweenFinished()
	{
		if(mTween != null)
		{
			mTween.enabled = false;
			mTween.onFinished.Clear();
		}
	}
	
	// The state last shown of each mail by id: after the sort a mail may come back on another row.
	static System.Collections.Generic.Dictionary<int, int> sMailStates = new System.Collections.Generic.Dictionary<int, int>();

	public void Set(int index, MailData mailData)
	{
		// A change from the state last shown for this mail means the claim went through, so its
		// rewards are shown in the award popup. A mail shown for the first time never shows it.
		int lastState;
		if(sMailStates.TryGetValue(mailData.id, out lastState) && mailData.state != lastState)
		{
			// Each reward adds three entries in a fixed order: type, count, item id. Two rewards
			// give six entries.
			BetterList<object> objList = new BetterList<object>();
			int length = mailData.itemdata.Count;
			BagData bag = null;

			for(int i = 0; i < length; i++)
			{
				bag = mailData.itemdata[i];

				objList.Add(CommonItemDataType.GOODS);
				objList.Add(bag.num);
				objList.Add(bag.itemid);
			}

			// A mail with no rewards opens no popup even when its state changed.
			if(objList.size > 0)
			{
				Dialog.ShowCommonAward(objList.ToArray());
			}
		}

		Header.text = mailData.label;

		// The time is seconds since 1970-01-01 plus a fixed 8-hour offset, shown as UTC+8 wall-clock
		// time like TimerTicker.Now. For example, 0 seconds shows 1970-01-01 08:00.
		System.DateTime dtStart = new System.DateTime(1970, 1, 1);
		System.DateTime dt = dtStart.AddHours(8);
		dt = dt.AddSeconds(mailData.time);
		TextTime.text = dt.ToString();
		Description.text = mailData.text;
		
		if(AwardItems == null)
		{
			AwardItems = new BetterList<AccoutBaseItem>();
		}
		
		// Destroys the old clones before the state branch below decides whether to build new ones.
		ClearAwardItems();
		
		// The index is zero-padded to two digits: 3 gives MailItem_03 and 12 gives MailItem_12.
		gameObject.name = string.Format("MailItem_{0:00}", index);
		
		//==1:表示未领取
		//==0:表示已经领取
		if(mailData.state == 0)
		{
			// A claimed mail hides the button, shows the mask and flag, and hides the template, so
			// it has no reward slots.
			NGUITools.SetActive(Recieve.gameObject, false);
			NGUITools.SetActive(MaskSprite, true);
			NGUITools.SetActive(FlagAward, true);
			NGUITools.SetActive(AwardItem, false);
			
			ClearAwardItems();
		}
		else
		{
			NGUITools.SetActive(MaskSprite, false);

			int itemCount = mailData.itemdata.Count;

			// FlagAward is shown only when an unclaimed mail carries no rewards.
			if(itemCount > 0)
			{
                NGUITools.SetActive(FlagAward, false);
			}
            else
            {
				NGUITools.SetActive(FlagAward, true);
            }

			InitAwardItems(itemCount);

            if (mMailIcon != null)
            {
                // No rewards selects Mail/Icon1 and one or more selects Mail/Icon2.
                mMailIcon.spriteName = string.Format("Mail/Icon{0}", itemCount <= 0 ? 1 : 2);
            }
			
			AccoutBaseItem baseItem = null;

			// InitAwardItems created exactly itemCount clones, so every index here is in range.
			for(int i = 0; i < itemCount; i++)
			{
				baseItem = AwardItems[i];
				baseItem.Set(i, mailData.itemdata[i], false);
			}

			NGUITools.SetActive(Recieve.gameObject, true);
		}
		
		TextIndex.text = index + string.Empty;
		// The state is stored only after the comparison at the top, so the next Set compares
		// against what this call showed.
		sMailStates[mailData.id] = mailData.state;
		mMailData = mailData;

		// Unity cannot start a coroutine on an inactive object, so the layout pass runs only while
		// the row is active.
		if(NGUITools.GetActive(gameObject))
		{
			StartCoroutine(Reposition());
		}
	}
	
	public bool Selected
	{
		set
		{
			NGUITools.SetActive(SelectSprite, value);
		}
	}
	
	/// <summary>
	/// Hides TweenSprite and rewinds the tween only if the sprite was visible, then destroys the
	/// reward clones.
	/// </summary>
	public void Reset()
	{
		if(NGUITools.GetActive(TweenSprite))
		{
			NGUITools.SetActive(TweenSprite, false);
			mTween.Reset();
		}

		ClearAwardItems();
	}
	
	/// <summary>
	/// The count is read once before the loop because each step removes the head entry and shrinks
	/// the list. The list ends empty.
	/// </summary>
	void ClearAwardItems()
	{
		if(AwardItems != null && AwardItems.size > 0)
		{
			int length = AwardItems.size;
			AccoutBaseItem awardItem = null;
			
			for(int i = 0; i < length; i++)
			{
				awardItem = AwardItems[0];
				AwardItems.RemoveAt(0);
				GameObject.Destroy(awardItem.gameObject);
			}
		}
	}

	/// <summary>
	/// Creates size clones of the template under TableAward. Callers destroy the old clones first
	/// with ClearAwardItems.
	/// </summary>
	void InitAwardItems(int size)
	{
		if(AwardItems == null)
		{
			AwardItems = new BetterList<AccoutBaseItem>();
		}
		
		// This only empties the list and destroys nothing. Set has already destroyed the clones by
		// this point.
		AwardItems.Clear();
		
		// The template is switched on while it is cloned so the clones start active, then switched
		// off again.
		NGUITools.SetActive(AwardItem, true);
		AccoutBaseItem baseItem = null;
		
		Transform toTrans = TableAward.transform;
		
		for(int i = 0; i < size; i++)
		{
			GameObject itemObject = GameObject.Instantiate(AwardItem) as GameObject;
			baseItem = itemObject.GetComponent<AccoutBaseItem>();

			Transform itemTrans = itemObject.transform;
			itemTrans.parent = toTrans;
			itemTrans.localPosition = Vector3.zero;
			itemTrans.localScale = Vector3.one;
			itemTrans.localRotation = Quaternion.identity;

			// Names are one-based: i = 0 gives AccoutBaseItem01.
			itemObject.name = string.Format("AccoutBaseItem{0:00}", i + 1);
			AwardItems.Add(baseItem);
		}
		
		NGUITools.SetActive(AwardItem, false);
	}
	
	/// <summary>
	/// Waits for end of frame so the new clones are in the hierarchy, then resets the scroll view
	/// and asks the table to lay them out.
	/// </summary>
	IEnumerator Reposition() 
	{
		if(NGUITools.GetActive(gameObject))
		{
			yield return new WaitForEndOfFrame();
			
			// The row may have been hidden during the wait; if so the layout is skipped.
			if(NGUITools.GetActive(gameObject) == false)
				yield break;

			ScrollAward.ResetPosition();
			TableAward.repositionNow = true;
		}
	}
}
