/*
 * Plays tutorial voice clips on tutorial state changes and lowers music and sound effects while
 * they play. Init records the current music and sound volumes as the baseline and must run before
 * any playback, because every lowering and restore step scales or restores that baseline. Each
 * clip stops the previous one, sets both volumes to 90 percent of baseline, removes the main
 * camera's AudioListener a frame later and restores the baseline after the clip's length. Each
 * play calls StopAllCoroutines, which cancels any restore still pending from an earlier clip.
 */
using UnityEngine;
using System.Collections;

public class TutorialAudioPlayer : TutorialMonoBehaviour
{
    const float WELCOME_DELAY_TIME = 2.0f;
    const float FIRE_DELAY_TIME = 2.5f;
    const float MUISC_VOLUME_IN_TUTORIAL_SPEECH = 0.9f;
    const float SOUND_VOLUME_IN_TUTORIAL_SPEECH = 0.9f;

    float mOldMusicVolume;
    float mOldSoundVolume;

    string mLastAudioName;

    AudioListener mAudioListener;

    /// <summary>
    /// Resolved through OzSingleton on each access.
    /// </summary>
    public static TutorialAudioPlayer instance
    {
        get
        {
            return OzSingleton.GetSingleTon<TutorialAudioPlayer>();
        }
    }

    public void Init()
    {
        Debug.Log("TutorialAudioPlayer - Init");
        mOldMusicVolume = SettingUtil.MusicVolume;
        mOldSoundVolume = SettingUtil.SoundVolume;
        mAudioListener = FindObjectOfType<AudioListener>();
        // Subscribes to the sound manager start notice; Destory removes it.
        AddOrRemoveListeners(true);
    }

    /// <summary>
    /// Unhooks the notice and cancels pending coroutines before removing this component, so no
    /// restore or delayed play runs afterwards.
    /// </summary>
    public void Destory()
    {
        AddOrRemoveListeners(false);
        StopAllCoroutines();
        Destroy(this);
        Debug.Log("TutorialAudioPlayer - Destory");
    }

    /// <summary>
    /// Plays the state's clip with no delay and returns its length in seconds, or 0 when the state
    /// has no clip or the clip fails to load, so a caller can wait for the speech to end.
    /// </summary>
    public float PlayAudioImmediate(TutorialManager.TutorialState state)
    {
        string audioName = GetAudioName(state);
        if (audioName == null || audioName.Length <= 0)
        {
            return 0.0f;
        }

        StopLastAudio();

        string audioPath = GetAudioPath(audioName);
        mLastAudioName = audioName;
        return PlayAudio(audioPath);
    }

    public void PlayAudio(TutorialManager.TutorialState state)
    {
        string audioName = GetAudioName(state);
        if (audioName == null || audioName.Length <= 0)
        {
            return;
        }

        // The previous clip stops at once but the new one starts after the state's delay;
        // mLastAudioName is set before that delayed start.
        StopLastAudio();

        string audioPath = GetAudioPath(audioName);
        float delayTime = GetAudioDelayPlayTime(state);
        StartCoroutine(PlayAudio(audioPath, delayTime));
        mLastAudioName = audioName;
    }

    protected override void OnTutorialStateChange(TutorialManager.TutorialState state)
    {
        // This also receives Begin from the base Start; Begin has no clip, so nothing plays.
        base.OnTutorialStateChange(state);
        PlayAudio(state);
    }

    IEnumerator PlayAudio(string audioPath, float delayTime)
    {
        // The delay comes from GetAudioDelayPlayTime, and zero skips the wait.
        if (delayTime > 0.0f)
        {
            yield return new WaitForSeconds(delayTime);
        }

        InitSoundManagerIfNeed();
        if (SoundManager.Instance)
        {   
            // Example: a baseline music volume of 0.8 becomes 0.72 while speech plays.
            SoundManager.Instance.SetMusicVolume(mOldMusicVolume * MUISC_VOLUME_IN_TUTORIAL_SPEECH, 0.1f);
            SoundManager.Instance.SetSoundVolume(mOldSoundVolume * SOUND_VOLUME_IN_TUTORIAL_SPEECH);
        }

        AudioManager.instance.PlaySpeech(audioPath, false);

        float audioLength = GetAudioLength(audioPath);

        // Cancels earlier coroutines, including a pending restore from a previous clip, so that
        // restore cannot raise the volume during this one; the two coroutines started below are
        // not affected.
        StopAllCoroutines();

        //防止教学录音与相机的其他音频监听器混淆（会有杂音）
        StartCoroutine(DestoryCameraAudioListener());
        // A clip that failed to load has length 0, so the restore comes without a real wait.
        StartCoroutine(RestoreMusicVolume(audioLength));

        Debug.Log("TutorialAudioPlayer - PlayAudio - " + audioPath);
    }

