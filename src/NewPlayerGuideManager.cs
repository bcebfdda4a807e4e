/*
 * Drives the new-player guide from server messages. The instance getter finds a manager in the
 * scene or creates a persistent one, and OnEnable claims the slot if it is empty. OnRequestStep
 * sends a MsgPlayerGuideStep with a step and an action. The server reply sets
 * GuideCommon.iCurrentStep and, depending on the step and the current view, fires a special-step
 * or a step-complete notice. Step-complete notices clear the guide widgets and may request the
 * next step, so the guide advances through a loop of request, reply and completion.
 */
using OzNet.Client;
using game_common.net_msg;
using ProtoBuf.Net;
using ProtoBuf;
using System.Collections;
using UnityEngine;
///<summary>
/// 新手指导
///</summary>
public class NewPlayerGuideManager : MonoBehaviour 
{
    private static NewPlayerGuideManager mInstance;
    public static NewPlayerGuideManager instance
    {
        get
        {
            if (null == mInstance)
            {
                // FindObjectOfType returns only active objects, so an inactive manager in the
                // scene is not found and a new one is created.
                mInstance = MonoBehaviour.FindObjectOfType<NewPlayerGuideManager>();
            }
            if (null == mInstance)
            {
                GameObject go = new GameObject("_NewPlayerGuideManager");
                MonoBehaviour.DontDestroyOnLoad(go);
                mInstance = go.AddComponent<NewPlayerGuideManager>();
            }
            return mInstance;
        }
    }
    [SerializeField]
    GameObject mParent;
   
    [SerializeField]
    GameObject mModal;
    GuideMessageDialog mMessageWindow;
    GuideMessageTip mMessageTipLeft;
    GuideMessageTip mMessageTipRight;

    [HideInInspector]
    public Transform ParentTrans = null;
    /// <summary>
    /// Set true after a modal click completes a step; every completion notice resets it to false.
    /// </summary>
    bool bContinueStep = false;

	void Awake () 
    {
        OzTcpClient.instance.AddMessageListener<MsgPlayerGuideStep>(OnResponsePlayerGuideStep);
        Notice.OnResponseGuildStepComplete.Listen(OnResponseGuideStepComplete);
        Notice.OnRequestSpecialStep.Listen(OnShowSpecialGuide);
        if (null != mParent)
        {
            ParentTrans = mParent.transform;
        }
	}

	void OnEnable()
	{
		if (null == mInstance)
        {
            mInstance = this;
        }
	}
	
    void OnDestroy()
    {
        this.ClearGuide();
        OzTcpClient.instance.RemoveMessageListener<MsgPlayerGuideStep>(OnResponsePlayerGuideStep);
        Notice.OnResponseGuildStepComplete.Release(OnResponseGuideStepComplete);
        Notice.OnRequestSpecialStep.Release(OnShowSpecialGuide);
		mInstance = null;
    }

    void OnResponseGuideStepComplete(int step)
    {
        
        this.bContinueStep = false;
        ClearGuide();
        // The guide advances only when the step is not the team step, is not behind the current
        // step, and no special step is pending in iTempStep. For example, step 7 with iCurrentStep
        // 7 and iTempStep 0 sets iCurrentStep to 8 and reports step 7 with action 1.
        if (step != GuideCommon.BATLE_TEAM_MSG && step >= GuideCommon.iCurrentStep &&GuideCommon.iTempStep == 0)
        {
            GuideCommon.iCurrentStep ++;
            OnRequestStep(step, 1);
        }
        if (step == GuideCommon.BATLE_TEAM_MSG)
        {
            // The team step ends with the modal hidden, after the ClearGuide call above has shown
            // it.
            this.ClearGuide(false);
        }
    }

