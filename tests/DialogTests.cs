/*
 * Drives the dialog layer through its static Dialog calls and clicks on the views they build,
 * checking labels, modal state, timeouts, toast pooling and the reward and effect pop-ups. Before
 * each test the constructor clears windows left by the last one and builds a UI Root with a
 * Popup-tagged widget; each test then shows windows, advances time with Frames or
 * EngineLoop.RunFrame, clicks by hierarchy path and reads what is left through Host.Find and
 * Label.
 */
using System.Collections.Generic;
using System.Linq;
using ClientHost;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>The dialogs (J7) under a UI root with a Popup container, on the repository's views.</summary>
public class DialogTests : ViewTest
{
    /// <summary>
    /// Every test gets a fresh root holding one child widget tagged Popup, the container the
    /// dialogs are placed under.
    /// </summary>
    public DialogTests()
    {
        Dialog.ClearAllWindow(true); // the last test's windows are gone with its engine
        GameObject root = new GameObject("UI Root");
        root.AddComponent<UIRoot>();
        NGUITools.AddChild<UIWidget>(root).gameObject.tag = "Popup";
    }

    [Fact]
    public void MessageBoxShowsOncePerTextCallsBackOnceAndKeepsTheModalLayerUntilTheLastCloses()
    {
        int oks = 0;
        // The callback counts only Ok results; an empty cancel text leaves a single OK button,
        // which the asserts below find centred at x 0 with no Cancel.
        Dialog.ShowMessage("a", null, s => oks += s == DialogState.Ok ? 1 : 0, "好", "");
        // Same text as the open box: only one window is found, still carrying the first call's OK
        // label, so this call adds nothing.
        Dialog.ShowMessage("a");
        Frames(0.3f);
        Assert.Single(Object.FindObjectsOfType<MessageWindow>());
        Assert.Equal("提示", Label("DialogMessage(Clone)/Title"));
        Assert.Equal("好", Label("DialogMessage(Clone)/OK/Label"));
        Assert.Null(Host.Find("DialogMessage(Clone)/Cancel"));
        Assert.Equal(0f, Host.Find("DialogMessage(Clone)/OK").transform.localPosition.x);
        Assert.NotNull(Host.Find("PopModal"));
        Click("DialogMessage(Clone)/OK");
        // A second click on the same OK still leaves oks at 1, so a box calls back once.
        Click("DialogMessage(Clone)/OK");
        Frames(0.3f);
        Assert.Equal(1, oks);
        Assert.Null(Host.Find("DialogMessage(Clone)"));
        Assert.Null(Host.Find("PopModal"));

        Dialog.ShowMessage("b");
        // A different text replaces the open box instead of stacking, so only "c" is found.
        Dialog.ShowMessage("c"); // closes "b"
        Frames(0.3f);
        Assert.Equal("c", Label("DialogMessage(Clone)/Content"));
        // Without a cancel text argument the box gets a Cancel button with the default label.
        Assert.Equal("取消", Label("DialogMessage(Clone)/Cancel/Label"));
        Assert.NotNull(Host.Find("PopModal"));
        Click("DialogMessage(Clone)/Cancel");
        Frames(0.3f);
        // Closing the last box clears Dialog.IsModal as well as removing PopModal.
        Assert.False(Dialog.IsModal);
        Assert.Null(Host.Find("PopModal"));
    }

    [Fact]
    public void CheckBoxReportsTheButtonAndTheTick()
    {
        var got = new List<(DialogState, bool)>();
        Dialog.ShowCheckMessage("c", "t", (s, c) => got.Add((s, c)));
        Frames(0.3f);
        Assert.Equal("t", Label("DialogCheck(Clone)/Title"));
        // The tick is set before OK, so the one report is (Ok, true).
        Click("DialogCheck(Clone)/Check");
        Click("DialogCheck(Clone)/OK");
        Frames(0.3f);
        Assert.Equal(new[] { (DialogState.Ok, true) }, got);
    }

    [Fact]
    public void WaitingClosesAfterItsTimeAndIsNotShownOverTheReconnectNotice()
    {
        // The 1-second timeout has passed after 1.1 seconds of frames, and the waiting view is
        // gone.
        Dialog.ShowWaiting("w", 1f);
        EngineLoop.RunFrame();
        Assert.Equal("w", Label("WaitPanel/Waiting(Clone)/Label"));
        Frames(1.1f);
        Assert.Null(Host.Find("Waiting(Clone)"));

        Dialog.ShowReconnect();
        // While the reconnect notice is up, a waiting request builds nothing; CloseReconnect then
        // leaves no notice behind.
        Dialog.ShowWaiting("w");
        Assert.Null(Host.Find("Waiting(Clone)"));
        Dialog.CloseReconnect();
    }

