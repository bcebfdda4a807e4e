// Stand-in of the hot-update module's PlayerControllerImpl: PlayerController.Awake adds it by name to each
// tank. It answers the callbacks the shell calls unguarded (TankController, FireBulletController,
// CameraSmoothFollow): the tank's parts by their names in GameUtil, its box, the points the gun and the
// sniper view aim from, its visibility, the move sounds on the tank's own audio sources (none in the
// views here); it keeps the tank's HP bar over it and tells of a drop the own tank runs over
// (PlayerTankController.OnMainPlayerPickupDropItem). No models here: track and reset show nothing.
using UnityEngine;

public class PlayerControllerImpl : MonoBehaviour
{
    PlayerController mPlayer;
    Transform mBody, mHead, mTrack, mCameraTag;
    HPBarController mHpBar;
    AudioSource mTrackAudio, mEngineAudio;
    bool mVisible = true;

    void Awake()
    {
        mPlayer = GetComponent<PlayerController>();
        FindParts();
        mPlayer.CheckInitCallback = delegate { return mHead != null; };
        mPlayer.tankBodyCallback = delegate { return mBody; };
        mPlayer.tankHeadCallback = delegate { return mHead; };
        mPlayer.tankTrackCallback = delegate { return mTrack; };
        mPlayer.tankCameraTagCallback = delegate { return mCameraTag; };
        mPlayer.tankBoxColliderCallback = GetComponent<BoxCollider>;
        mPlayer.FireBulletControllerCallback = GetComponentInChildren<FireBulletController>;
        // The tank's centre, the gun's muzzle and the gun's heading.
        mPlayer.RaycastPointCallback = delegate { return transform.TransformPoint(GetComponent<BoxCollider>().center); };
        mPlayer.RaycastSniperPoinCallback = delegate { return mPlayer.fireBulletController.transform.position; };
        mPlayer.RaycastDirectionCallback = delegate { return mHead.forward; };
        mPlayer.SetVisibleCallback = delegate(bool value) { mVisible = value; };
        mPlayer.PlayMoveSoundCallback = delegate(float speedRate) { Play(mTrackAudio, speedRate); };
        mPlayer.PlayStopSoundCallback = delegate { Stop(mTrackAudio); };
        mPlayer.PlayStartCallback = delegate { Play(mEngineAudio, 1f); };
        mPlayer.PlayStopCallback = delegate { Stop(mEngineAudio); };
        mPlayer.UpdateTrackAnimCallback = delegate { };
        mPlayer.ResetCallback = delegate { };
        mPlayer.ResetTankControllerCallback = FindParts;
        mPlayer.OnDamageCallback = GetComponent<PlayerAnimationController>().OnDamage;
        mPlayer.OnHittedCallback = GetComponent<PlayerAnimationController>().OnHit;
        mPlayer.InitTankDataCallback = InitTankData;
    }

    void FindParts()
    {
        mBody = Part(GameUtil.TANK_BODY);
        mHead = Part(GameUtil.TANK_HEAD);
        mTrack = Part(GameUtil.TANK_TRACK);
        mCameraTag = Part("CameraTag");
    }

    Transform Part(string name)
    {
        GameObject part = GameUtil.FindSubGameObject(gameObject, name);
        return part != null ? part.transform : null;
    }

    /// <summary>
    /// Called once the tank has its player (TankController.InitTankData): the HP bar shows that player.
    /// </summary>
    void InitTankData(GameObject hpBar, System.Action completeCallback)
    {
        mPlayer.InitCallback(delegate(bool mainRole, AudioSource trackSlow, AudioSource trackFast, AudioSource engineIdle, AudioSource engineStart, AudioSource engineSlow, AudioSource engineFast, AudioSource collision)
        {
            mTrackAudio = trackSlow;
            mEngineAudio = engineSlow;
        });
        mHpBar = hpBar != null ? hpBar.GetComponent<HPBarController>() : null;
        if (mHpBar != null)
            mHpBar.InitPlayerInfo(GetComponent<TankController>().SyncPlayerInfo);
        if (completeCallback != null)
            completeCallback();
    }

    static void Play(AudioSource source, float volume)
    {
        if (source == null)
            return;
        source.loop = true;
        source.volume = volume;
        if (!source.isPlaying)
            source.Play();
    }

    static void Stop(AudioSource source)
    {
        if (source != null)
            source.Stop();
    }

    /// <summary>
    /// The HP bar follows the tank on the screen and eases to its hp.
    /// </summary>
    void LateUpdate()
    {
        if (mHpBar == null)
            return;
        Vector3 ui;
        if (!mVisible || !GameUIControllerImpl.ToUI(transform.position + Vector3.up * 3f, out ui))
        {
            mHpBar.Hide();
            return;
        }
        mHpBar.Show(ui);
        game_common.net_msg.DungeonPlayerInfo info = GetComponent<TankController>().SyncPlayerInfo;
        if (info != null && info.tankdata != null && info.tankdata.maxhp > 0)
            mHpBar.SetHp((float)info.hp / info.tankdata.maxhp);
    }

    void OnDestroy()
    {
        if (mHpBar != null)
            Destroy(mHpBar.gameObject);
    }

    void OnTriggerEnter(Collider other)
    {
        DropItem item = other.GetComponent<DropItem>();
        if (mPlayer.isMainRole && item != null && item.data != null && PlayerTankController.OnMainPlayerPickupDropItem != null)
            PlayerTankController.OnMainPlayerPickupDropItem(item.data.id);
    }
}
