using System.Collections.Generic;
using System.Linq;
using ClientHost;
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle tutorial (TutorialManager) and the main screen's guide (NewPlayerGuideManager), logged in
/// through the host against the server stand-in; what the client sends is seen on the connector's hook.
/// </summary>
public class TutorialTests : HostTest
{
    /// <summary>
    /// Filled by OnMsg with sent messages only; both reads and writes lock the list.
    /// </summary>
    readonly List<Msg> mSent = new List<Msg>();
    readonly List<TutorialManager.TutorialState> mStates = new List<TutorialManager.TutorialState>();

    public TutorialTests()
    {
        Connector.OnDebugMsg += OnMsg;
        // The method group makes a delegate equal to the one unsubscribed in Dispose, so the -=
        // there removes this handler.
        TutorialManager.OnTutorialStateChange += mStates.Add;
    }

    void OnMsg(Msg msg, bool send) { if (send) lock (mSent) mSent.Add(msg); }

    List<T> Sent<T>() where T : Msg { lock (mSent) return mSent.OfType<T>().ToList(); }

    public override void Dispose()
    {
        Connector.OnDebugMsg -= OnMsg;
        TutorialManager.OnTutorialStateChange -= mStates.Add;
        GameServerStub.Program.NoTutorial = true;
        base.Dispose();
    }

    TutorialManager.TutorialState State => TutorialManager.Instance.tutorialState;

    // The joystick held off its centre (screen pixels) until the condition holds, then let go.
    static void Drive(Host host, int dx, int dy, System.Func<bool> until)
    {
        // Presses at (160, 160) and drags by dx, dy; for example, dy = 80 holds the stick at (160,
        // 240) while frames run.
        Do(host, "touch began 160 160", "touch moved " + (160 + dx) + " " + (160 + dy));
        Assert.True(host.WaitFor(until, 10), host.Screen());
        Do(host, "touch ended 160 160");
    }

    static bool Facing(Vector3 at)
    {
        Transform me = GameController.instance.FindMainRole().transform;
        Vector3 way = at - me.position;
        // Height is ignored, so only the horizontal direction counts, within 2 degrees.
        way.y = 0;
        return Vector3.Angle(me.forward, way) < 2f;
    }

    static Vector3 Tank(uint id) => GameController.instance.FindTankObject(id).transform.position;

    void Window(Host host, string name)
    {
        // The window must show up within 3 seconds as a clone of its prefab.
        Assert.True(host.WaitFor(() => Host.Find(name + "(Clone)") != null, 3), mOutput + host.Screen());
        Do(host, "wait 0.5", "click PopModal", "wait 0.5"); // a click anywhere goes on
    }

