/*
 * Runs the whole client on the Host frame loop against GameServerStub and checks the start path:
 * the server list, account entry, login into the main scene, and what a second run remembers.
 * Other tests break that path with no network, a wrong port in config.txt, or closed server
 * sessions. They check that the client waits for the retry button or reconnects by itself. Run,
 * LogIn and Do come from the HostTest base, and the assertions search the text dump from Screen.
 */
using System;
using System.IO;
using System.Linq;
using ClientHost;
using OzNet.Client;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>
/// The program's start: boot, patch and login on the host's frame loop against the server stand-in.
/// </summary>
public class StartTests : HostTest
{
    [Fact]
    public void StartLogsInToTheMainScene_ASecondRunPicksThePlayerFromTheServersHistory()
    {
        Host host = Run();
        Assert.Contains("版本号：1.0.0.0(1)", host.Screen()); // GameStart's module version on the label

        // the area list in groups of ten; a server picked in the second group
        Do(host, "click UI Root/LoginRoot/mEnter/Server", "wait 0.5", "click UI Root/LoginRoot/mAreaList/Groups/AreaGroupItem(Clone)[1]");
        Assert.True(host.WaitFor(() => host.Screen().Contains("11服  Server 11"), 5), host.Screen());
        string screen = host.Screen();
        // With the default areas the groups hold ten each and the last one is short, ending at 23.
        Assert.Contains("1服 - 10服", screen);
        Assert.Contains("21服 - 23服", screen);
        // In the second group, [3] is the fourth item, area 14, which becomes the remembered
        // server.
        Do(host, "click UI Root/LoginRoot/mAreaList/Areas/AreaItem(Clone)[3]", "wait 0.5");
        Assert.Contains("14服 Server 14", host.Screen());

        // enter, an account, login: no player there yet, so one is created
        Do(host, "click " + Enter, "type " + Account + " tester", "click " + Login);
        // The output and screen are passed as the failure message, so a login that stalls shows
        // where it stopped.
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());
        uint player = PlayerData.instance.playerId;
        Assert.NotEqual(0u, player);
        Assert.Equal(GameSceneManager.GameState.GAME, GameSceneManager.instance.SceneState);
        // the main screen: its logic added once, the view registry on the main view and listening
        host.Frame();
        Assert.Single(GameObject.Find("Main").GetComponents<MonoBehaviour>(), c => c.GetType().Name == "MainUILogicControl"); // the module's, as loaded
        Assert.Equal(ViewManager.MAIN_VIEW, ViewManager.instance.ViewState);
        Notice.OnSwitchToView.Fire(EviewGameObject.GuildView);
        Assert.Equal(EviewGameObject.GuildView, ViewManager.instance.ViewState);

