/*
 * Tracks a newbie tutorial's state and shows its dialogs. The current TutorialState lives in
 * mTutorialState: SetTutorialState is the only path that raises OnTutorialStateChange, while Init
 * and both InitTutorial overloads assign the field silently. The Show methods instantiate prefabs,
 * taken either from the TutorialFactory that mFactory finds or creates on first use, or from fixed
 * Resources paths, and hand them to Dialog. Finishing and exiting both send MsgNewbieGuild with
 * action 2 over OzTcpClient and set the local NewGuild flag. Both then reach TutorialToChangeName,
 * which either loads the main scene or asks the server for the rename cost.
 */
using UnityEngine;
using OzNet;
using game_common.net_msg;
using System;
using OzNet.Client;

public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Every access goes through OzSingleton.GetSingleTon, so callers should use Instance rather
    /// than their own references.
    /// </summary>
    public static TutorialManager Instance { get { return OzSingleton.GetSingleTon<TutorialManager>(); } }

    public static TutorialManager.LockTarget LockTargetCallback;

    /// <summary>
    /// 教程状态
    /// </summary>
    private TutorialState mTutorialState = TutorialState.Finish;
    /// <summary>
    /// 工厂
    /// </summary>
    private TutorialFactory _mFactory;

    /// <summary>
    /// 教程状态变化事件
    /// </summary>
    public static event TutorialStateChange OnTutorialStateChange;

    
    #region 
    /// <summary>
    /// 工厂
    /// </summary>
    public TutorialFactory mFactory
    {
        get
        {
            // The factory is resolved lazily and cached: first by searching the scene, then by
            // loading and instantiating the prefab.
            if (_mFactory == null)
            {
                // The leading slash makes Find match only a root-level object with exactly this
                // name.
                GameObject go = GameObject.Find("/--TutorialFactory");
                if (go == null)
                {
                    UnityEngine.Object obj = Resources.Load("Prefabs/TutorialFactory");
                    go = Instantiate(obj) as GameObject;
                    // Renaming removes Unity's "(Clone)" suffix, so the Find above matches this
                    // object the next time the cache is empty.
                    go.name = "--TutorialFactory";
                }

                // If the object has no TutorialFactory component this stores null, and the next
                // access repeats the search.
                _mFactory = go.GetComponent<TutorialFactory>();
            }
            return _mFactory;
        }
    }
    #endregion


    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // This is a direct assignment, so no OnTutorialStateChange subscriber is notified of the
        // reset.
        this.mTutorialState = TutorialState.Finish;
    }

    /// <summary>
    /// 获取状态
    /// </summary>
    public TutorialState tutorialState
    {
        get { return mTutorialState; }
    }
    /// <summary>
    /// 需要修改状态，通过此方法
    /// </summary>
    /// <param name="state"></param>
    public void SetTutorialState(TutorialState state)
    {
        // Setting the state it already holds is ignored, so subscribers see each change once and
        // never a repeat of the same state.
        if (mTutorialState != state)
        {
            mTutorialState = state;
            // An event with no subscribers is null, so it is invoked only after this check.
            if (OnTutorialStateChange != null)
                OnTutorialStateChange(mTutorialState);
        }
    }


    #region 状态相关变量
    /// <summary>
    /// 是否启用新手教程
    /// </summary>
    private bool mPlayTutorial = true;

    /// <summary>
    /// 是否启用新手教程
    /// </summary>
    public bool IsPlayTutorial
    {
        // Both the flag and an active state are required. For example, Move yields true, while
        // Finish or SkipTutorial yield false.
        get { return mPlayTutorial && IsTutorial; }
    }
    /// <summary>
    /// 是否锁定摇杆
    /// </summary>
    public bool IsLockJoystick
    {
        get
        {
            // The joystick is locked only in the LockTarget step, and only while the tutorial is
            // active.
            return IsPlayTutorial && mTutorialState == TutorialState.LockTarget;
        }
    }
    /// <summary>
    /// 是否正在教程中
    /// </summary>
    private bool IsTutorial
    {
        get
        {
            // Every state except Finish and SkipTutorial counts as active, including
            // ChangeNameHead (901) and the 10001-and-up states.
            return mTutorialState != TutorialState.Finish &&
                mTutorialState != TutorialState.SkipTutorial;
        }
    }
    #endregion

    /// <summary>
    /// 教程状态
    /// </summary>
    public enum TutorialState
    {
        /// <summary>
        /// 新手教程开始
        /// </summary>
        Begin = 0,
        /// <summary>
        /// 新手教程欢迎界面
        /// </summary>
        Welcome,
        /// <summary>
        /// 移动
        /// </summary>
        Move,
        /// <summary>
        /// 达到目标位置
        /// </summary>
        ArrivePos,
        /// <summary>
        /// 移动二
        /// </summary>
        Move2,
        /// <summary>
        /// 达到射击位置
        /// </summary>
        ArriveFirePos,
        /// <summary>
        /// 锁定目标
        /// </summary>
        LockTarget,
        /// <summary>
        /// 射击
        /// </summary>
        Fire,
        /// <summary>
        /// 自由射击
        /// </summary>
        FireFree,
        /// <summary>
        /// 完成战斗教程
        /// </summary>
        FinishBattleTutorial,

        /// <summary>
        /// 略过新手教程
        /// </summary>
        SkipTutorial = 900,

        /// <summary>
        /// 购买头像 - 改名
        /// </summary>
        ChangeNameHead = 901,
        /// <summary>
        /// 结束
        /// </summary>
        Finish = 10000,




        /// <summary>
        /// 飞机开火
        /// </summary>
        AirPlane = 10001,
        /// <summary>
        /// 选择界面完成
        /// </summary>
        ChoiseFinish = 10002,
        /// <summary>
        /// 选择
        /// </summary>
        Choise = 10003,
        /// <summary>
        /// 仙女下落
        /// </summary>
        DropItem = 10004,
        /// <summary>
        /// 移动
        /// </summary>
        Move1 = 10005,
        /// <summary>
        /// 举前面0
        /// </summary>
        Aim0 = 10006,
        /// <summary>
        /// 举前面1
        /// </summary>
        Aim1 = 10007,
        /// <summary>
        /// 举前面2
        /// </summary>
        Aim2 = 10008,
        /// <summary>
        /// 举前面3
        /// </summary>
        Aim3 = 10009,
        /// <summary>
        /// 完成瞄准
        /// </summary>
        AimFinish = 10010,
        /// <summary>
        /// 开火1
        /// </summary>
        Fire1 = 10011,
        /// <summary>
        /// 开火2
        /// </summary>
        Fire2 = 10012,
        /// <summary>
        /// 开火3开始
        /// </summary>
        Fire3 = 10013,
        /// <summary>
        /// 杀死坦克1
        /// </summary>
        KillTank1 = 10014,

        /// <summary>
        /// These continue the explicit 10001-and-up run after KillTank1. ExitTutorial compares
        /// states numerically, so their values matter.
        /// </summary>
        Move3 = 10015,
        PostFire3 = 10016,


    }




    /// <summary>
    /// 开始教程
    /// </summary>
    /// <param name="tutorialInfo"></param>
    public void InitTutorial(MsgNewbieGuild tutorialInfo)
    {
        // Only action 1 starts the tutorial, and any other value maps to Finish. The field is set
        // directly, so no event fires.
        int action = tutorialInfo.action;
        if (action == 1)
        {
            mTutorialState = TutorialState.Begin;
        }
        else
        {
            mTutorialState = TutorialState.Finish;
        }
    }

    /// <summary>
    /// Same mapping as the message overload, for callers that already hold the raw action value.
    /// </summary>
    public void InitTutorial(int state)
    {
        if (state == 1)
        {
            mTutorialState = TutorialState.Begin;
        }
        else
        {
            mTutorialState = TutorialState.Finish;
        }
    }

    public void ShowTutorialBegin()
    {
        // The state is set first, so subscribers receive Begin before the tutorial scene load is
        // requested.
        SetTutorialState(TutorialState.Begin);
        LoadingScene.Instance.LoadLevel(GameUtil.SCENE_TUTORIAL, true);
    }



    /// <summary>
    /// 显示移动界面
    /// </summary>
    /// <param name="callback"></param>
    private void ShowTutorialMove(DialogCallbackFun callback)
    {
        // The callback is passed straight to Dialog.ShowWindow, which decides when it runs.
        GameObject go = Instantiate(mFactory.move2Pfb) as GameObject;
        Dialog.ShowWindow(go, true, true, DialogFadeType.FromUp, callback, true, true);
    }

    /// <summary>
    /// 显示摇杆
    /// </summary>
    public TutorialDialogController ShowTutorialJoystick()
    {
        // Loaded by path on each call rather than through mFactory. The controller is returned so
        // the caller can keep working with the shown dialog.
        GameObject pfb = Resources.Load<GameObject>("Prefabs/Tutorial/TutorialJoystick");

        GameObject go = Instantiate(pfb) as GameObject;
        // The object is popped up through Dialog first, then its controller plays the slide-in
        // from the left.
        Dialog.PopUp(go);

        TutorialDialogController ttDig = go.GetComponent<TutorialDialogController>();
        ttDig.Show(DialogFadeType.FromLeft);
        return ttDig;
    }

    /// <summary>
    /// 显示移动完成
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialMoveFinish(DialogCallbackFun callback)
    {
        // The same finish prefab is reused by ShowTutorialFireFinish and
        // ShowTutorialDropItemFinish.
        GameObject go = Instantiate(mFactory.tutorialTargetFinishPfb) as GameObject;

        Dialog.ShowWindow(go, true, true, DialogFadeType.FromCenter, callback, true, true);
    }

    /// <summary>
    /// 开火
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialFire(DialogCallbackFun callback)
    {
        GameObject go = Instantiate(mFactory.fire1Pfb) as GameObject;
        Dialog.ShowWindow(go, true, true, DialogFadeType.FromUp, callback, true, true);
    }


    /// <summary>
    /// 显示摇杆 开火键
    /// </summary>
    public TutorialDialogController ShowTutorialJoystickFire()
    {
        // Same load, pop-up and show sequence as ShowTutorialJoystick, using the fire-button
        // prefab.
        GameObject pfb = Resources.Load<GameObject>("Prefabs/Tutorial/TutorialJoystickFire");

        GameObject go = Instantiate(pfb) as GameObject;
        Dialog.PopUp(go);

        TutorialDialogController ttDig = go.GetComponent<TutorialDialogController>();
        ttDig.Show(DialogFadeType.FromLeft);
        return ttDig;
    }

    /// <summary>
    /// 显示锁定对话框
    /// </summary>
    public TutorialDialogController ShowTutorialLockTarget()
    {
        // Same sequence again, using the lock-target prefab.
        GameObject pfb = Resources.Load<GameObject>("Prefabs/Tutorial/TutorialLockTarget");

        GameObject go = Instantiate(pfb) as GameObject;
        Dialog.PopUp(go);

        TutorialDialogController ttDig = go.GetComponent<TutorialDialogController>();
        ttDig.Show(DialogFadeType.FromLeft);
        return ttDig;
    }

    /// <summary>
    /// 显示官方开启J射击教程
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialStartFire(DialogCallbackFun callback)
    {
        GameObject prefab = Instantiate(mFactory.fire3Pfb) as GameObject;
        // The caller's callback is wrapped, so by the time it runs the state is already Fire and
        // subscribers have been notified.
        Dialog.ShowWindow(prefab, true, true, DialogFadeType.FromUp, (state) =>
        {
            SetTutorialState(TutorialState.Fire);
            if (callback != null)
                callback(state);
        }, true, true);
    }

    /// <summary>
    /// 显示自由开火完成教程
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialFireFinish(DialogCallbackFun callback)
    {
        // Unlike ShowTutorialStartFire, the state changes to DropItem (10004) immediately, before
        // the dialog appears, not when it closes.
        SetTutorialState(TutorialState.DropItem);
        GameObject go = Instantiate(mFactory.tutorialTargetFinishPfb) as GameObject;

        Dialog.ShowWindow(go, true, true, DialogFadeType.FromCenter, callback, true, true);
    }

    /// <summary>
    /// 军方仙女掉落教程
    /// </summary>
    public void ShowTutorialDropItem()
    {
        GameObject go = Instantiate(mFactory.dropItemPfb) as GameObject;

        // A null callback means nothing in this class reacts when this dialog closes.
        Dialog.ShowWindow(go, true, true, DialogFadeType.FromUp, null, true, true);
    }

    /// <summary>
    /// 显示自由掉落完成教程
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialDropItemFinish(DialogCallbackFun callback)
    {
        GameObject go = Instantiate(mFactory.tutorialTargetFinishPfb) as GameObject;

        Dialog.ShowWindow(go, true, true, DialogFadeType.FromCenter, callback, true, true);
    }

    /// <summary>
    /// 显示飞机教程
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialAirplane(DialogCallbackFun callback)
    {
        // The callback is passed through unchanged, and the state is left as it is.
        GameObject go = Instantiate(mFactory.airplanePfb) as GameObject;
        Dialog.ShowWindow(go, true, true, DialogFadeType.FromUp, callback, true, true);
    }

    /// <summary>
    /// 完成新手教程
    /// </summary>
    /// <param name="callback"></param>
    public void ShowTutorialFinish(DialogCallbackFun callback)
    {
        // Action 2 is the value that InitTutorial maps to Finish, since only 1 means begin.
        MsgNewbieGuild client = new MsgNewbieGuild();
        client.action = 2;

        OzTcpClient.instance.SendMsg(client);

        // 设置新手引导状态为完成
        LocalData.instance.SetBoolValue(LocalData.DataType.NewGuild, true);

        GameObject effect = Resources.Load<GameObject>("Prefabs/Tutorial/TutorialFinishEffect");

        // Whatever result the effect dialog closes with, the flow continues to
        // TutorialToChangeName. mTutorialState itself is not changed here.
        Dialog.ShowWindow(Instantiate(effect) as GameObject, true, true, DialogFadeType.FromCenter, (state) =>
        {
            TutorialToChangeName();
        }, true, true);
    }

    /// <summary>
    /// 退出新手教程
    /// </summary>
    public void ExitTutorial()
    {
        // 有些情况下不能退出新手教程
        if (tutorialState < TutorialState.Move)
        {
            // Begin (0) and Welcome (1) sort below Move (2), so exit is refused in those steps.
            // Every other state, including Finish and the 10001-and-up values, passes this check.
            return;
        }

        if (Dialog.IsShowWindow)
        {
            // If any window is already showing, the request is ignored rather than stacking a
            // second dialog.
            return;
        }

        GameObject prefab = Resources.Load<GameObject>("Prefabs/Tutorial/TutorialExitDialog");

        if (prefab == null)
        {
            // A missing exit prefab makes the request a silent no-op.
            return;
        }
        Dialog.ShowWindow(Instantiate(prefab) as GameObject, true, true, DialogFadeType.FromCenter, (state) =>
        {
            // Only an Ok result ends the tutorial. Any other result leaves the state and flags
            // untouched, so the tutorial continues.
            if (state == DialogState.Ok)
            {
                MsgNewbieGuild client = new MsgNewbieGuild();
                client.action = 2;

                OzTcpClient.instance.SendMsg(client);

                // 设置新手引导状态为完成
                LocalData.instance.SetBoolValue(LocalData.DataType.NewGuild, true);

                TutorialToChangeName();
            }
        }, true, true);
    }

    /// <summary>
    /// 返回 继续新手教程
    /// </summary>
    /// <returns></returns>
    public GameObject CreateTutorialContinue()
    {
        // The object is returned without being passed to Dialog, so the caller decides where to
        // parent and show it.
        return Instantiate(mFactory.tutorialContinueTipsPfb) as GameObject;
    }

    /// <summary>
    /// 新手教程到了战斗界面
    /// </summary>
    public void TutorialToBattle()
    {
        Dialog.ShowWindow(Instantiate(mFactory.tutorialFinishDialogPfb) as GameObject, true, true, DialogFadeType.FromCenter, (state) =>
        {
            if (state == DialogState.Ok)
            {
                // Only Ok switches to the battle view, through the Notice event.
                Notice.OnSwitchToView.Fire(ViewType.Battle);
            }
            // Runs for every dialog result, so declining still marks the tutorial Finish and
            // notifies subscribers.
            SetTutorialState(TutorialState.Finish);
        }, false, true);
    }

    /// <summary>
    /// 新手教程到了 改名
    /// </summary>
    public void TutorialToChangeName()
    {
        // Outside ViewManager.MAIN_VIEW the main scene is loaded; otherwise the server is asked
        // about the rename cost.
        if (ViewManager.instance.ViewState != ViewManager.MAIN_VIEW)
        {
            LoadingScene.Instance.LoadLevel(GameUtil.SCENE_MAIN, true);
        }
        else
        {
            // The reply to MsgChangeNameNeedMoney is handled outside this class.
            OzTcpClient.instance.SendMsg(new MsgChangeNameNeedMoney());
        }
    }

    /// <summary>
    /// 锁定处理
    /// </summary>
    /// <param name="tank"></param>
    public delegate void LockTarget(TankController tank);

    /// <summary>
    /// 教程状态
    /// </summary>
    /// <param name="state"></param>
    public delegate void TutorialStateChange(TutorialState state);
}
