/*
 * Drives the reborn panel: a countdown label, a looping shader effect and the choice between paid
 * and free revival. Start builds the effect mesh, registers a listener and asks the server for the
 * remaining free reborn count. The reply decides which cost panel shows and sets iFreeTime, which
 * RebornByDiamond then reads.
 */
using System;
using ProtoBuf.Net;
using game_common.net_msg;
using OzNet.Client;
using UnityEngine;

public class RebornController : MonoBehaviour {
    public const float HideTime = 2f;
    private const float RebornTime = 15f;
    public UILabel mRebornTimerText;
    [SerializeField] private Material mMaterial;
    [SerializeField] private GameObject mEffectObj;
    [SerializeField] private GameObject mRebornCost;
    [SerializeField] private GameObject mRebornFree;
    private float mEffectTimer;
    private Material mEffectMaterial;
    private float mRebornTimer = RebornTime;
    private readonly float mEffectTime = 1.0f;
    private uint iFreeTime = 0;

    void Start() {
        // The countdown starts at 13 seconds here, overriding the field's initial RebornTime.
        mRebornTimer = 13.0f;
        mEffectTimer = mEffectTime;
        CreateEffect();
        OzTcpClient.instance.AddMessageListener<MsgGetVipDayLeftTimes>(OnResponseVipDayLeftTimes);
        MsgGetVipDayLeftTimes tmpMsg = new MsgGetVipDayLeftTimes();
        tmpMsg.name.Add("FreeRebornTimes");
        OzTcpClient.instance.SendMsg(tmpMsg);
    }
    
    void OnDestroy() {
        OzTcpClient.instance.RemoveMessageListener<MsgGetVipDayLeftTimes>(OnResponseVipDayLeftTimes);
    }
    
    /// <summary>
    /// The reply counts only if the first name matches, this object is active and at least one
    /// count came back. Any other reply shows the paid panel and zeroes iFreeTime.
    /// </summary>
    void OnResponseVipDayLeftTimes(ProtoBuf.Net.Msg msg, MsgRouter target) {
        Dialog.CloseWaiting();
        var tmpMsg = msg as MsgGetVipDayLeftTimes;
        if (string.Equals(tmpMsg.name[0], "FreeRebornTimes") && NGUITools.GetActive(gameObject) && tmpMsg.times.Count>0) {
            iFreeTime = tmpMsg.times[0];
            NGUITools.SetActive(mRebornCost, iFreeTime == 0);
            NGUITools.SetActive(mRebornFree, iFreeTime != 0);
        }else { 
            NGUITools.SetActive(mRebornCost, true);
            NGUITools.SetActive(mRebornFree, false);
            iFreeTime = 0;
        }
    }

    private void CreateEffect() {
        MeshFilter filter = mEffectObj.AddComponent<MeshFilter>();
        filter.mesh = GameUtil.CreateMesh(40.0f, 230.0f);
        MeshRenderer render = mEffectObj.AddComponent<MeshRenderer>();
        render.material = mMaterial;
        // Reading render.material gives this renderer its own material instance, so the _Progress
        // changes in Update affect only this effect.
        mEffectMaterial = render.material;
        mEffectObj.transform.eulerAngles = new Vector3(0, 180.0f, -90.0f);
    }

    public void Update() {
        // Shows two decimals while time remains and "0" once the timer reaches zero; the timer
        // itself keeps going negative.
        mRebornTimer -= Time.deltaTime;
        if (mRebornTimer > 0) {
            mRebornTimerText.text = mRebornTimer.ToString("f2");
        }else {
            mRebornTimerText.text = "0";
        }
        
        // _Progress runs from 1.0 down to 0 every second, then wraps back to 1.0.
        mEffectTimer -= Time.deltaTime;
        if (mEffectTimer < 0) {
            mEffectTimer = mEffectTime;
        }
        mEffectMaterial.SetFloat("_Progress", mEffectTimer);
    }

    /// <summary>
    /// Nothing is sent without the local player's info. A free reborn sets freeborn and skips the
    /// gold check; otherwise a gold value of 0 or less shows the alert and stops.
    /// </summary>
    public void RebornByDiamond() {
        DungeonPlayerInfo info = DungeonManager.instance.GetPlayer(PlayerData.instance.playerId);
        if (info == null) {
            return;
        } 

        MsgRequestRebornByGold msg = new MsgRequestRebornByGold();
        if (iFreeTime > 0)
        {
            msg.freeborn = 1;
        }
        else if (info.gold <= 0)
        {
            Dialog.Alert("钻石不足...");
            return;
        }

        OzTcpClient.instance.SendMsg(msg);
    }
}
