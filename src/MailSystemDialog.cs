/*
 * Shows the mail list. Set sorts the mails, grows or shrinks a set of pooled MailContentItem rows
 * under mParent to match the mail count, and fills the rows in order with one-based indexes. The
 * table is then repositioned at end of frame. While the window is inactive Set only stores the
 * data, and OnEnable replays it.
 */
using UnityEngine;
using System.Collections;
using game_common.net_msg;

public class MailSystemDialog : MonoBehaviour {
	[SerializeField] GameObject mParent;

	
	UITable AwardTable;
	
	BetterList<MailContentItem> mMailContents;
	
	[HideInInspector]
	public GameObject cacheGameObject;
	
	bool bIsShowing;
	

	MsgMailInfo mMailInfo;
	
	void Awake()
	{
		Init();
	}
	
	/// <summary>
	/// Guarded by cacheGameObject, so it runs once. Set calls it when data arrives before Awake.
	/// </summary>
	void Init()
	{
		if(cacheGameObject == null)
		{
			cacheGameObject = gameObject;
			mMailContents = new BetterList<MailContentItem>();
			AwardTable = mParent.GetComponent<UITable>();
		}
	}
	
	void OnDestroy()
	{
		StopAllCoroutines();
	}

	void OnEnable()
	{
		if(mMailInfo != null)
		{
			Set(mMailInfo);
		}
	}
	
	public void Set(MsgMailInfo mailInfo)
	{
		if(mMailContents == null)
		{
			Init();
		}
		
		// The latest data is kept for OnEnable to replay; while the window is hidden it is only stored.
		mMailInfo = mailInfo;
		if(!NGUITools.GetActive(cacheGameObject))
		{
			return;
		}
		
		if (mailInfo==null) {	
			return;
		}

		//==排序规则如下   未领取优先排在最上面   时间最新的优先排在已领取下面
		mailInfo.mail.Sort(delegate (MailData data1, MailData data2) {
			
			// State is compared descending, so state 1 sorts before state 0. Within one state,
			// newer times come first. Mails (1, t=50), (1, t=80), (0, t=90) sort as (1,80),
			// (1,50), (0,90).
			return data1.state==data2.state?-data1.time.CompareTo(data2.time):-data1.state.CompareTo(data2.state);
		});
		int maxMailCount = mailInfo.mail.Count;
		int recieveMailCount = mMailContents.size;
		
		// Missing rows are spawned from the pool and surplus rows go back to it. With 5 rows and 3
		// mails, two rows are despawned.
		if(recieveMailCount != maxMailCount)
		{	
			if(recieveMailCount < maxMailCount)
			{
				int increse = maxMailCount - recieveMailCount;
			
				for(int i = 0; i < increse; i++)
				{
                    GameObject mailItem = ProtypePool.instance.SpawnObject(ProtypePool.ProtypeType.MailItem);
					mailItem.transform.parent = mParent.transform;
					mailItem.transform.localScale = Vector3.one;
					mailItem.transform.localPosition = Vector3.zero;
					mailItem.transform.localRotation = Quaternion.identity;
					
					NGUITools.SetActive(mailItem, true);
					mMailContents.Add(mailItem.GetComponent<MailContentItem>());
				}
			}
			else if(recieveMailCount > maxMailCount)
			{
				int decrease = recieveMailCount - maxMailCount;
				
				for(int i = 0; i < decrease; i++)
				{
					// Surplus rows are always taken from the front of the list.
					MailContentItem mailItem = mMailContents[0];
					
					mMailContents.Remove(mailItem);
					ProtypePool.instance.DespawnObject(mailItem.gameObject, ProtypePool.ProtypeType.MailItem);
				}
			}
		}

		// After the resize the row count equals the mail count, so each mail has a row at its own
		// index.
		for(int i = 0; i < maxMailCount; i++)
		{
			MailData muilData = mailInfo.mail[i];
			MailContentItem contentItem = mMailContents[i];
			
			contentItem.Set(i + 1, muilData);
		}

		// Unity cannot start a coroutine on an inactive object, so the reposition runs only while
		// this object is active.
		if(NGUITools.GetActive(gameObject))
		{
			StartCoroutine(StartReposition());
		}
	}
	
	/// <summary>
	/// Waits one frame end so the row changes are in the hierarchy before the table lays them out.
	/// </summary>
	IEnumerator StartReposition()
	{
		yield return new WaitForEndOfFrame();
		
		if(AwardTable != null)
		{
			AwardTable.repositionNow = true;
		}
	}

	public bool IsShow
	{
		get
		{
			return bIsShowing;
		}
		set
		{
			bIsShowing = value;	
		}
	}

	/// <summary>
	/// Resets each row and clears its reward clones. The rows stay in the list and in the scene.
	/// </summary>
	public void Dispose()
	{
		if(mMailContents == null)
			return;

		for(int i = 0; i < mMailContents.size; i++)
		{
			MailContentItem mail = mMailContents[i];
			mail.Reset();
		}
	}
}
