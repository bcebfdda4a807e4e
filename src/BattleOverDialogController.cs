/*
 * Counts down ten seconds from Start, showing the whole seconds left on overLabel each frame; when
 * the timer reaches zero it shows 0, stops counting and sends one leave-dungeon request through
 * the TCP client.
 */
using UnityEngine;

public class BattleOverDialogController : MonoBehaviour 
{
    private const float CountdownTime = 10f;

    public UILabel overLabel;

    private bool	mIsCountdown = false;
    private float	mCountdownTimer = CountdownTime;

	// Use this for initialization
	void Start () 
	{
		mCountdownTimer = CountdownTime;

        mIsCountdown = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (mIsCountdown)
        {
            mCountdownTimer -= Time.deltaTime;
            if (mCountdownTimer > 0f)
            {
                // CeilToInt keeps the label at 1 until the timer passes zero; for example, 0.3
                // seconds left shows 1.
                overLabel.text = string.Format("返回军营{0}", Mathf.CeilToInt(mCountdownTimer));
            }
            else 
            {
                overLabel.text = string.Format("返回军营{0}", "0");   
                mIsCountdown = false;

				// 发送消息
				game_common.net_msg.MsgRequestLeaveDungeon msg = new game_common.net_msg.MsgRequestLeaveDungeon();
				OzNet.Client.OzTcpClient.instance.SendMsg(msg);
            }
        }
	}
}
