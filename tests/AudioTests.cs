using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>
/// Audio (J8): AudioManager, SoundManager on its views (Prefabs/Sound, Prefabs/audio/*), TutorialAudioPlayer. The data
/// folder holds the repository's Resources and a music bundle, Sound/bgm.unity3d (a blank clip).
/// </summary>
public class AudioTests : EngineTest
{
    readonly string mOldDir = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
    readonly string mOldData = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
    readonly string mDir = Path.Combine(Path.GetTempPath(), "audio-" + Guid.NewGuid().ToString("N"));

    static string Repo([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), ".."));

    public AudioTests()
    {
        string sound = Path.Combine(mDir, "data/assets/AssetBundles/android/Sound");
        Directory.CreateDirectory(sound);
        File.WriteAllText(Path.Combine(sound, "bgm.unity3d"), "bgm");
        Directory.CreateSymbolicLink(Path.Combine(mDir, "data/Resources"), Path.Combine(Repo(), "data/Resources"));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(mDir, "data"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(mDir, "p"));
    }

    public override void Dispose()
    {
        base.Dispose();
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mOldDir);
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", mOldData);
        Directory.Delete(Path.Combine(mDir, "data/Resources"));
        Directory.Delete(mDir, true);
    }

    static void Seconds(float s) => EngineLoop.RunFrames((int)Math.Round(s / 0.05f), 0.05f);

    // SoundManager's own sources: music, ambient, move, turret, plane, effect, speech.
    static AudioSource[] My => GameObject.Find("_Sound_/MyAudio").GetComponents<AudioSource>();

    static string Playing(Component root) => string.Join(" ", root.GetComponentsInChildren<AudioSource>().Where(s => s.isPlaying).Select(s => s.name + ":" + s.clip.name));

    [Fact]
    public void MusicKeepsItsTrackThroughASecondManagerAndItsSwitchThroughARestart()
    {
        AudioManager first = AudioManager.instance;
        first.PlayBG("music_zhengchang");
        AudioSource music = first.GetComponent<AudioSource>();
        Seconds(0.5f);
        first.PlayBG("music_zhengchang"); // the same track goes on
        Assert.Equal(0.5, music.time, 2);

        new GameObject("second").AddComponent<AudioManager>(); // the newcomer goes, the first keeps its music
        Seconds(0.1f);
        Assert.Same(first, AudioManager.instance);
        Assert.True(first && music.isPlaying);
        first.PlayBG("battle");
        Assert.Equal("battle", UnityEngine.Object.FindObjectsOfType<AudioSource>().Single(s => s.isPlaying).clip.name);
        first.Music = false;
        Assert.True(music.mute);

        EngineLoop.Reset(); // a restart: the switch was saved off (volume 0) and comes back off
        AudioManager.instance.PlayBG("battle");
        Assert.False(AudioManager.instance.Music);
        Assert.True(AudioManager.instance.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void EffectsPlayAtTheSoundVolumeUntilTheirEndAndSpeechFollowsItsOwnVolumeAndSwitch()
    {
        new GameObject("camera").AddComponent<Camera>().gameObject.AddComponent<AudioListener>();
        AudioManager audio = AudioManager.instance;
        audio.SoundVolume = 0.4f;
        AudioSource click = audio.Play(AudioKey.COMMON_CLICK);
        EngineLoop.RunFrame();
        Assert.Single(UnityEngine.Object.FindObjectsOfType<AudioListener>()); // the one there is taken
        Assert.Equal("_AudioManager/Audio_click", NGUITools.GetHierarchy(click.gameObject));
        Assert.Equal((0.4f, false), (click.volume, click.mute));
        Assert.True(click.isPlaying);
        audio.Sound = false;
        Assert.True(audio.Play(AudioKey.COMMON_CLOSE).mute);

        audio.SpeechVolume = 0.3f;
        AudioSource line = audio.PlaySpeech("Tutorial/1welcome"); // Sound off, Speech on: heard
        Assert.Equal((0.3f, false), (line.volume, line.mute));
        audio.Speech = false;
        Assert.True(audio.PlaySpeech("Tutorial/2move1").mute);

        Seconds(3.1f); // a clip's second and the two of margin
        Assert.Empty(audio.GetComponentsInChildren<AudioSource>());
    }

    [Fact]
    public void SoundManagerSpeaksOneLineAtATimeInTheChosenLanguageAndFadesItsMusicOut()
    {
        PlayerPrefs.SetFloat("Tank_Speech_Volume", 0.2f);
        SoundManager sound = SoundManager.Instance;
        EngineLoop.RunFrame(); // Start reads the saved volumes
        SettingUtil.LanguageSel = false;
        sound.PlayOnFire();
        sound.PlayOutFire(); // dropped: a line is playing
        Assert.Equal("MyAudio:onFireSpeech", Playing(sound));
        Assert.Equal(0.2f, My[6].volume);
        Seconds(1.1f);
        SettingUtil.LanguageSel = true;
        sound.PlayOutFire();
        Assert.Equal("outFireSpeech_cn", My[6].clip.name);

        sound.PlayMusic("none"); // no such bundle: the load ends, and the next track plays
        Assert.True(Pump(() => !sound.isPlaying));
        sound.PlayMusic("bgm");
        Assert.True(Pump(() => My[0].isPlaying));
        sound.StopMusic(1f);
        Seconds(0.5f);
        Assert.InRange(My[0].volume, 0.1f, 0.9f);
        Seconds(0.55f);
        Assert.False(sound.isPlaying);

        sound.PlayMusic("bgm");
        Assert.True(Pump(() => My[0].isPlaying));
        AudioClip faded = My[0].clip;
        sound.StopMusic(3f);
        sound.PlayMusic("bgm"); // the next track, started while the last fades out, plays on
        Assert.True(Pump(() => My[0].clip != faded));
        Seconds(3.1f);
        Assert.True(My[0].isPlaying);
    }

    [Fact]
    public void PooledSourcesPlayInTheirRangeReuseIdleSlotsAndDropASixth()
    {
        SoundManager sound = SoundManager.Instance;
        EngineLoop.RunFrame();
        new GameObject("player").AddComponent<PlayerTankController>(); // at the origin
        AudioClip shot = new AudioClip { name = "shot" }, late = new AudioClip { name = "late" };
        sound.PlayOtherOneShot(shot, new Vector3(60, 0, 0)); // beyond 50
        sound.PlayOtherTankOneShot(shot, new Vector3(120, 0, 0)); // beyond 100
        sound.PlayOtherTankOneShot(shot, new Vector3(60, 0, 0));
        for (int i = 0; i < 6; i++)
            sound.PlayOtherOneShot(i < 5 ? shot : late, new Vector3(10, 0, 0));
        Assert.Equal("TankAudio0:shot OtherAudio0:shot OtherAudio1:shot OtherAudio2:shot OtherAudio3:shot OtherAudio4:shot", Playing(sound));
        Seconds(1.1f);
        sound.PlayOtherOneShot(late, new Vector3(10, 0, 0));
        Assert.Equal("OtherAudio0:late", Playing(sound));
        Assert.Equal(7, sound.transform.childCount); // MyAudio and the six made
    }

    [Fact]
    public void TutorialWelcomeComesAfterTwoSecondsWithMusicAndEffectsLoweredForTheLine()
    {
        PlayerPrefs.SetFloat("Tank_Music_Volume", 0.2f);
        PlayerPrefs.SetFloat("Tank_Sound_Volume", 0.5f);
        Assert.True(AudioManager.instance); // the saved volumes, also in SettingUtil
        TutorialAudioPlayer.instance.Init();
        EngineLoop.RunFrame();
        TutorialManager.Instance.SetTutorialState(TutorialManager.TutorialState.Welcome);
        Seconds(1.9f);
        Assert.Null(GameObject.Find("_AudioManager/Audio_1welcome"));
        Seconds(1f); // the SoundManager is made, started and eased down to 0.9 of the saved volumes
        Assert.NotNull(GameObject.Find("_AudioManager/Audio_1welcome"));
        Assert.Equal((0.18, 0.45), (Math.Round(My[0].volume, 3), Math.Round(SoundManager.Instance.soundVolume, 3)));
        Seconds(0.4f); // the line's second is over
        Assert.Equal((0.2f, 0.5f), (My[0].volume, SoundManager.Instance.soundVolume));
    }
}
