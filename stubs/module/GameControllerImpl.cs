// Stand-in of the hot-update module's GameControllerImpl: GameController.Awake adds it by name to the
// battle scene's Prefabs/GameController. It makes a tank per dungeon player (the GameController's tank
// prefabs), drives the player's own tank from the joystick and the fire button and sends its frames
// (MsgRequestFrameSync), plays the other players' frames and state on their tanks, and hands drops and
// the supply plane to the scene's DropItemController. Worked out from GameController, DungeonManager,
// TankController, FireBulletController, PlayerController and DropItemController.
using System.Collections.Generic;
using game_common.net_msg;
using OzNet.Client;
using UnityEngine;

public class GameControllerImpl : GameController
{
    // CompressPos: metres to 1/100, offset so the map (within ±1000 of the origin) stays unsigned.
    const float POS_SCALE = 100f, POS_OFFSET = 1000f;
    // A moving tank sends its frame at most this often; a stop, a new command or a fire at once.
    const float SYNC_INTERVAL = 0.1f;

    readonly Dictionary<uint, GameObject> mTanks = new Dictionary<uint, GameObject>();
    // The other tanks' last move commands: they drive on between their frames.
    readonly Dictionary<uint, uint> mCmds = new Dictionary<uint, uint>();
    GameUIController mUI;
    DropItemController mDrops;
    Vector2 mAxis;
    uint mLastCmd;
    float mNextSync;

    // The base's Awake adds this component and calls InitTankPfb; its own Awake would add another.
    void Awake()
    {
    }

    public override Dictionary<uint, GameObject> mMapTank { get { return mTanks; } }

    public override void InitTankPfb(GameObject myObj, GameObject otherObj, GameObject robotObj, GameObject fixedObj)
    {
        MyTankObj = myObj;
        OtherTankObj = otherObj;
        RobotTankObj = robotObj;
        RobotFixedTankObj = fixedObj;
    }

    public override void Start()
    {
        mUI = FindObjectOfType<GameUIController>();
        mDrops = FindObjectOfType<DropItemController>();
        if (mDrops != null)
            mDrops.init();
        OnFireClick.OnFire += Fire;
        OzJoystick.On_JoystickMove += OnJoystick;
        OzJoystick.On_JoystickMoveEnd += OnJoystick;
        PlayerTankController.OnMainPlayerPickupDropItem += PickItem;
        DungeonManager.instance.OnGameControllerStart(this);
        OzTcpClient.instance.SendMsg(new MsgRequestLoadOver());
        if (TutorialManager.Instance.IsPlayTutorial)
            gameObject.AddComponent<TutorialStepController>();
    }

    public override void OnDestroy()
    {
        OnFireClick.OnFire -= Fire;
        OzJoystick.On_JoystickMove -= OnJoystick;
        OzJoystick.On_JoystickMoveEnd -= OnJoystick;
        PlayerTankController.OnMainPlayerPickupDropItem -= PickItem;
        base.OnDestroy();
    }

    void OnJoystick(OzJoystick joystick)
    {
        mAxis = joystick.joystickAxis;
    }

    #region 坐标

    public override Vector3 CompressPos(Vector3 vPos)
    {
        return new Vector3(Mathf.Round((vPos.x + POS_OFFSET) * POS_SCALE), 0f, Mathf.Round((vPos.z + POS_OFFSET) * POS_SCALE));
    }

    public override Vector3 DecompressPos(Vector3 vPos)
    {
        return new Vector3(vPos.x / POS_SCALE - POS_OFFSET, 0f, vPos.z / POS_SCALE - POS_OFFSET);
    }

    public override Vector3 CompressDir(Vector3 vDir)
    {
        return CompressPos(vDir);
    }

    public override Vector3 DecompressDir(Vector3 vDir)
    {
        return DecompressPos(vDir);
    }

    #endregion

    #region 坦克

    public override GameObject FindTankObject(uint tankID)
    {
        GameObject tank;
        mTanks.TryGetValue(tankID, out tank);
        return tank;
    }

    public override GameObject FindMainRole()
    {
        return FindTankObject(PlayerData.instance.playerId);
    }

