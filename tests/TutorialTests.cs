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
    readonly List<Msg> mSent = new List<Msg>();
    readonly List<TutorialManager.TutorialState> mStates = new List<TutorialManager.TutorialState>();

    public TutorialTests()
    {
        Connector.OnDebugMsg += OnMsg;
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

    [Fact]
    public void OneEventPerChange_ExitRefusedBeforeMoveAndWhileAWindowIsOpen()
    {
        Host host = LogIn("exit");
        TutorialManager tutorial = TutorialManager.Instance;
        Assert.False(tutorial.IsPlayTutorial); // the server's action 2: finished
        tutorial.SetTutorialState(TutorialManager.TutorialState.Welcome);
        tutorial.SetTutorialState(TutorialManager.TutorialState.Welcome);
        Assert.Equal(new[] { TutorialManager.TutorialState.Welcome }, mStates);

        tutorial.ExitTutorial();
        Assert.False(Dialog.IsShowWindow);
        tutorial.SetTutorialState(TutorialManager.TutorialState.Move);
        tutorial.ShowTutorialFire(null);
        tutorial.ExitTutorial();
        host.Frame();
        Assert.Null(Host.Find("TutorialExitDialog(Clone)"));
        Assert.True(host.WaitFor(() => !Dialog.IsShowWindow, 7)); // the step window closes itself after 5 s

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
        host.Wait(0.2f);
        Assert.Equal(2, GuideCommon.iCurrentStep);
        Assert.True(modal.activeSelf);

        Notice.OnResponseGuildStepComplete.Fire(1); // a step behind, and the team step: no request
        Notice.OnResponseGuildStepComplete.Fire(GuideCommon.BATLE_TEAM_MSG);
        Assert.Single(Sent<MsgPlayerGuideStep>());
        Assert.False(modal.activeSelf);

        GuideCommon.iCurrentStep = GuideCommon.MAX_STEP;
        Notice.OnResponseGuildStepComplete.Fire(GuideCommon.MAX_STEP);
        Assert.True(host.WaitFor(() => LocalData.instance.GetBoolValue("New_Guide_Player"), 5));
        Assert.Equal(GuideCommon.MAX_STEP + 1, me.GuideStep);
        Assert.False(modal.activeSelf);
    }
}
