using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using ClientHost;
using OzNet.Client;
using UnityEngine;
using Xunit;

/// <summary>
/// The program's start on the host's frame loop, against the GameServer stand-in (in this process, on a
/// free port): a copy of data/ whose config points at it, the module read as module.assetbundle.
/// </summary>
public class StartTests : IDisposable
{
    const string Enter = "UI Root/LoginRoot/mEnter/Button";
    const string Account = "UI Root/LoginContainer(Clone)/Account";
    const string AccountList = "UI Root/LoginContainer(Clone)/AccountList";
    const string Login = "UI Root/LoginContainer(Clone)/Login";

    static int s_port;
    readonly string mDir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter mOutput = new StringWriter();

    public StartTests()
    {
        string data = Path.Combine(mDir, "data");
        CopyDir(FindRepoData(), data);
        string package = Path.Combine(data, "assets/AssetBundles/android");
        File.Copy(Path.Combine(AppContext.BaseDirectory, "module.dll"), Path.Combine(package, "module.assetbundle"), true);
        string config = Path.Combine(package, "config.txt");
        File.WriteAllLines(config, File.ReadAllLines(config).Select(l => l.StartsWith("port=") ? "port=" + ServerPort() : l));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(mDir, "persistent"));
    }

    static int ServerPort()
    {
        if (s_port == 0)
        {
            string state = Path.Combine(Path.GetTempPath(), "start-tests-server-" + Guid.NewGuid().ToString("N") + ".txt");
            new Thread(() => GameServerStub.Program.Main(new[] { "0", "--state", state })) { IsBackground = true }.Start();
            for (int i = 0; i < 500 && GameServerStub.Program.Port == 0; i++)
                Thread.Sleep(10);
            s_port = GameServerStub.Program.Port;
        }
        return s_port;
    }

    // The repository's data/, next to this file's folder.
    static string FindRepoData([CallerFilePath] string thisFile = "")
    {
        return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(thisFile)), "data");
    }

    static void CopyDir(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
        }
    }

    Host Run()
    {
        var host = new Host(mOutput, false);
        host.Start();
        Assert.True(host.WaitFor(() => Host.Find(Enter) != null, 45), mOutput + host.Screen());
        host.Wait(0.5f); // the enter panel fades in
        return host;
    }

    static void Do(Host host, params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.True(host.Execute(command));
            host.Frame();
        }
    }

    [Fact]
    public void StartLogsInToTheMainScene_ASecondRunPicksThePlayerFromTheServersHistory()
    {
        Host host = Run();
        Assert.Contains("版本号：1.0.0.0(1)", host.Screen()); // GameStart's module version on the label

        // the area list in groups of ten; a server picked in the second group
        Do(host, "click UI Root/LoginRoot/mEnter/Server", "wait 0.5", "click UI Root/LoginRoot/mAreaList/Groups/AreaGroupItem(Clone)[1]");
        Assert.True(host.WaitFor(() => host.Screen().Contains("11服  Server 11"), 5), host.Screen());
        string screen = host.Screen();
        Assert.Contains("1服 - 10服", screen);
        Assert.Contains("21服 - 23服", screen);
        Do(host, "click UI Root/LoginRoot/mAreaList/Areas/AreaItem(Clone)[3]", "wait 0.5");
        Assert.Contains("14服 Server 14", host.Screen());

        // enter, an account, login: no player there yet, so one is created
        Do(host, "click " + Enter, "type " + Account + " tester", "click " + Login);
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());
        uint player = PlayerData.instance.playerId;
        Assert.NotEqual(0u, player);
        Assert.Equal(GameSceneManager.GameState.GAME, GameSceneManager.instance.SceneState);

        // a second run: the last server and its account history; an empty account gets the code's alert
        host = Run();
        Assert.Contains("14服 Server 14", host.Screen());
        Do(host, "click " + Enter);
        Assert.Contains("popup=\"tester\"", host.Screen());
        Do(host, "type " + AccountList + " \"\"", "click " + Login);
        Assert.Contains("不要懒,输入账号会好点", host.Screen());
        Do(host, "type " + Account + " tester", "click " + Enter);
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());
        Assert.Equal(player, PlayerData.instance.playerId);
    }

    [Fact]
    public void ALinkDroppedInTheGameIsReconnectedAndEndsOnMapUrl()
    {
        Host host = Run();
        Do(host, "click " + Enter, "type " + Account + " rejoin", "click " + Login);
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());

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
        Assert.EndsWith(music, host.Screen());
        Do(host, "click " + Enter); // UIPlaySound at the volume its AudioClassifier read
        Assert.Contains("UI Root/Camera one-shot \"Click\" volume=0.5\n", host.Screen());
        Do(host, "type " + Account + " melody", "click " + Login);
        Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN, 10), mOutput + host.Screen());
        Assert.EndsWith(music, host.Screen()); // the one track plays on
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        EngineLoop.LogToConsole = true;
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", null);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
        try { Directory.Delete(mDir, true); } catch (IOException) { }
    }
}
