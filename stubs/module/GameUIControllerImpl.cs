// Stand-in of the hot-update module's GameUIControllerImpl: GameUIController.Awake adds it by name to the
// battle HUD. It gives the HUD's joystick its touch (OzJoystickImpl on mJoystick), opens and closes the
// rank dialog (the team one in a team battle), switches the sniper view and its scope, shows the time
// left, the damage text over a hit tank and, at the game's end, the game-over dialog. Worked out from
// GameUIController, DungeonManager, CameraSmoothFollow and the dialogs' controllers.
using game_common.net_msg;
using UnityEngine;

public class GameUIControllerImpl : MonoBehaviour
{
    GameUIController mUI;
    GameObject mRank;

    void Awake()
    {
        mUI = GetComponent<GameUIController>();
        mUI.ShowRankDialogCallback = ShowRankDialog;
        mUI.SetSniperCallback = SetSniper;
        GameUIController.ShowHittedEffect = ShowHittedEffect;
        DungeonManager.GameOverHandler = OnGameOver;
        CameraSmoothFollow.OnCameraModelChange += OnCameraModelChange;
        if (mUI.mJoystick != null)
            mUI.mJoystick.AddComponent<OzJoystickImpl>();
        OnCameraModelChange(false);
    }

    void OnDestroy()
    {
        GameUIController.ShowHittedEffect = null;
        DungeonManager.GameOverHandler = null;
        CameraSmoothFollow.OnCameraModelChange -= OnCameraModelChange;
    }

    void Update()
    {
        if (mUI.mRemainTime == null)
            return;
        int left = Mathf.CeilToInt(DungeonManager.instance.GetRemainTime());
        mUI.mRemainTime.text = string.Format("{0:00}:{1:00}", left / 60, left % 60);
    }

    /// <summary>
    /// A world point on the HUD: false when it is behind the battle camera.
    /// </summary>
    public static bool ToUI(Vector3 world, out Vector3 ui)
    {
        Vector3 view = CameraSmoothFollow.GetMainCamera().WorldToViewportPoint(world);
        Camera uiCamera = UICamera.mainCamera;
        ui = uiCamera != null ? uiCamera.ViewportToWorldPoint(new Vector3(view.x, view.y, 0f)) : Vector3.zero;
        return uiCamera != null && view.z > 0f;
    }

    /// <summary>
    /// The rank button opens the dialog and closes it again.
    /// </summary>
    void ShowRankDialog()
    {
        if (mRank != null)
        {
            Destroy(mRank);
            mRank = null;
            return;
        }
        mRank = NGUITools.AddChild(gameObject, DungeonManager.instance.isTeamBattle ? mUI.RankTeamDialogPfb : mUI.RankDialogPfb);
    }

    /// <summary>
    /// In and out of the own tank's sniper view (CameraSmoothFollow refuses it while the tank is dead).
    /// </summary>
    void SetSniper()
    {
        PlayerTankController tank = PlayerTankController.Instance;
        if (tank != null)
            CameraSmoothFollow.Instance.ToggleSniper(tank.GetComponent<PlayerController>());
    }

    void OnCameraModelChange(bool isSniper)
    {
        if (mUI.mSniperObj != null)
            mUI.mSniperObj.SetActive(isSniper);
    }

    void OnGameOver(MsgNotifyGameOver notifyMsg)
    {
        if (mRank != null)
            Destroy(mRank);
        NGUITools.AddChild(gameObject, DungeonManager.instance.isTeamBattle ? mUI.GameOverTeamDialogPfb : mUI.GameOverDialogPfb);
    }

    void ShowHittedEffect(Vector3 pos, uint hitType, int damageValue, bool playSound, uint hitPosition, bool useGoldAmmo)
    {
        GameObject text = PoolManager.Instance.SpawnObject(PoolObjectType.DamageText);
        if (text == null)
            return;
        text.transform.parent = mUI.mHpContainer;
        text.transform.localScale = Vector3.one;
        Vector3 ui;
        if (ToUI(pos, out ui))
            text.transform.position = ui;
        text.GetComponent<DamageTextController>().Show(damageValue, hitPosition, useGoldAmmo);
    }
}