    [Fact]
    public void ANewPlayerIsWalkedThroughTheTutorialToTheMainScene_TheNextLoginGoesStraightThere()
    {
        GameServerStub.Program.NoTutorial = false;
        Host host = Run();
        Do(host, "click " + Enter, "type " + Account + " rookie", "click " + Login);
        // Moving is the first state that needs input; it has up to 15 seconds to arrive.
        Assert.True(host.WaitFor(() => State == TutorialManager.TutorialState.Move, 15), mOutput + host.Screen());
        Assert.Equal(GameUtil.SCENE_TUTORIAL, Application.loadedLevelName);
        string screen = host.Screen();
        // The screen dump must show the joystick tutorial, its prompt text and the clickable
        // joystick and fire controls, but no sniper control.
        Assert.True(new[] { "TutorialJoystick(Clone)", "移动到指定位置", "Joystick [click]", "Fire [click]" }.All(screen.Contains), screen);
        Assert.DoesNotContain("Sniper", screen);

        Drive(host, 0, 80, () => State == TutorialManager.TutorialState.ArrivePos);
        Window(host, "TutorialTargetFinish");
        Drive(host, 0, 80, () => State == TutorialManager.TutorialState.ArriveFirePos);
        Window(host, "TutorialFire");
        Assert.Contains("攻击敌人坦克", host.Screen());
        Drive(host, 80, 0, () => Facing(Tank(TutorialConfig.FIXED_TANK_ID))); // the lock: the gun on the fixed tank
        Window(host, "TutorialStartFire");
        Do(host, "click UI Root/HUD/Fire");
        // The fire button moves the tutorial to FireFree within 2 seconds.
        Assert.True(host.WaitFor(() => State == TutorialManager.TutorialState.FireFree, 2), host.Screen());
        Assert.Contains("TutorialJoystickFire(Clone)", host.Screen());
        Drive(host, -80, 0, () => Facing(Tank(TutorialConfig.AI_TANK_ID)));
        Assert.True(host.WaitFor(() => State == TutorialManager.TutorialState.Aim2, 2));
        Do(host, "click UI Root/HUD/Fire");
        Window(host, "TutorialTargetFinish");
        // The list is captured once, and its Count is read live on each frame of the wait.
        var drops = Object.FindObjectOfType<DropItemController>().DropItems;
        Assert.True(host.WaitFor(() => drops.Count == 1, 5), host.Screen());
        Assert.Contains("TutorialDropItem(Clone)", host.Screen());
        Drive(host, -80, 0, () => Facing(drops[0].transform.position));
        Drive(host, 0, 80, () => Host.Find("TutorialTargetFinish(Clone)") != null); // over the drop
        Window(host, "TutorialTargetFinish");
        Window(host, "TutorialAirplane");
        // Exactly one MsgNewbieGuild has been sent by the time the airplane window shows, and it
        // carries action 2.
        Assert.Equal(2, Assert.Single(Sent<MsgNewbieGuild>()).action);
        Window(host, "TutorialFinishEffect");
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN && GameObject.Find("Main") != null, 10), mOutput + host.Screen());
        Assert.False(TutorialManager.Instance.IsPlayTutorial);
        Assert.True(GameServerStub.Program.State.FindPlayer(PlayerData.instance.playerId).TutorialDone);
        // Every state in order, each recorded once.
        Assert.Equal("Welcome Move ArrivePos Move2 ArriveFirePos LockTarget Aim1 Fire FireFree Aim2 DropItem AirPlane FinishBattleTutorial Finish", string.Join(" ", mStates));

        // A second login with the same account must reach the main scene directly, since LogIn
        // asserts that.
        LogIn("rookie");
    }

    [Fact]
    public void OneEventPerChange_ExitRefusedBeforeMoveAndWhileAWindowIsOpen()
    {
        Host host = LogIn("exit");
        TutorialManager tutorial = TutorialManager.Instance;
        Assert.False(tutorial.IsPlayTutorial); // the server's action 2: finished
        // Setting the same state twice raises the change event only once.
        tutorial.SetTutorialState(TutorialManager.TutorialState.Welcome);
        tutorial.SetTutorialState(TutorialManager.TutorialState.Welcome);
        Assert.Equal(new[] { TutorialManager.TutorialState.Welcome }, mStates);

        // Before Move, asking to exit opens no dialog.
        tutorial.ExitTutorial();
        Assert.False(Dialog.IsShowWindow);
        // After Move, a step window is open, and exiting is refused while it shows.
        tutorial.SetTutorialState(TutorialManager.TutorialState.Move);
        tutorial.ShowTutorialFire(null);
        tutorial.ExitTutorial();
        host.Frame();
        Assert.Null(Host.Find("TutorialExitDialog(Clone)"));
        Assert.True(host.WaitFor(() => !Dialog.IsShowWindow, 7)); // the step window closes itself after 5 s

        // With no window open, exiting shows the confirm dialog, and OK sends action 2 and sets
        // the local flag.
        tutorial.ExitTutorial();
        Do(host, "wait 0.5", "click TutorialExitDialog(Clone)/OK", "wait 0.5");
        Assert.Equal(2, Assert.Single(Sent<MsgNewbieGuild>()).action);
        Assert.True(LocalData.instance.GetBoolValue(LocalData.DataType.NewGuild));
        Assert.Single(Sent<MsgChangeNameNeedMoney>()); // from the main view: the rename's cost, no scene load
    }

    [Fact]
    public void TheGuideTakesThePushedStep_ACompletionRequestsTheNextOnce_PastTheLastItEnds()
    {
        Host host = LogIn("guide");
        var me = GameServerStub.Program.State.FindPlayer(PlayerData.instance.playerId);
        Assert.Equal(1, GuideCommon.iCurrentStep); // pushed with the login, handed on by the main screen
        GameObject modal = Host.Find("NewPlayerGuide").transform.Find("Modal").gameObject;

        Notice.OnResponseGuildStepComplete.Fire(1);
        Assert.Equal(2, GuideCommon.iCurrentStep);
        MsgPlayerGuideStep sent = Assert.Single(Sent<MsgPlayerGuideStep>());
        Assert.Equal((1, 1), (sent.step, sent.action));
        Assert.True(host.WaitFor(() => me.GuideStep == 2, 5));
        // After another 0.2 s the step is still 2, so the server's reply did not move it forward
        // again, and the modal is showing.
        host.Wait(0.2f);
        Assert.Equal(2, GuideCommon.iCurrentStep);
        Assert.True(modal.activeSelf);

        Notice.OnResponseGuildStepComplete.Fire(1); // a step behind, and the team step: no request
        Notice.OnResponseGuildStepComplete.Fire(GuideCommon.BATLE_TEAM_MSG);
        Assert.Single(Sent<MsgPlayerGuideStep>());
        // The team step hides the modal.
        Assert.False(modal.activeSelf);

        // Completing the last step ends the guide: the local flag is set, the server's step
        // becomes one past the last, and the modal stays hidden.
        GuideCommon.iCurrentStep = GuideCommon.MAX_STEP;
        Notice.OnResponseGuildStepComplete.Fire(GuideCommon.MAX_STEP);
        Assert.True(host.WaitFor(() => LocalData.instance.GetBoolValue("New_Guide_Player"), 5));
        Assert.Equal(GuideCommon.MAX_STEP + 1, me.GuideStep);
        Assert.False(modal.activeSelf);
    }
}

