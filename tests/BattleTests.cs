/*
 * Drives a two-player battle end to end and checks the battle views' scripts on their own.
 * BattleTests logs the host in and brings in a second player through Peer, a raw TCP link to the
 * stub server. Both players enter a dungeon the server starts, and the test then drives the
 * joystick, fire, scoreboard, sniper view and game over through host input and server messages.
 * BattleScriptTests loads prefabs or the game scene directly and pushes messages through
 * OzTcpClient.FireMsg. Each step advances frames before it asserts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ClientHost;
using game_common.net_msg;
using GameServerStub;
using OzNet.Client;
using ProtoBuf.Net;
using Tests.Support;
using UnityEngine;
using Xunit;
using Server = GameServerStub.Program;

/// <summary>
/// A battle (J10) from the program: the host's player and a second player on a raw link, on the server's invite.
/// </summary>
public class BattleTests : HostTest
{
    /// <summary>A player logged in to the scene on a raw link, with the code select line would issue.</summary>
    sealed class Peer : IDisposable
    {
        /// <summary>
        /// The link connects to the stub server when the Peer is built, so the server must already
        /// be listening.
        /// </summary>
        readonly TcpClient mLink = new TcpClient("127.0.0.1", Server.Port);
        /// <summary>
        /// The player record is created in the server's state first, so the scene login below can
        /// carry a code the server issued for it.
        /// </summary>
        public readonly GameServerStub.PlayerRecord Player = Server.State.Create("bob", 1, "Bob", 0);
        public readonly ConcurrentQueue<Msg> Got = new ConcurrentQueue<Msg>();

        public Peer()
        {
            // A background reader decodes frames into Got until Frames.Read returns null or the
            // stream throws. Closing the link in Dispose makes the read throw, and the swallowed
            // exception ends the thread.
            new Thread(() => { try { for (Frames.Frame f; (f = Frames.Read(mLink.GetStream(), Server.Factory)) != null;) Got.Enqueue(f.Msg); } catch (Exception) { } }) { IsBackground = true }.Start();
            // The scene login is sent at once. Session stays null until the server has handled it,
            // which is why callers wait for it.
            Send(new MsgSceneLogin { playerid = Player.PlayerId, verifycode = Server.State.IssueCode(Player) });
        }

        /// <summary>
        /// The server's session whose scene player is this peer, found by player id, or null before
        /// the login is handled.
        /// </summary>
        public Session Session => Server.Sessions().FirstOrDefault(x => x.ScenePlayerId == Player.PlayerId);
        /// <summary>
        /// Every frame entry the server relayed to this peer for the given player, in order of
        /// arrival, across all the frame sync messages received so far.
        /// </summary>
        public IEnumerable<PlayerFrameSyncInfo> Relayed(uint player) => Got.OfType<MsgNotifyFrameSync>().SelectMany(m => m.data).Where(f => f.playerid == player);
        public void Send(Msg msg) { byte[] frame = Frames.Encode(msg); mLink.GetStream().Write(frame, 0, frame.Length); }
        // A frame at (200, z) facing along z (the fixed point the client's CompressPos shares: 1/100, +1000), maybe a shot.
        public void Frame(float z, float face, uint target = 0) => Send(new MsgRequestFrameSync { data = { new PlayerFrameSyncInfo {
            // Positions and facings use the fixed point in the comment above: value = (coordinate
            // + 1000) × 100. For example, z = 225 gives 122500, face = -1 gives 99900, and 120000
            // and 100000 are x = 200 and face x = 0. A nonzero target sets fire to 1.
            posx = 120000, posz = (uint)Math.Round((z + 1000) * 100), facex = 100000, facez = (uint)Math.Round((face + 1000) * 100), fire = target != 0 ? 1u : 0, targetid = target } } });
        public void Dispose() => mLink.Close();
    }

    /// <summary>
    /// The tank object GameController holds for a player id, used to check where a player's tank is
    /// or whether it is gone.
    /// </summary>
    static GameObject Tank(uint player) => GameController.instance.FindTankObject(player);

    [Fact]
    public void ABattleOnTheServersInvite_DriveFireScoresSniperAndBackToTheCampAfterTheGameOver()
    {
        Host host = LogIn("ace");
        uint me = PlayerData.instance.playerId;
        Session mine = Server.Sessions().Single(x => x.ScenePlayerId == me);

        // the HUD layout (J5): Fire dragged in the layout editor and saved before the battle
        var setup = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("CommonUI/BattleUISetup"));
        // The editor's drag reads NGUI's current camera, so it is set to the setup view's camera
        // before the touches are sent.
        UICamera.currentCamera = setup.GetComponentInChildren<Camera>(); // NGUI's camera of a touch on the editor
        // In screen terms Fire moves from (1120,160) to (1000,250). On a 1280×720 screen that is
        // (480,-200) to (360,-110), the layout checked later in the HUD.
        Do(host, "touch began 1120 160", "touch moved 1000 250", "touch ended 1000 250", "click BattleUISetup/Submit");

        // an invite to a dungeon the server does not hold: its answer is alerted and nothing loads
        mine.Send(new MsgNotifyInviteEnterDungeon { dungeonid = 99 });
        // The server answers the unknown dungeon with a failure. The client alerts it and stays in
        // the main scene.
        Assert.True(host.WaitFor(() => host.Screen().Contains(Battle.FAIL_NO_DUNGEON), 5), host.Screen());
        Assert.Equal(GameUtil.SCENE_MAIN, Application.loadedLevelName);

        using var bob = new Peer();
        uint bobId = bob.Player.PlayerId;
        // The session only exists once the server has processed Bob's scene login.
        Assert.True(host.WaitFor(() => bob.Session != null, 5));
        // Both sessions are put in one dungeon. Members[1] is Bob, as the HP check below relies
        // on.
        Dungeon dungeon = Battle.Start(false, 300, new List<Session> { mine, bob.Session });
        // a player added while the battle scene loads is replayed once GameController starts
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_LOADING, 5));
        // Ghost is added while the loading scene is up. The count of three tanks below (host, Bob,
        // Ghost) shows the add was replayed once GameController started.
        OzTcpClient.instance.FireMsg(new MsgNotifyPlayerAdd { data = { new DungeonPlayerInfo { player_id = 777, name = "Ghost", born_place = 3, hp = 10, tankdata = new TankData { maxhp = 10 } } } });
        bob.Send(new MsgRequestEnterDungeon { invite_dungeonid = dungeon.Id });
        bob.Send(new MsgRequestLoadOver());
        // Waits up to ten seconds. The output and screen are attached to help diagnose a timeout.
        Assert.True(host.WaitFor(() => GameController.instance != null && GameController.instance.mMapTank.Count == 3, 10), mOutput + host.Screen());
        host.Wait(0.2f);
        string screen = host.Screen();
        Assert.True(new[] { "Joystick [click]", "Fire [click]", "Rank sprite=\"rank\" button [click]", ")Bob\"", ")Ghost\"" }.All(screen.Contains), screen);
        Vector3 fire = Host.Find("UI Root/HUD/Fire").transform.localPosition;
        // The layout saved in the editor before the battle is applied to the HUD's Fire button.
        Assert.Equal("360,-110", fire.x.ToString("0") + "," + fire.y.ToString("0"));
        OzTcpClient.instance.FireMsg(new MsgNotifyPlayerLeave { playerid = 777 });
        host.Wait(0.1f);
        Assert.Null(Tank(777));
        Assert.DoesNotContain("Ghost", host.Screen());

        // a drag up on the joystick drives forward; the server relays the frames' positions
        Transform tank = Tank(me).transform;
        float z = tank.position.z;
        // The finger is held one second 80 pixels above the joystick's start, so the tank keeps
        // driving forward during that time.
        Do(host, "touch began 160 160", "touch moved 160 240", "wait 1", "touch ended 160 240");
        Assert.True(tank.position.z > z + 0.3f, "" + tank.position);
        // More than two distinct z values relayed means several different positions were sent
        // while moving, not just one repeated frame.
        Assert.True(host.WaitFor(() => bob.Relayed(me).Select(f => f.posz).Distinct().Count() > 2, 2));
        // the other player's frame moves its tank here
        bob.Frame(225, -1);
        Assert.True(host.WaitFor(() => Math.Abs(Tank(bobId).transform.position.z - 225) < 0.01f, 2));

        // a shot at Bob's front: his HP bar goes down and the damage text tells the side
        Do(host, "click UI Root/HUD/Fire");
        // The damage text shows 100 and the front side, because Bob's tank faces along z toward
        // the host.
        Assert.True(host.WaitFor(() => host.Screen().Contains("100正装甲命中"), 3), host.Screen());
        // The server's copy of Bob's HP is 900 after the 100 damage hit.
        Assert.Equal(900, dungeon.Members[1].Info.hp);
        UISprite bar = UnityEngine.Object.FindObjectsOfType<HPBarController>().Single(b => b.GetComponentInChildren<UILabel>().text.EndsWith("Bob")).transform.Find("Bar").GetComponent<UISprite>();
        // The bar is found by its label ending in Bob. Its fill drops below 0.95 once the hit is
        // shown.
        Assert.True(host.WaitFor(() => bar.fillAmount < 0.95f, 2), "" + bar.fillAmount);

        // the scoreboard opens and closes with Rank, rows by damage
        Do(host, "click UI Root/HUD/Rank");
        // Rows are taken in index order: the host with 100 damage first, then Bob with none.
        Assert.Equal(new[] { "100", "0" }, UnityEngine.Object.FindObjectsOfType<RankItem>().Where(r => r.gameObject.activeSelf).OrderBy(r => r.index).Select(r => r.transform.Find("Score").GetComponent<UILabel>().text));
        Do(host, "click UI Root/HUD/Rank");
        Assert.Null(Host.Find("BattleRankDialog(Clone)"));

        // the sniper view goes in and out with its scope; a dead tank gets none
        Do(host, "click UI Root/HUD/Sniper");
        Assert.True(CameraSmoothFollow.Instance.IsSniper && Host.Find("UI Root/HUD/SniperScope") != null);
        Do(host, "click UI Root/HUD/Sniper");
        Assert.False(CameraSmoothFollow.Instance.IsSniper);
        // Ten shots from Bob targeting the host, to bring its tank to dead.
        for (int i = 0; i < 10; i++)
            bob.Frame(225, -1, me);
        Assert.True(host.WaitFor(() => PlayerTankController.Instance.isDead, 3));
        // On a dead tank the Sniper button must not enter the sniper view.
        Do(host, "click UI Root/HUD/Sniper");
        Assert.False(CameraSmoothFollow.Instance.IsSniper);

        // game over: the countdown back to the camp, one leave request, the main scene
        Battle.End(dungeon);
        // After the game over, the countdown back to the camp starts at 10.
        Assert.True(host.WaitFor(() => host.Screen().Contains("返回军营10"), 3), host.Screen());
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN && GameObject.Find("Main") != null, 15), mOutput + host.Screen());
        host.Wait(1);
        // Exactly one leave notice for the host reached Bob, so the host sent a single leave
        // request.
        Assert.Single(bob.Got.OfType<MsgNotifyPlayerLeave>(), m => m.playerid == me);
    }
}

/// <summary>The battle scripts on the battle's own views (J10).</summary>
public class BattleScriptTests : ViewTest
{
    [Fact]
    public void AJoystickOffsetSnapsToCommandSteps_TheDeadZoneIsWiderBackward()
    {
        // Each tuple is a raw joystick offset, the command it must snap to, and the snapped
        // offset. GetCmdMoveDir must turn the command back into that same offset. (0,0.15) forward
        // and (0,-0.35) backward both give command 0, so the backward dead zone is wider.
        foreach (var (x, y, cmd, sx, sy) in new[] { (0.5f, 0.8f, 19u, 0.6f, 1f), (0f, 0.25f, 1u, 0f, 0.3f), (0f, 0.15f, 0u, 0f, 0f), (0f, -0.35f, 0u, 0f, 0f), (-0.7f, -0.5f, 53u, -1f, -0.6f) })
        {
            Vector3 offset = new Vector3(x, y, 0f);
            Assert.Equal(cmd, TankController.NormalizeMoveDir(ref offset));
            Assert.Equal(new Vector3(sx, sy, 0f), offset);
            Assert.Equal(offset, TankController.GetCmdMoveDir(cmd));
        }
    }

    static GameObject Tank(Vector3 position, float yaw)
    {
        var tank = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Tank"), position, Quaternion.Euler(0, yaw, 0));
        // One frame lets the prefab's scripts start before the tank is used.
        EngineLoop.RunFrame();
        return tank;
    }

    static GameObject Scenery(Vector3 position)
    {
        var go = new GameObject("Fence");
        go.transform.position = position;
        go.AddComponent<BoxCollider>().size = Vector3.zero;
        // Splash damage removes these components' object: near, 5 units from the hit point, is
        // destroyed; far, 6 units away, stays.
        go.AddComponent<DestroyParameter>();
        go.AddComponent<ObjDestroy>();
        return go;
    }

    [Fact]
    public void AShotTellsFrontFromRear_ItsSplashReachesFiveUnitsNotSix_APooledShellsLaterMissPlaysNoHitSound()
    {
        GameObject mine = Tank(Vector3.zero, 0), target = Tank(new Vector3(0, 0, 20), 180);
        mine.AddComponent<PlayerTankController>();
        PlayerController player = mine.GetComponent<PlayerController>();
        GameObject near = Scenery(new Vector3(5, 1, 17)), far = Scenery(new Vector3(-6, 1, 17));
        AudioSource hitSound = null;
        uint Shoot(float targetYaw)
        {
            target.transform.rotation = Quaternion.Euler(0, targetYaw, 0);
            // The shot from the origin must return the target. The hit point (0,1,17) is 5 units
            // in x from near and 6 from far.
            Assert.Same(target, player.fireBulletController.Fire(1, player.RaycastPoint, player.RaycastDirection, out Vector3 hit, out uint side, false));
            Assert.Equal(new Vector3(0, 1, 17), hit);
            Frames(0.2f);
            // The hit sound plays on the first pooled tank source of the sound manager.
            hitSound = GameObject.Find("_Sound_").transform.Find("TankAudio0").GetComponent<AudioSource>();
            Assert.True(hitSound.isPlaying);
            // 1.1 more seconds let the sound end, so the next shot starts from an idle source.
            Frames(1.1f);
            return side;
        }
        // Side 1 when the target's front faces the shooter, side 3 when its rear does.
        Assert.Equal(1u, Shoot(180)); // its front faces the shot: 正
        Assert.True(near == null && far != null);
        Assert.Equal(3u, Shoot(0)); // its rear: 后

        // the same pooled shell, fired by the other tank, misses close by
        target.GetComponent<PlayerController>().fireBulletController.SyncFire(2, new Vector3(5, 0, 5), null, 0, false);
        Frames(0.5f);
        Assert.False(hitSound.isPlaying);
    }

    /// <summary>
    /// Writes the player straight into DungeonManager's map and returns it. born_place is set equal
    /// to the id.
    /// </summary>
    static DungeonPlayerData Player(uint id, uint camp, uint damage, uint score) => DungeonManager.instance.mMapPlayer[id] = new DungeonPlayerData
        { player_id = id, name = "P" + id, camp = camp, damagesum = damage, add_score = score, hp = 100, born_place = (int)id, tankdata = new TankData { maxhp = 100 } };

    /// <summary>
    /// Rows in index order, each label with its first four characters dropped so only the name is
    /// left.
    /// </summary>
    static string[] Names(string rows) => Host.Find(rows).GetComponentsInChildren<RankItem>().OrderBy(r => r.index).Select(r => r.transform.Find("Name").GetComponent<UILabel>().text.Substring(4)).ToArray();

    [Fact]
    public void ScoreboardsRankByDamageOrTeamScore_TheCaptureBarShowsItsEnds()
    {
        DungeonManager.instance.SetBattleType((uint)BattleType.TEAM);
        PlayerData.instance.playerId = 1;
        PlayerData.instance.myCamp = 1;
        ClientHost.SceneLoader.Load(GameUtil.SCENE_GAME_0);
        Frames(0.1f);
        foreach (var (progress, result) in new[] { (0, "占领失败"), (200, "占领成功") })
        {
            // Progress 0 and 200 give the two capture results. Tank counts 0, 1, 2 hide only the
            // Ally2 slot.
            OzTcpClient.instance.FireMsg(new MsgUpdateBaseRangeInfo { progressbar = progress, tanknum = { 0, 1, 2 } });
            Assert.Equal(result, Label("UI Root/HUD/TeamInfo/Result"));
        }
        Assert.Equal(new[] { true, false, true, true }, new[] { "Ally1", "Ally2", "Enemy1", "Enemy2" }.Select(n => Host.Find("UI Root/HUD/TeamInfo/" + n) != null));

        Player(1, 1, 50, 100);
        Player(2, 2, 200, 100);
        DungeonPlayerData third = Player(3, 1, 100, 0);
        NGUITools.AddChild(Host.Find("UI Root/HUD"), Resources.Load<GameObject>("CommonUI/BattleRankDialog"));
        GameObject team = NGUITools.AddChild(Host.Find("UI Root/HUD"), Resources.Load<GameObject>("CommonUI/BattleTeamRankDialog"));
        Frames(0.1f);
        // By damage: P2 200, P3 100, P1 50.
        Assert.Equal(new[] { "P2", "P3", "P1" }, Names("BattleRankDialog(Clone)/Items"));
        // Both camps total a score of 100 (camp 1: 100 + 0, camp 2: 100), so the team title is the
        // tie.
        Assert.Equal("平局", Label("BattleTeamRankDialog(Clone)/Title"));
        foreach (var (state, title) in new[] { (GameSceneManager.GameState.GAME, "我方领先"), (GameSceneManager.GameState.GAME_OVER, "战斗胜利") })
        {
            // Each pass adds 60 to camp 1's total, giving 160 and then 220 against 100. The title
            // is expected to follow the state: the leading title during GAME, the victory title at
            // GAME_OVER.
            third.add_score += 60;
            GameSceneManager.instance.SceneState = state;
            DungeonManager.OnPlayerChange();
            Frames(2.1f);
            Assert.Equal(title, Label("BattleTeamRankDialog(Clone)/Title"));
        }
        // Camp 1 rows only: P3 ahead of P1.
        Assert.Equal(new[] { "P3", "P1" }, Names("BattleTeamRankDialog(Clone)/Team1"));
    }

    [Fact]
    public void ThePlaneFliesOverAndGoes_ADropLandsAndIsPickedUpOnce()
    {
        GameSceneManager.instance.OnInit();
        PlayerData.instance.playerId = 1;
        ClientHost.SceneLoader.Load(GameUtil.SCENE_GAME_0);
        Frames(0.1f);
        OzTcpClient.instance.FireMsg(new MsgNotifyPickItemPrepared());
        AirPlane plane = UnityEngine.Object.FindObjectOfType<AirPlane>();
        // Ten seconds for the plane to fly over. It ends inactive and back under the pool.
        Frames(10.1f);
        Assert.False(plane.gameObject.activeSelf);
        Assert.Equal("_Pool_", plane.transform.parent.name);

        OzTcpClient.instance.FireMsg(new MsgNotifyAddPickItem { data = new PickItemInfo { id = 5, type = 1, born_place = 1, time = 60 } });
        DropItemController drops = UnityEngine.Object.FindObjectOfType<DropItemController>();
        DropItem drop = drops.DropItems.Single();
        // The drop stays hidden while it comes down under its parachute. It shows at born place
        // 1's spot after two seconds.
        Assert.False(drop.gameObject.activeSelf); // under its parachute
        Frames(2.1f);
        Assert.Equal(new Vector3(200, 1, 222), drop.transform.position);

        var picks = new List<uint>();
        PlayerTankController.OnMainPlayerPickupDropItem += picks.Add;
        OzTcpClient.instance.FireMsg(new MsgNotifyPlayerAdd { data = { new DungeonPlayerInfo { player_id = 1, born_place = 2, hp = 100, tankdata = new TankData { maxhp = 100 } } } });
        // The main tank, added at born place 2, is moved so its box covers the drop at
        // (200,1,222).
        GameController.instance.FindMainRole().transform.position = new Vector3(200, 0, 224); // its box over the drop
        Frames(0.5f);
        // The pickup event fired once, for item 5.
        Assert.Equal(new[] { 5u }, picks);
        for (int i = 0; i < 2; i++)
            OzTcpClient.instance.FireMsg(new MsgNotifyFrameSync { data = { new PlayerFrameSyncInfo { playerid = 1, pick_id = 5 } } });
        Assert.False(drop.gameObject.activeSelf);
        Assert.Empty(drops.DropItems);
        Assert.Null(DungeonManager.instance.GetItem(5));
    }
}