        // a second run: the last server and its account history; an empty account gets the code's alert
        host = Run();
        Assert.Contains("14服 Server 14", host.Screen());
        Do(host, "click " + Enter);
        Assert.Contains("popup=\"tester\"", host.Screen());
        Do(host, "type " + AccountList + " \"\"", "click " + Login);
        Assert.Contains("不要懒,输入账号会好点", host.Screen());
        Assert.Contains("Waiting(Clone)", host.Screen()); // the waiting panel with the toast, both gone after 3.5 s
        host.Wait(3.5f);
        Assert.DoesNotContain("不要懒", host.Screen());
        // The same account reaches the same playerId, so the server found the existing player
        // instead of making a new one.
        Do(host, "type " + Account + " tester", "click " + Enter);
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());
        Assert.Equal(player, PlayerData.instance.playerId);
    }

    [Fact]
    public void TwentyAreasOpenOnTheSecondGroup_AServerPickedWhileTheEnterPanelFadesOutBringsItBack()
    {
        // Areas is static server state, so it is swapped for a 20-area list and restored in
        // finally for the other tests.
        var areas = GameServerStub.Program.Areas;
        GameServerStub.Program.Areas = GameServerStub.Area.Build(20);
        try
        {
            Host host = Run();
            Do(host, "click UI Root/LoginRoot/mEnter/Server", "wait 0.5");
            string screen = host.Screen();
            // With exactly 20 areas the list opens on the second group, 11 to 20, and has no 21.
            Assert.Contains("11服 - 20服", screen);
            Assert.DoesNotContain("21服", screen);
            Assert.Contains("Server 20", screen);

            Do(host, "click UI Root/LoginRoot/mAreaList/Areas/AreaItem(Clone)[2]", "wait 0.5");
            // The list is opened again and an area picked while the enter panel fades out. The
            // Enter panel must still come back.
            Do(host, "click UI Root/LoginRoot/mEnter/Server", "click UI Root/LoginRoot/mAreaList/Areas/AreaItem(Clone)[3]", "wait 0.5");
            Assert.True(Host.Find(Enter) != null, mOutput + host.Screen());
        }
        finally
        {
            GameServerStub.Program.Areas = areas;
        }
    }

    [Fact]
    public void NoNetworkAtStartWaitsForTheRetryButton_EvenWhenTheNetworkComesBackMeanwhile()
    {
        var host = new Host(mOutput, false);
        host.Start();
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.True(host.WaitFor(() => Host.Find("DialogMessage(Clone)") != null, 20), mOutput + host.Screen());
        // The network returns while the dialog is open. After 3 s the host hasn't quit and the
        // message is still shown, so recovery waits for the OK click.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        host.Wait(3f);
        Assert.False(host.Quit);
        Assert.Contains("当前无网络或网络异常", host.Screen());
        Do(host, "click DialogMessage(Clone)/OK");
        Assert.True(host.WaitFor(() => Host.Find(Enter) != null, 20), mOutput + host.Screen());
    }

    [Fact]
    public void AnUnreachableAreaServerGivesTheRetryBoxWhoseButtonConnectsOnceTheServerIsUp()
    {
        string config = Path.Combine(mDir, "data/assets/AssetBundles/android/config.txt");
        // Every port= line in the bundled config is rewritten to port 1, so the area server can't
        // be reached. The dialog is then given up to 45 s to appear.
        File.WriteAllLines(config, File.ReadAllLines(config).Select(l => l.StartsWith("port=") ? "port=1" : l));
        var host = new Host(mOutput, false);
        host.Start();
        Assert.True(host.WaitFor(() => Host.Find("DialogMessage(Clone)") != null, 45), mOutput + host.Screen());
        string screen = host.Screen();
        Assert.Contains("系统提示", screen);
        Assert.Contains("当前网络缓慢,连接服务器失败,请检测网络后再尝试!", screen);
        Assert.Contains("重新连接", screen);
        // The retry box has only its retry button, no Cancel, and is shown modal.
        Assert.DoesNotContain("Cancel", screen);
        Assert.Contains("PopModal", screen);

        // Setting the port before OK is what lets the retry connect; afterwards the dialog is gone
        // and Enter shows.
        GameConfig.areaServerPort = GameServerStub.Program.Port; // the server is up
        Do(host, "wait 0.5", "click DialogMessage(Clone)/OK");
        Assert.True(host.WaitFor(() => Host.Find(Enter) != null, 10), mOutput + host.Screen());
        Assert.Null(Host.Find("DialogMessage(Clone)"));
    }

    [Fact]
    public void ALinkDroppedInTheGameIsReconnectedAndEndsOnMapUrl()
    {
        Host host = LogIn("rejoin");

        // Closing every session drops the link. The client goes to RECONNECT, shows its message,
        // and returns to GAME with no input. It ends linked, with no Reconnect object left.
        foreach (var session in GameServerStub.Program.Sessions()) session.Close();
        Assert.True(host.WaitFor(() => GameSceneManager.instance.SceneState == GameSceneManager.GameState.RECONNECT, 5));
        host.Frame();
        Assert.Contains("重连中", host.Screen());
        Assert.True(host.WaitFor(() => GameSceneManager.instance.SceneState == GameSceneManager.GameState.GAME, 10), mOutput + host.Screen());
        host.Wait(0.5f);
        Assert.DoesNotContain("重连中", host.Screen());
        Assert.Null(GameObject.Find("Reconnect"));
        Assert.True(OzTcpClient.instance.IsLinking());
    }

    [Fact]
    public void MusicAndClicksSoundAtTheSavedVolumes()
    {
        string prefs = Path.Combine(mDir, "persistent", "playerprefs.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(prefs));
        File.WriteAllText(prefs, "Tank_Music_Volume=f:0.2\nTank_Sound_Volume=f:0.5\n");
        Host host = Run();
        const string music = "[audio]\n  _AudioManager \"music_zhengchang\" volume=0.2 loop\n";
        // The audio section ends the dump, so EndsWith checks the music line exactly, volume
        // included.
        Assert.EndsWith(music, host.Screen());
        Do(host, "click " + Enter); // UIPlaySound at the volume its AudioClassifier read
        Assert.Contains("UI Root/Camera one-shot \"Click\" volume=0.5\n", host.Screen());
        Do(host, "type " + Account + " melody", "click " + Login);
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());
        Assert.EndsWith(music, host.Screen()); // the one track plays on
    }

    [Fact]
    public void ALoginNoticeShowsItsTextAndATickedCloseHidesItsIdFromNowOn()
    {
        Host host = LogIn("notice");
        // Ids 3 and 7 are closed with Remember ticked and 9 without. Only "3,7" ends up stored
        // under Login_Notice_Tip.
        foreach (var (id, ticked) in new[] { (3u, true), (7u, true), (9u, false) })
        {
            LoginNoticeControler.instance.Show("公告" + id, id); // the opener's one call
            host.Wait(1f);
            Assert.Contains("Content label=\"公告" + id + "\"", host.Screen());
            if (ticked)
                Do(host, "click LoginNotice(Clone)/Remember");
            Do(host, "click LoginNotice(Clone)/Close", "wait 1");
            Assert.DoesNotContain("公告", host.Screen());
        }
        Assert.Equal("3,7", LocalData.instance.GetStringValue("Login_Notice_Tip"));
    }
}