    [Fact]
    public void ToastsKeepThreeInASlotAndAnEndedOneIsReused()
    {
        // The first item is kept to watch it end and come back from the pool.
        Dialog.Alert("t0", Color.white, AlertType.TOP);
        GameObject first = Host.Find("AlerPanel/Table/AlertItem(Clone)");
        // Four toasts in the TOP slot: only three are kept, so t0 ends.
        for (int i = 1; i < 4; i++)
            Dialog.Alert("t" + i, Color.white, AlertType.TOP);
        EngineLoop.RunFrame();
        Assert.Equal(new[] { "t1", "t2", "t3" }, Host.Find("AlerPanel/Table").GetComponentsInChildren<UILabel>().Select(l => l.text));
        Assert.False(first.activeSelf); // the oldest ended, kept by the pool
        // Expected y, top to bottom t1, t2, t3: with a bottom of 0 they read 100, 50, 0.
        Frames(0.2f); // the shifts, all made in one frame, end 50 apart
        float[] y = Host.Find("AlerPanel/Table").GetComponentsInChildren<ShowedDialog>().Select(d => d.transform.localPosition.y).ToArray();
        Assert.Equal(new[] { y[2] + 100, y[2] + 50, y[2] }, y);

        // A BUTTOM toast takes the ended item, reactivating the same object with the new text.
        Dialog.Alert("t4", Color.white, AlertType.BUTTOM);
        Assert.True(first.activeSelf);
        Assert.Equal("t4", first.GetComponentInChildren<UILabel>().text);
        float bottom = first.transform.localPosition.y;
        Frames(0.2f); // no shift left over from its last use
        Assert.Equal(bottom, first.transform.localPosition.y);
        // After 3.1 more seconds every toast has ended, so no active label is left in the table.
        Frames(3.1f);
        Assert.Empty(Host.Find("AlerPanel/Table").GetComponentsInChildren<UILabel>());
    }

    [Fact]
    public void MessageBoxGridTakesABoxWhoseClickCallsBackAndRemovesIt()
    {
        int oks = 0;
        GameObject box = new GameObject("Box");
        // The box is moved into a Table whose UITable has 5 columns.
        Dialog.ShowMessageBox(box, s => oks += s == DialogState.Ok ? 1 : 0, MEG_BOX_TYPE.TYPE_0, true);
        Assert.Equal("Table", box.transform.parent.name);
        Assert.Equal(5, box.transform.parent.GetComponent<UITable>().columns);
        // The click calls back Ok once, and after a frame the box is destroyed, which Unity's ==
        // null reports.
        Click("Table/Box");
        EngineLoop.RunFrame();
        Assert.Equal(1, oks);
        Assert.True(box == null);
    }

    [Fact]
    public void RewardPopUpMergesAmountsAndQueuesACallWhilePlaying()
    {
        // The amounts 100 and 50 are shown merged as +150, then 5 on its own.
        Dialog.ShowCommonAward(new object[] { 1, 100, 1, 1, 50, 1, 3, 5, 0 });
        GameObject award = Host.Find("CommonAward(Clone)");
        UILabel num = award.transform.Find("Anim/Num").GetComponent<UILabel>();
        var shown = new List<string>();
        for (int f = 0; f < 150; f++)
        {
            // At frame 30, 0.6 seconds in at 0.02 a frame, the pop-up is still playing, so these
            // coins are queued and shown after the first ones.
            if (f == 30)
                Dialog.ShowCommonAward(new object[] { 2, 7, 0 }); // the coins still to come
            EngineLoop.RunFrame(0.02f);
            // Each new non-empty text is recorded once, in order, giving the sequence shown.
            if (num.text != "" && shown.LastOrDefault() != num.text)
                shown.Add(num.text);
        }
        Assert.Equal(new[] { "+150", "+5", "+7" }, shown);
        // After 150 frames, 3 seconds, the queue is done and the pop-up hidden.
        Assert.False(award.activeSelf);
    }

    [Fact]
    public void EffectWindowsShowTheChangeAndGoAfterTheirAnimation()
    {
        // 10 to 13 shows as the name with +3; a change from 5 to 5 builds no second window, as
        // only one TextEffectLogic exists.
        EffectManager.instance.ShowValueChangeEffect(10, 13, "战力");
        EffectManager.instance.ShowValueChangeEffect(5, 5, "战力");
        EffectManager.instance.ShowTankLevelUp(1, 2);
        EffectManager.instance.ShowBatleEnergy(3);
        Assert.Equal("战力+3", Label("CommonEffect(Clone)/Anim/Text"));
        Assert.Single(Object.FindObjectsOfType<TextEffectLogic>());
        // The new level 2 appears in the sprite name padded to three digits.
        Assert.Equal("Level/dj002", Host.Find("TankLevelEffect(Clone)/Anim/After").GetComponent<UISprite>().spriteName);
        Assert.Equal("-3", Label("BattleFightEnergy(Clone)/Anim/Cost"));
        Frames(0.1f);
        Assert.Null(Host.Find("CommonEffect(Clone)"));
        Assert.Null(Host.Find("TankLevelEffect(Clone)"));
        Assert.Null(Host.Find("BattleFightEnergy(Clone)"));
    }
}
