// The hot-update module's walker of the battle tutorial's steps, a module class the first commit does not
// name: GameControllerImpl adds it in the tutorial scene (GameUtil.SCENE_TUTORIAL) while
// TutorialManager.IsPlayTutorial. It puts up the tutorial's tanks (TutorialConfig: the player's, the
// fixed one, later the AI one) and walks TutorialManager's states in their order, showing each step with
// the TutorialManager method of that name and going on at that window's callback or at the shell's own
// event: TutorialMoveTarget's arrival, TutorialAimTarget's Aim1 and Aim2, the fire window's Fire
// (TutorialManager.cs:409), a kill, the drop (:423) picked up. The battle is the client's alone: a shot
// that hits a tutorial tank destroys it here. The end is ShowTutorialFinish (MsgNewbieGuild{2}, the main
// scene); leaving the scene ends the tutorial's state.
using System.Collections;
using game_common.net_msg;
using UnityEngine;
using State = TutorialManager.TutorialState;

public class TutorialStepController : MonoBehaviour
{
    // The welcome's time before the move step (the welcome speech starts after TutorialAudioPlayer's 2 s).
    const float WELCOME_TIME = 3f;
    const float DROP_TIME = 2f;
    const int HP = 100;

    TutorialManager mTutorial;
    TutorialAudioPlayer mAudio;
    TutorialProgressPanel mPanel;
    TutorialDialogController mHint;

    IEnumerator Start()
    {
        mTutorial = TutorialManager.Instance;
        mAudio = TutorialAudioPlayer.instance;
        mAudio.Init();
        mPanel = FindObjectOfType<TutorialProgressPanel>();
        TutorialManager.OnTutorialStateChange += OnState;
        OnFireClick.OnFire += OnFire;
        PlayerTankController.OnMainPlayerPickupDropItem += OnPick;
        PlayerData.instance.myCamp = 1;
        AddTank(PlayerData.instance.playerId, 1, TutorialConfig.MY_TANK_TYPE);
        AddTank(TutorialConfig.FIXED_TANK_ID, 2, TutorialConfig.FIXED_TANK_TYPE);
        mTutorial.SetTutorialState(State.Welcome);
        yield return new WaitForSeconds(WELCOME_TIME);
        mTutorial.SetTutorialState(State.Move);
    }

    void OnDestroy()
    {
        TutorialManager.OnTutorialStateChange -= OnState;
        OnFireClick.OnFire -= OnFire;
        PlayerTankController.OnMainPlayerPickupDropItem -= OnPick;
        if (mAudio != null)
            mAudio.Destory();
        if (mTutorial != null)
            mTutorial.SetTutorialState(State.Finish);
    }

    /// <summary>
    /// A tank at the scene's born place of that number (1 the player's, 2 the fixed one, 3 the AI one); the
    /// player's camp is 1, the others' 2.
    /// </summary>
    void AddTank(uint id, int place, int type)
    {
        DungeonPlayerInfo info = new DungeonPlayerInfo { player_id = id, camp = place == 1 ? 1u : 2u, born_place = place, hp = HP, state = 0, level = 1 };
        info.name = id == PlayerData.instance.playerId && PlayerData.instance.playerInfo != null ? PlayerData.instance.playerInfo.name : string.Empty;
        info.tankdata = new TankData { type = type, maxhp = HP, lefthp = HP, damage = HP, speed_move = 7500, reload_cd = 1000, rotation_body = 90, rotation_turret = 1000 };
        GameController.instance.AddPlayer(info);
    }

