/*
 * Shows the team capture bar from MsgUpdateBaseRangeInfo messages. Progress runs from 0 to 200: 0
 * or less shows the failure text and 200 or more the success text, while anything between shows
 * the bar. Each message also lights one icon per tank for each camp and slides the marker and bar
 * widths with progress.
 */
using UnityEngine;
using OzNet.Client;
using ProtoBuf.Net;
using game_common.net_msg;

public class TeamUIInfoController : MonoBehaviour
{
    [SerializeField]
    private UISprite myProgress;
    [SerializeField]
    private UISprite enmyProgress;
    [SerializeField]
    private Transform mPorgress;

	[SerializeField]
	private GameObject mResultLabel;
    [SerializeField]
    private GameObject uiSprite;

	[SerializeField]
	private GameObject[] myTeamItems;
	[SerializeField]
	private GameObject[] enemyTeamItems;
	

    private float mMin = 18;
    private float mMax = 386;
    private float mProgressPos = 180;
    

	private bool mIsFinished = false;

	void Start ()
    {
		uiSprite.SetActive(false);
		mResultLabel.SetActive(false);
		mIsFinished = false;
        OzTcpClient.instance.AddMessageListener<MsgUpdateBaseRangeInfo>(OnGetBaseRangeInfo);	
       
	    // Team battles start from a synthetic message at the midpoint with no tanks, so the bar is
	    // centred before the server reports.
	    if (DungeonManager.instance.BattleType == BattleType.TEAM)
	    {
		    MsgUpdateBaseRangeInfo msg = new MsgUpdateBaseRangeInfo();
		    msg.progressbar = 100;
		    msg.tanknum.Add(0);
		    msg.tanknum.Add(0);
		    msg.tanknum.Add(0);
		    OnGetBaseRangeInfo(msg,null);
	    }

    }
	
	void OnDestroy()
	{
		if (OzNet.Client.OzTcpClient.instance != null)
		{
			OzNet.Client.OzTcpClient.instance.RemoveMessageListener<MsgUpdateBaseRangeInfo>(OnGetBaseRangeInfo);
		}
	}

    void OnGetBaseRangeInfo(Msg msg, MsgRouter target)
    {
        if (uiSprite.gameObject == null) return;
        MsgUpdateBaseRangeInfo info = msg as MsgUpdateBaseRangeInfo;

		if (info.progressbar <= 0)
		{
			if (!mResultLabel.activeSelf)
				mResultLabel.SetActive(true);

			if (uiSprite.activeSelf)
				uiSprite.SetActive(false);

			mResultLabel.GetComponent<UILabel>().text = "占领失败";
		} 
		else if (info.progressbar >= 200)
		{
			if (!mResultLabel.activeSelf)
				mResultLabel.SetActive(true);
			
			if (uiSprite.activeSelf)
				uiSprite.SetActive(false);

			mIsFinished = true;
			mResultLabel.GetComponent<UILabel>().text = "占领成功";
		}
		else
		{
			if (mResultLabel.activeSelf)
				mResultLabel.SetActive(false);
			
			if (!uiSprite.activeSelf)
				uiSprite.SetActive(true);
		}

        // tanknum is read by camp at indexes 1 and 2, and index 0 is not read; the local camp 1
        // takes index 1, and any other camp takes index 2.
        int myTeamCount = PlayerData.instance.myCamp == 1 ? info.tanknum[1] : info.tanknum[2];
        int enemyTeamCount = PlayerData.instance.myCamp == 1 ? info.tanknum[2] : info.tanknum[1];
		for (int i = 0; i < myTeamItems.Length; i++)
		{
			GameObject go = myTeamItems[i];
			go.SetActive(i < myTeamCount);
		}
		
		for (int i = 0; i < enemyTeamItems.Length; i++)
		{
			GameObject go = enemyTeamItems[i];
			go.SetActive(i < enemyTeamCount);
		}

	    // Lerp clamps, so out-of-range progress pins the bar ends. E.g. progress 50 puts the
	    // marker at -90, with widths 18 + 368 * 0.25 = 110 and 294.
	    float pos = Mathf.Lerp(-mProgressPos, mProgressPos, info.progressbar / 200f);
        mPorgress.localPosition = new Vector3(pos, 2, 0);

        myProgress.width = (int)Mathf.Lerp(mMin, mMax, (info.progressbar / 200f));
        enmyProgress.width = (int)Mathf.Lerp(mMin, mMax, ((200 - info.progressbar) / 200f));
    }


    
}