    /// <summary>
    /// A player already here (replayed at start and sent again) only takes the new state.
    /// </summary>
    public override void AddPlayer(DungeonPlayerInfo kData)
    {
        if (mTanks.ContainsKey(kData.player_id))
        {
            UpdateSyncData(kData);
            return;
        }
        bool mine = kData.player_id == PlayerData.instance.playerId;
        GameObject tank = Instantiate(mine ? MyTankObj : OtherTankObj) as GameObject;
        tank.name = "Tank" + kData.player_id;
        PlayerController player = tank.GetComponent<PlayerController>();
        player.isMainRole = mine;
        InitTankPos(tank, kData, false);
        TankController tankCtl = tank.GetComponent<TankController>();
        tankCtl.InitTankData(kData);
        tankCtl.StartCoroutine(tankCtl.InitStateEffect());
        player.InitTankData(mUI != null ? mUI.CreateHpBar() : null, null);
        mTanks[kData.player_id] = tank;
        if (mine)
        {
            tank.AddComponent<PlayerTankController>().InitTankController(tankCtl);
            CameraSmoothFollow.Instance.SetTarget(player.tankCameraTag, tankCtl, false);
        }
        if (OnAddListener != null)
            OnAddListener(mine, kData, tank);
    }

    /// <summary>
    /// At the scene's born place of that number ("BornPlace/<n>").
    /// </summary>
    public override void InitTankPos(GameObject tank, DungeonPlayerInfo kData, bool isReborn)
    {
        GameObject places = GameObject.Find("BornPlace");
        Transform place = places != null ? places.transform.Find(kData.born_place.ToString()) : null;
        if (place == null)
            return;
        tank.transform.position = place.position;
        tank.transform.rotation = place.rotation;
    }

    public override void RemovePlayer(uint iPlayerId)
    {
        GameObject tank = FindTankObject(iPlayerId);
        mTanks.Remove(iPlayerId);
        mCmds.Remove(iPlayerId);
        if (tank == null)
            return;
        Destroy(tank);
        if (OnRemoveListener != null)
            OnRemoveListener(iPlayerId, tank);
    }

    /// <summary>
    /// The new state on the tank; hp lost since its last state shows as damage.
    /// </summary>
    public override void UpdateSyncData(DungeonPlayerInfo kPlayer)
    {
        GameObject tank = FindTankObject(kPlayer.player_id);
        if (tank == null)
            return;
        TankController tankCtl = tank.GetComponent<TankController>();
        int hp = tankCtl.SyncPlayerInfo != null ? tankCtl.SyncPlayerInfo.hp : kPlayer.hp;
        tankCtl.UpdateSyncData(kPlayer);
        if (kPlayer.hp < hp)
            tankCtl.OnDamage(hp - kPlayer.hp);
    }

    /// <summary>
    /// Another player's frame: its tank goes to the frame's place and heading, keeps its command until
    /// the next frame, and fires the frame's shot. A pick takes the drop for every player.
    /// </summary>
    public override void OnFrameSync(DungeonPlayerInfo kPlayer, PlayerFrameSyncInfo kData)
    {
        if (kData.pick_id != 0)
            SyncPickItem(kData.pick_id);
        GameObject tank = FindTankObject(kData.playerid);
        if (tank == null || kData.playerid == PlayerData.instance.playerId)
            return;
        TankController tankCtl = tank.GetComponent<TankController>();
        tankCtl.LastReceivedFrame = kData.frameid;
        tank.transform.position = DecompressPos(new Vector3(kData.posx, 0f, kData.posz));
        Vector3 face = DecompressDir(new Vector3(kData.facex, 0f, kData.facez));
        if (face.sqrMagnitude > 0.01f)
            tank.transform.forward = face;
        mCmds[kData.playerid] = kData.cmd;
        if (kData.fire != 0)
        {
            Vector3 hitpos = DecompressPos(new Vector3(kData.target_posx, 0f, kData.target_posz));
            tankCtl.playerCtl.fireBulletController.SyncFire(kData.playerid, hitpos, FindTankObject(kData.targetid), kData.hit_position, kData.uesgoldammo != 0);
        }
    }

    #endregion

    #region 操作