    public  void ClearGuide(bool modal = true)
    {
        // The modal's click handler is removed only while the modal is active; the modal is then
        // shown or hidden according to the modal argument.
        if ((null != mModal) && NGUITools.GetActive(mModal))
        {
            UIEventListener.Get(mModal).onClick = null;
        }
        if(null != mMessageWindow)
        {
            NGUITools.SetActive(mMessageWindow.cacheGameObj, false);
        }
        NGUITools.SetActive(mModal, modal);
        if (null != mMessageTipLeft)
        {
            NGUITools.SetActive(mMessageTipLeft.cacheGameObj, false);
        }
        if (null != mMessageTipRight)
        {
            NGUITools.SetActive(mMessageTipRight.cacheGameObj, false);
        }
    }

    public void OnRequestStartStep()
    {
        Dialog.ShowWaiting(string.Empty, float.MaxValue);
        // RequestStartStep waits 0.1 s, then sends the first request with step 0 and action 0.
        StartCoroutine(RequestStartStep());
    }

    IEnumerator RequestStartStep()
    {
        yield return new WaitForSeconds (0.1f);
        OnRequestStep();
    }

    //向服务器请求新的Step
    public void OnRequestStep(int st = 0, int act = 0)
    {
        OzTcpClient inst = OzTcpClient.instance;

        MsgPlayerGuideStep stepMsg = new MsgPlayerGuideStep();

        stepMsg.step = st;
        stepMsg.action = act;
        inst.SendMsg(stepMsg);
    }

