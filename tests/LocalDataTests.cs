/*
 * Checks what the client keeps between runs. This covers message files, daily counters, settings,
 * the HUD layout and audio volumes. The constructor points the persistent path at a fresh temp
 * folder and the data path at the repository's views. It also sets player id 42, which saved file
 * names carry. Dispose restores both variables and deletes the folder. EngineLoop.Reset stands for
 * a restart, so values must come back from what was saved.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using game_common.net_msg;
using OzNet.Client;
using Tests.Support;
using UnityEngine;
using Xunit;

public class LocalDataTests : EngineTest
{
    readonly string mOldDir = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
    readonly string mOldData = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
    /// <summary>
    /// A unique folder per test instance, so tests share no saved files.
    /// </summary>
    readonly string mDir = Path.Combine(Path.GetTempPath(), "localdata-" + Guid.NewGuid().ToString("N"));

    static string DataDir([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../data"));

    public LocalDataTests()
    {
        Directory.CreateDirectory(mDir);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mDir);
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", DataDir()); // the views
        PlayerData.instance.playerId = 42;
    }

    public override void Dispose()
    {
        base.Dispose();
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mOldDir);
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", mOldData);
        Directory.Delete(mDir, true);
    }

    static void ServerTime(uint seconds) => OzTcpClient.instance.FireMsg(new MsgServerTime { timestamp = seconds });

    [Fact]
    public void MessageFileRoundTripsAndDailyKeysResetOnTheNextServerDay()
    {
        Assert.Equal(true, LocalData.Set(new MsgResponseChooseArea { playername = "坦克" }, "last"));
        // The file name is the message type in lower case, the key and the player id, under the
        // persistent path.
        Assert.True(File.Exists(Path.Combine(mDir, "msgresponsechoosearea_last_42.bytes")));
        Assert.Equal("坦克", LocalData.Get<MsgResponseChooseArea>("last").playername);
        // A key never saved reads back as null.
        Assert.Null(LocalData.Get<MsgResponseChooseArea>("other"));

        GameSceneManager.instance.OnInit(); // the scene login's handlers, the server clock among them
        ServerTime(1700000000);
        LocalData.instance.SetDailyValue(LocalData.DAILY_SIGN, true);
        LocalData.instance.SetDailyNum(LocalData.NAME_SELECT, 2);
        // Sixty one-second frames advance the server clock by one minute, still within the same
        // day.
        EngineLoop.RunFrames(60, 1f); // the clock ticks with the frames, still the same day
        Assert.True(LocalData.instance.GetDaylyValue(LocalData.DAILY_SIGN));
        Assert.Equal(2, LocalData.instance.GetDaylyNum(LocalData.NAME_SELECT));

        // One full day of seconds later, daily values and counts read back as reset.
        ServerTime(1700000000 + 86400);
        Assert.False(LocalData.instance.GetDaylyValue(LocalData.DAILY_SIGN));
        Assert.Equal(0, LocalData.instance.GetDaylyNum(LocalData.NAME_SELECT));
    }

    [Fact]
    public void SettingsSavedAreThereAfterARestartAndAnnounced()
    {
        int notices = 0;
        Notice.NoticeFun heard = () => notices++;
        Notice.OnSettingChanged.Listen(heard);
        // With nothing saved yet, both switches start on.
        SettingUtil.InitSetting(); // first use: nothing saved, the defaults
        Assert.True(SettingUtil.AutoSight && SettingUtil.Barrage);
        SettingUtil.AutoSight = false;
        SettingUtil.Barrage = false;
        SettingUtil.SaveSeeting();
        Assert.Equal(1, notices);

        DungeonManager.instance.SetBattleType((uint)BattleType.LEGION_WAR_1);
        // ShotBack reads off during a legion war. The restart check shows the saved choice was
        // still on.
        Assert.False(SettingUtil.ShotBack); // forced off in a legion war, the choice itself kept
        SettingUtil.SaveSeeting();
        DungeonManager.instance.SetBattleType((uint)BattleType.NONE);
        Notice.OnSettingChanged.Release(heard);

        // These changes come after the last save, so the restart must drop them.
        SettingUtil.AutoSight = SettingUtil.Barrage = true; // changed, never saved
        EngineLoop.Reset(); // a restart: the prefs come back from the file
        SettingUtil.InitSetting();
        Assert.False(SettingUtil.AutoSight || SettingUtil.Barrage);
        Assert.True(SettingUtil.ShotBack);
    }

    static Transform Open(string view, out GameObject root)
    {
        root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(view));
        EngineLoop.RunFrame();
        return root.transform;
    }

    static void Touch(params (float x, float y, TouchPhase phase)[] fingers)
    {
        var touches = new Touch[fingers.Length];
        for (int i = 0; i < fingers.Length; i++)
            touches[i] = new Touch { fingerId = i, position = new Vector2(fingers[i].x, fingers[i].y), phase = fingers[i].phase };
        Input.SimulateTouches(touches);
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// Formats a control as x,y of its local position and its x scale to one decimal.
    /// </summary>
    static string Layout(Transform t) => t.localPosition.x.ToString("0") + "," + t.localPosition.y.ToString("0") + " x" + t.localScale.x.ToString("0.0");

    [Fact]
    public void LayoutEditedAndSubmittedIsAppliedInTheNextBattleViewAndResetRestoresIt()
    {
        Transform setup = Open("CommonUI/BattleUISetup", out GameObject setupView).Find("BattleUISetup");
        // Fire sits at (480,-200) on a 1280x720 screen: tap it, drag it, pinch it, lift.
        Touch((1120, 160, TouchPhase.Began));
        Touch((1000, 250, TouchPhase.Moved));
        Touch((1000, 250, TouchPhase.Ended));
        Touch((100, 600, TouchPhase.Began), (200, 600, TouchPhase.Began));
        // The pinch widens the fingers' gap from 100 to 120 pixels, so Fire's scale becomes 1.2.
        Touch((100, 600, TouchPhase.Moved), (220, 600, TouchPhase.Moved));
        Touch();
        Assert.Equal("360,-110 x1.2", Layout(setup.Find("Fire")));
        Assert.True(UICamera.SimulateClick(setup.Find("Submit").gameObject));
        // Submit saves the layout and hides the editor.
        Assert.False(setup.gameObject.activeSelf);
        UnityEngine.Object.Destroy(setupView);

        Transform hud = Open("CommonUI/BattleHUD", out _).Find("BattleHUD");
        Assert.Equal("360,-110 x1.2", Layout(hud.Find("Fire")));
        // The Joystick was never edited and keeps its default place.
        Assert.Equal("-480,-200 x1.0", Layout(hud.Find("Joystick")));

        setup = Open("CommonUI/BattleUISetup", out _).Find("BattleUISetup");
        Assert.Equal("360,-110 x1.2", Layout(setup.Find("Fire")));
        UICamera.SimulateClick(setup.Find("Reset").gameObject);
        UICamera.SimulateClick(setup.Find("Submit").gameObject);
        // Reset then Submit also moves Fire back on the HUD that is already open.
        Assert.Equal("480,-200 x1.0", Layout(hud.Find("Fire")));
    }

    [Fact]
    public void VolumesAreKeptAndAVolumeChangeReachesAPlayingSource()
    {
        AudioManager.instance.SoundVolume = 0.3f;
        Assert.Equal(0.3f, SettingUtil.SoundVolume);
        EngineLoop.Reset(); // a restart: the manager saves the volumes as it goes (OnDestroy)
        // Set after the restart, then overwritten when the new manager loads the saved 0.3.
        SettingUtil.SoundVolume = 1f;
        Assert.Equal(0.3f, AudioManager.instance.SoundVolume);
        Assert.Equal(0.3f, SettingUtil.SoundVolume);

        var go = new GameObject("Effect");
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip();
        source.loop = true;
        source.Play();
        go.AddComponent<AudioClassifier>();
        EngineLoop.RunFrame();
        // The classifier sets the playing source to the sound volume.
        Assert.Equal(0.3f, source.volume);
        Notice.OnAudioChanged.Fire(0.8f, AudioClassifier.AudioType.Sound);
        Notice.OnAudioChanged.Fire(0.1f, AudioClassifier.AudioType.Music);
        // The source follows the Sound notice and ignores the Music one.
        Assert.Equal(0.8f, source.volume);
    }
}