    void OnState(State state)
    {
        if (mPanel != null)
            mPanel.SetTutorialState(state);
        switch (state)
        {
            case State.Move:
                mHint = mTutorial.ShowTutorialJoystick();
                Target(1).Show(delegate { Hide(); mTutorial.SetTutorialState(State.ArrivePos); });
                break;
            case State.ArrivePos:
                mTutorial.ShowTutorialMoveFinish(delegate { mTutorial.SetTutorialState(State.Move2); });
                break;
            case State.Move2:
                Target(2).Show(delegate { mTutorial.SetTutorialState(State.ArriveFirePos); });
                break;
            case State.ArriveFirePos:
                mTutorial.ShowTutorialFire(delegate { mTutorial.SetTutorialState(State.LockTarget); });
                break;
            case State.LockTarget:
                mHint = mTutorial.ShowTutorialLockTarget();
                break;
            case State.Aim1: // the fixed tank aimed at: its window's close sets Fire
                Hide();
                mTutorial.ShowTutorialStartFire(null);
                break;
            case State.FireFree:
                AddTank(TutorialConfig.AI_TANK_ID, 3, TutorialConfig.AI_TANK_TYPE);
                mHint = mTutorial.ShowTutorialJoystickFire();
                break;
            case State.Aim2: // the AI tank aimed at
                Hide();
                break;
            case State.AirPlane:
                mTutorial.ShowTutorialAirplane(delegate { mTutorial.SetTutorialState(State.FinishBattleTutorial); });
                break;
            case State.FinishBattleTutorial:
                if (mPanel != null)
                    mPanel.SetFinish();
                mTutorial.ShowTutorialFinish(null);
                break;
        }
    }

    /// <summary>The scene's move target of that number ("MoveTargets/&lt;n&gt;", hidden until shown).</summary>
    static TutorialMoveTarget Target(int n)
    {
        return GameObject.Find("MoveTargets").transform.Find(n.ToString()).GetComponent<TutorialMoveTarget>();
    }

    void Hide()
    {
        if (mHint != null)
            mHint.Hide();
        mHint = null;
    }

    /// <summary>
    /// The own tank's shot (GameControllerImpl fires it): a live tutorial tank on the gun's line is destroyed.
    /// The fixed one's end leads to the free fire, the AI one's to the drop.
    /// </summary>
    void OnFire(bool useGoldAmmo)
    {
        PlayerTankController mine = PlayerTankController.Instance;
        RaycastHit hit;
        if (mine == null || mine.isDead)
            return;
        PlayerController player = mine.GetComponent<PlayerController>();
        if (!Physics.Raycast(player.RaycastPoint, player.fireBulletController.transform.forward, out hit, 1000f, ~(1 << GameUtil.LAYER_DROPITEM)))
            return;
        TankController tank = hit.transform.GetComponent<TankController>();
        if (tank == null || tank.isDead || tank.PlayerId == PlayerData.instance.playerId)
            return;
        DungeonPlayerInfo info = new DungeonPlayerInfo();
        DungeonPlayerInfoHelper.Copy(info, tank.SyncPlayerInfo);
        info.hp = 0;
        info.state = (int)TankController.StateDead;
        GameController.instance.UpdateSyncData(info);
        if (tank.PlayerId == TutorialConfig.FIXED_TANK_ID)
        {
            Hide();
            mTutorial.SetTutorialState(State.FireFree);
        }
        else
            mTutorial.ShowTutorialFireFinish(delegate { mTutorial.ShowTutorialDropItem(); StartCoroutine(Drop()); });
    }

    /// <summary>
    /// The drop step (its window has no callback): the supply plane, then its drop at the scene's drop place.
    /// </summary>
    IEnumerator Drop()
    {
        GameController.instance.AddAirPlane();
        yield return new WaitForSeconds(DROP_TIME);
        GameController.instance.AddPickItem(new PickItemInfo { id = 1, type = 1, born_place = 1, count = 1, time = 60 });
    }

    void OnPick(uint itemId)
    {
        if (mTutorial.tutorialState != State.DropItem)
            return;
        GameController.instance.SyncPickItem(itemId);
        mTutorial.ShowTutorialDropItemFinish(delegate { mTutorial.SetTutorialState(State.AirPlane); });
    }
}
