/*
 * Holds the battle UI prefabs and widgets and a set of static event delegates. Awake adds a
 * component named GameUIControllerImpl beside this one. Each public method forwards to an instance
 * callback and does nothing when that callback is null. CreateHpBar instead falls back to
 * instantiating EnemyHpBarPfb under mHpContainer.
 */
using UnityEngine;
using game_common.net_msg;
using System;

public class GameUIController : MonoBehaviour
{
    public delegate GameObject CreateHpBarDelegate();
    public delegate void MainPlayerKill(DungeonPlayerInfo kHitman, DungeonPlayerInfo kTarget);
    public delegate void HittedEffect(Vector3 pos, uint hitType, int damageValue, bool playSound, uint hitPosition, bool useGoldAmmo);
    public delegate void MainPlayerDeadNotify(string hitManName);
    public delegate void MainPlayerReceive(uint attackerID);
    /// <summary>
    /// These are static, so one handler list is shared by every instance and outlives the object's
    /// destruction.
    /// </summary>
    public static MainPlayerReceive OnMainPlayerReceive;
    public static MainPlayerKill ShowKillEffect;
    public static HittedEffect ShowHittedEffect;
    public static MainPlayerDeadNotify OnMainPlayerDead;
    public delegate void ShowMainPlayerDeadDialogDelegate(int state);

    public GameObject EnemyHpBarPfb;
    public GameObject ExitBattleDialogPfb;
    public GameObject RankDialogPfb;
    public GameObject RankTeamDialogPfb;
    public GameObject MainPlayerDeadDialogPfb;
    public GameObject MainPlayerDeadTeamDialogPfb;
    public GameObject GameOverDialogPfb;
    public GameObject GameOverTeamDialogPfb;
    public GameObject GameStartMeleeEffectPfb;
    public GameObject GameStartTeamEffectPfb;
    public Transform mHpContainer;
    public GameObject[] DestroyCountPfb;
    public GameObject mSniperObj;
    public GameObject mSniperButton;
    public GameObject mSniperExitButton;
    public GameObject mHitSprite;
    public UILabel mHitManName;
    public UILabel mRebornTimerText;
    public GameObject SettingRoot;
    public UISprite ExitIcon;
    public GameObject mMiniMap;
    public GameObject mJoystick;

    public UISprite mPlayerHead;
    public UILabel mRemainTimeTip;
    public UILabel mRemainTime;
    public UILabel mGoldNum;
    public UILabel mDiamondNum;
    public UILabel mScoreNum;
    public UISprite HeadBound;
    public UISprite HeadVIP;
    public GameObject mBeHitDirectory;
    public UISprite mHurtSprite;

    /// <summary>
    /// These stay null until other code assigns them; the wrapper methods below check for null
    /// before calling.
    /// </summary>
    public CreateHpBarDelegate CreateHpBarCallback;
    public ShowMainPlayerDeadDialogDelegate ShowMainPlayerDeadDialogCallback;
    public Action SetSniperCallback;
    public Action PlayGameStartCallback;
    public Action ShowExitBattleDialogCallback;
    public Action ShowRankDialogCallback;

    void Awake()
    {
        AssemblyManager.AddDynamicComponent(gameObject, "GameUIControllerImpl");
    }

    public void PlayGameStart()
    {
        if (PlayGameStartCallback != null)
        {
            PlayGameStartCallback();
        }
    }

    public void ShowExitBattleDialog()
    {
        if (ShowExitBattleDialogCallback != null)
        {
            ShowExitBattleDialogCallback();
        }
    }

    public void ShowRankDialog()
    {
        if (ShowRankDialogCallback != null)
        {
            ShowRankDialogCallback();
        }
    }

    /// <summary>
    /// When the callback is set it fully replaces the default, and the object it returns is neither
    /// reparented nor rescaled.
    /// </summary>
    public GameObject CreateHpBar()
    {
        if (CreateHpBarCallback != null)
        {
            return CreateHpBarCallback();
        }

        GameObject go = Instantiate(EnemyHpBarPfb) as GameObject;
        // Setting transform.parent keeps the world transform, so the local scale is reset to one
        // afterwards to undo the container's scaling.
        go.transform.parent = mHpContainer;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public void ShowMainPlayerDeadDialog(int state)
    {
        if (ShowMainPlayerDeadDialogCallback != null)
        {
            ShowMainPlayerDeadDialogCallback(state);
        }
    }

    public void SetSniper()
    {
        if (SetSniperCallback != null)
        {
            SetSniperCallback();
        }
    }
}