    //收到服务器Step响应
    void OnResponsePlayerGuideStep(Msg msg, MsgRouter target)
    {
        MsgPlayerGuideStep stepMsg = msg as MsgPlayerGuideStep;
        bool boolState = LocalData.instance.GetBoolValue("New_Guide_Player");

        
        // Past MAX_STEP the guide is finished: the guide widgets and modal are hidden, the local
        // flag is saved, and iCurrentStep is left unchanged.
        if (stepMsg.step > GuideCommon.MAX_STEP)
        {
            this.ClearGuide(false);
            LocalData.instance.SetBoolValue("New_Guide_Player", true);
            return;
        }
        // Players above level 5 also get the flag set, but the step is still processed below.
        if (PlayerData.instance.playerInfo.level > 5)
        {
            boolState = LocalData.instance.GetBoolValue("New_Guide_Player");
            if(!boolState)
            {
                LocalData.instance.SetBoolValue("New_Guide_Player", true);
            }
        }

        GuideCommon.iCurrentStep = stepMsg.step ;
        ViewManager vm = ViewManager.instance;
        // Branches are tried in order, and the first one that fires returns. STRENGTH_TIP is in
        // this list, so on the main view it returns here and never reaches the range check below
        // that would set iTempStep.
        if (GuideCommon.iCurrentStep == GuideCommon.PLAYER_NAME_TIP || GuideCommon.iCurrentStep == GuideCommon.PLAYER_NAME_MSG
            || GuideCommon.iCurrentStep == GuideCommon.STRENGTH_MSG || GuideCommon.iCurrentStep  == GuideCommon.STRENGTH_TIP 
            || GuideCommon.iCurrentStep == GuideCommon.TANK_GARAGE_MSG || GuideCommon.iCurrentStep == GuideCommon.SELECT_FIGHT_TIP
             || GuideCommon.iCurrentStep == GuideCommon.GUIDE_END_MSG)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                Notice.OnRequestSpecialStep.Fire(GuideCommon.iCurrentStep);
                return;
            }
        }
        if(stepMsg.step >= GuideCommon.STRENGTH_TIP && stepMsg.step <= GuideCommon.STRENGTH_SECOND_MSG)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                // iTempStep records the special step being redirected to; while it is not 0, the
                // completion handler does not advance automatically.
                GuideCommon.iTempStep = GuideCommon.STRENGTH_TIP;
                Notice.OnRequestSpecialStep.Fire(GuideCommon.STRENGTH_TIP);
                return;
            }
        }
        if(stepMsg.step >= GuideCommon.BATLE_SELECT_TIP && stepMsg.step <= GuideCommon.BATLE_TEAM_MSG)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                GuideCommon.iTempStep = GuideCommon.SELECT_FIGHT_TIP;
                Notice.OnRequestSpecialStep.Fire(GuideCommon.SELECT_FIGHT_TIP);
                return;
            }
        }

        if (stepMsg.step >= GuideCommon.BATLE_ACCOUNT_MSG && stepMsg.step <= GuideCommon.STRENGTH_THREE_MSG)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                GuideCommon.iTempStep = GuideCommon.STRENGTH_TIP;
                Notice.OnRequestSpecialStep.Fire(GuideCommon.STRENGTH_TIP);
                return;
            }
        }
        if (GuideCommon.iCurrentStep >= GuideCommon.TANK_LOCKBREAK_MSG && GuideCommon.iCurrentStep <= GuideCommon.TANK_BUY_MSG)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                GuideCommon.iTempStep = GuideCommon.TANK_GARAGE_MSG;
                Notice.OnRequestSpecialStep.Fire(GuideCommon.TANK_GARAGE_MSG);
                return;
            }
        }
        if (stepMsg.step == GuideCommon.SELECT_MELLE_MSG)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                GuideCommon.iTempStep = GuideCommon.SELECT_FIGHT_TIP;
                Notice.OnRequestSpecialStep.Fire(GuideCommon.SELECT_FIGHT_TIP);
                return;
            }
        }
        // Completing immediately leads back into OnResponseGuideStepComplete, which may advance
        // iCurrentStep and request the next step.
        if (stepMsg.step >= GuideCommon.TANK_UNLOCK_MSG && stepMsg.step <= GuideCommon.RETURN_MAIN_UI)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                Notice.OnResponseGuildStepComplete.Fire(stepMsg.step);
                return;
            }
        }
        
        if (stepMsg.step == GuideCommon.TANK_BUY_BACK || stepMsg.step == GuideCommon.RETURN_MAIN_UI2)
        {
            if (vm.ViewState == (uint)ViewManager.VIEW.MainView)
            {
                Notice.OnResponseGuildStepComplete.Fire(stepMsg.step);
                return;
            }
        }
        // On the main view the range branch above takes BATLE_ACCOUNT_MSG; here the same step is
        // shown as a special step on the PvE page instead.
        if (GuideCommon.iCurrentStep == GuideCommon.BATLE_ACCOUNT_MSG && vm.ViewState == (uint)ViewManager.VIEW.PvePage)
        {
            
            Notice.OnRequestSpecialStep.Fire(GuideCommon.iCurrentStep);
            return;
        }

        if (stepMsg.step == GuideCommon.PLAYER_NAME_MSG && vm.ViewState != (uint)ViewManager.VIEW.MainView)
        {
            return;
        }
    }

    void ShowEffect(GameObject effect)
    {
        Dialog.ShowWaiting(string.Empty, 10);
        effect.transform.parent = mParent.transform;
        NGUITools.SetActive(effect, true);
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;
        effect.transform.localRotation = Quaternion.identity;
        // Started by name, so StopCoroutine with the same name can cancel it.
        StartCoroutine("DestroyEffct", effect);
    }

    IEnumerator DestroyEffct(GameObject go)
    {
        // After 2 seconds of scaled time, the waiting dialog closes and TANK_UNLOCK_MSG is
        // completed, then the effect is destroyed.
        yield return new WaitForSeconds (2);
        Dialog.CloseWaiting();
        Notice.OnResponseGuildStepComplete.Fire(GuideCommon.TANK_UNLOCK_MSG);
        Object.Destroy(go);
    }
    void OnShowSpecialGuide(int step)
    {

    }

    void OnClickModalTrue(GameObject go)
    {
        Notice.OnResponseGuildStepComplete.Fire(GuideCommon.iCurrentStep);
        // Set after Fire, so if the completion handler runs during Fire, its reset to false does
        // not override this.
        this.bContinueStep = true;
    }
}