    /// <summary>
    /// Same steps as the coroutine version without the delay, returning the clip length.
    /// </summary>
    private float PlayAudio(string audioPath)
    {
        InitSoundManagerIfNeed();
        if (SoundManager.Instance)
        {
            SoundManager.Instance.SetMusicVolume(mOldMusicVolume * MUISC_VOLUME_IN_TUTORIAL_SPEECH, 0.1f);
            SoundManager.Instance.SetSoundVolume(mOldSoundVolume * SOUND_VOLUME_IN_TUTORIAL_SPEECH);
        }

        AudioManager.instance.PlaySpeech(audioPath, false);
        float audioLength = GetAudioLength(audioPath);
        StopAllCoroutines();
        //作用: 防止教学录音与相机的其他音频监听器混淆（会有杂音）
        StartCoroutine(DestoryCameraAudioListener());
        StartCoroutine(RestoreMusicVolume(audioLength));
        Debug.Log("TutorialAudioPlayer - PlayAudio - " + audioPath);
        return audioLength;
    }

    /// <summary>
    /// Returns both volumes to the baseline recorded in Init.
    /// </summary>
    IEnumerator RestoreMusicVolume(float t)
    {
        yield return new WaitForSeconds(t);
        InitSoundManagerIfNeed();
        if (SoundManager.Instance)
        {
            SoundManager.Instance.SetMusicVolume(mOldMusicVolume, 0.1f);
            SoundManager.Instance.SetSoundVolume(mOldSoundVolume);
        }
    }

    string GetAudioName(TutorialManager.TutorialState state)
    {
        // States not listed, such as Begin, map to an empty name, which the play methods treat as
        // nothing to play.
        string audioName = string.Empty;
        switch (state)
        {
            case TutorialManager.TutorialState.Welcome:
                audioName = "1welcome";
                break;
            case TutorialManager.TutorialState.Move:
                audioName = "2move1";
                break;
            case TutorialManager.TutorialState.ArrivePos:
                audioName = "3move2";
                break;
            case TutorialManager.TutorialState.ArriveFirePos:
                audioName = "4move2";
                break;
            case TutorialManager.TutorialState.LockTarget:
                audioName = "5findtarget";
                break;
            case TutorialManager.TutorialState.Fire:
                audioName = "7fire";
                break;
            case TutorialManager.TutorialState.FireFree:
                audioName = "8destroytarget";
                break;
            case TutorialManager.TutorialState.FinishBattleTutorial:
                audioName = "9finish";
                break;
        }

        return audioName;
    }

    string GetAudioPath(string audioName)
    {
        return "Tutorial/" + audioName;
    }

    float GetAudioLength(string audioPath)
    {
        AudioClip clip = AudioManager.instance.Load(audioPath);
        return (clip == null) ? 0.0f : clip.length;
    }

    float GetAudioDelayPlayTime(TutorialManager.TutorialState state)
    {
        // Welcome waits 2.0 s, Move2, KillTank1 and PostFire3 wait 2.5 s, and all other states
        // play at once.
        float timer = 0.0f;
        switch (state)
        {
            case TutorialManager.TutorialState.Welcome:
                timer = WELCOME_DELAY_TIME;
                break;
            case TutorialManager.TutorialState.Move2:
            case TutorialManager.TutorialState.KillTank1:
            case TutorialManager.TutorialState.PostFire3:
                timer = FIRE_DELAY_TIME;
                break;
        }

        return timer;
    }
   
    AudioListener GetAudioListener()
    {
        if (mAudioListener == null)
        {
            mAudioListener = FindObjectOfType<AudioListener>();
        }

        return mAudioListener;
    }

    void InitSoundManagerIfNeed()
    {
        // Creates the sound manager on demand so the lowering and restore calls have something to
        // act on.
        if (SoundManager.Instance == null)
        {
            SoundManager.Init();
        }
    }

	void AddOrRemoveListeners(bool val)
	{
        Notice.PostSoundMgrStart.ListenOrRelease(PostSoundMgrStart, val);
	}

    void PostSoundMgrStart()
    {
        Debug.Log("PostSoundMgrStart");
        // Applies the lowered levels again when the sound manager announces it has started,
        // passing 0.5 instead of 0.1 as the music call's second argument.
        SoundManager.Instance.SetMusicVolume(mOldMusicVolume * MUISC_VOLUME_IN_TUTORIAL_SPEECH, 0.5f);
        SoundManager.Instance.SetSoundVolume(mOldSoundVolume * SOUND_VOLUME_IN_TUTORIAL_SPEECH);
    }

    IEnumerator DestoryCameraAudioListener()
    {
        // Waits one frame before looking up Camera.main.
        yield return null;

        if (Camera.main != null)
        {
            AudioListener audioListener = Camera.main.GetComponent<AudioListener>();
            if (audioListener != null)
            {
                Destroy(audioListener);
            }
        }
    }

    void StopLastAudio()
    {
        // Before the first clip there is nothing to stop.
        if (mLastAudioName != null && mLastAudioName.Length > 0)
        {
            AudioManager.instance.Stop(mLastAudioName, false);
        }
    }
}