    /// <summary>
    /// The joystick drives the own tank (its dead zone: TankController.NormalizeMoveDir); the other
    /// tanks go on with their last command while they live.
    /// </summary>
    public override void Update()
    {
        foreach (KeyValuePair<uint, uint> cmd in mCmds)
        {
            GameObject other = FindTankObject(cmd.Key);
            if (other != null && !other.GetComponent<TankController>().isDead)
                other.GetComponent<TankController>().TankMove(TankController.GetCmdMoveDir(cmd.Value));
        }
        TankController tankCtl = MainTank();
        if (tankCtl == null)
            return;
        Vector3 offset = new Vector3(mAxis.x, mAxis.y, 0f);
        uint moveCmd = TankController.NormalizeMoveDir(ref offset);
        tankCtl.TankMove(offset);
        if (moveCmd != mLastCmd || (moveCmd != 0 && Time.time >= mNextSync))
            SendFrame(tankCtl, moveCmd, null, Vector3.zero, 0, false, 0);
    }

    TankController MainTank()
    {
        GameObject tank = FindMainRole();
        TankController tankCtl = tank != null ? tank.GetComponent<TankController>() : null;
        return tankCtl != null && !tankCtl.isDead ? tankCtl : null;
    }

    /// <summary>
    /// The fire button: the own tank's shot along its gun; the frame names what it hit.
    /// </summary>
    void Fire(bool useGoldAmmo)
    {
        TankController tankCtl = MainTank();
        if (tankCtl == null)
            return;
        PlayerController player = tankCtl.playerCtl;
        Vector3 hitpos;
        uint hitPosition;
        GameObject target = player.fireBulletController.Fire(PlayerData.instance.playerId, player.RaycastPoint, player.RaycastDirection, out hitpos, out hitPosition, useGoldAmmo);
        SendFrame(tankCtl, mLastCmd, target, hitpos, hitPosition, true, useGoldAmmo ? 1u : 0u);
    }

    /// <summary>
    /// The own tank ran over a drop: the pick goes out in a frame; the drop goes when the frame comes back.
    /// </summary>
    void PickItem(uint itemId)
    {
        TankController tankCtl = MainTank();
        if (tankCtl != null)
            SendFrame(tankCtl, mLastCmd, null, Vector3.zero, 0, false, 0, itemId);
    }

    void SendFrame(TankController tankCtl, uint moveCmd, GameObject target, Vector3 hitpos, uint hitPosition, bool fire, uint goldAmmo, uint pickId = 0)
    {
        PlayerFrameSyncInfo frame = new PlayerFrameSyncInfo();
        frame.frameid = DungeonManager.instance.GetCurrentFrame();
        frame.playerid = PlayerData.instance.playerId;
        Vector3 pos = CompressPos(tankCtl.CacheTransform.position);
        Vector3 face = CompressDir(tankCtl.CacheTransform.forward);
        frame.posx = (uint)pos.x;
        frame.posz = (uint)pos.z;
        frame.facex = (uint)face.x;
        frame.facez = (uint)face.z;
        frame.cmd = moveCmd;
        frame.pick_id = pickId;
        if (fire)
        {
            TankController targetTank = target != null ? target.GetComponent<TankController>() : null;
            Vector3 end = CompressPos(hitpos);
            frame.fire = 1;
            frame.targetid = targetTank != null ? targetTank.PlayerId : 0;
            frame.target_posx = (uint)end.x;
            frame.target_posz = (uint)end.z;
            frame.hit_position = hitPosition;
            frame.uesgoldammo = goldAmmo;
        }
        MsgRequestFrameSync msg = new MsgRequestFrameSync();
        msg.data.Add(frame);
        OzTcpClient.instance.SendMsg(msg);
        mLastCmd = moveCmd;
        mNextSync = Time.time + SYNC_INTERVAL;
    }

    #endregion

    #region 掉落

    public override DropItem AddPickItem(PickItemInfo kInfo)
    {
        return mDrops != null ? mDrops.AddItem(kInfo) : null;
    }

    public override void SyncPickItem(uint itemId)
    {
        if (mDrops != null)
            mDrops.SyncPickItem(itemId);
    }

    public override void AddAirPlane()
    {
        if (mDrops != null)
            mDrops.AddAirPlane();
    }

    #endregion
}