/// <summary>The tutorial's scene scripts on their own objects (J11).</summary>
public class TutorialScriptTests : ViewTest
{
    /// <summary>
    /// A 4-unit cube centred 2 units up. As a trigger it detects things entering it; otherwise it
    /// is a solid target.
    /// </summary>
    static GameObject Box(float x, float z, bool trigger)
    {
        var go = new GameObject("Target");
        go.transform.position = new Vector3(x, 2, z);
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(4, 4, 4);
        box.isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// A tank from the prefab at ground height, unrotated.
    /// </summary>
    static GameObject Tank(float x, float z) => Object.Instantiate(Resources.Load<GameObject>("Prefabs/Tank"), new Vector3(x, 0, z), Quaternion.identity);

    [Fact]
    public void TheGunsLineOnAnAimTargetSetsAim1_AMoveTargetCallsBackOnce()
    {
        // One target lies along +x and one along +z from the origin.
        GameObject side = Box(10, 0, false), ahead = Box(0, 10, false);
        side.AddComponent<TutorialAimTarget>();
        ahead.AddComponent<TutorialAimTarget>();
        Tank(0, 0); // its turret (paotai) along +z
        Frames(0.1f);
        // Only the target in the gun's line is hit: the state becomes Aim1 and that target is
        // destroyed, while Unity's == null check shows the side target still exists.
        Assert.Equal(TutorialManager.TutorialState.Aim1, TutorialManager.Instance.tutorialState);
        Assert.True(ahead == null && side != null);

        int arrived = 0;
        GameObject target = Box(0, 30, true);
        // Show takes the callback that runs when a tank arrives in the trigger.
        target.AddComponent<TutorialMoveTarget>().Show(() => arrived++);
        Tank(0, 30);
        Tank(1, 30); // two at once
        Frames(0.1f);
        // Two tanks arriving in the same frame still give one callback, and the target is
        // destroyed afterwards.
        Assert.Equal(1, arrived);
        Assert.True(target == null);
    }
}
