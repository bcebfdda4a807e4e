/*
 * Plays background music, sound effects and speech for the game through one persistent singleton
 * component. The instance getter finds or creates the component, and Awake keeps the first one
 * alive across scenes while removing the component from later copies. Clips come through Load,
 * which caches them by name; OnInit pre-fills that cache from an asset bundle, and anything else
 * is read from Resources. Music uses one looping AudioSource on the manager itself, while each
 * effect or speech gets a new GameObject that starts playing at the end of the frame. Volumes are
 * read from PlayerPrefs at startup, each switch is folded into its volume on destroy, and both are
 * mirrored into SettingUtil.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// AudioManager
/// 音效管理
/// 用于游戏中的所有背景音效播放，特效音效播放
/// </summary>
public class AudioManager : MonoBehaviour
{
    #region 全局变量
    /// <summary>
    /// Background music switch; the Music property applies it as the mute state of the music
    /// source.
    /// </summary>
    protected bool bMusic = true;
    /// <summary>
    /// 音效开关
    /// </summary>
    protected bool bSound = true;
    /// <summary>
    /// 语音开关
    /// </summary>
    protected bool bSpeech = true;
    /// <summary>
    /// 音效音量
    /// 音频声音大小0 ~ 1
    /// </summary>
    private float dSoundVolume = 1f;
    /// <summary>
    /// 背景音乐音量
    /// </summary>
    private float dMusicVolume = 0.5f;
    /// <summary>
    /// 语音音量
    /// </summary>
    private float dSpeechVolume = 1.0f;

    /// <summary>
    /// Audio 管理
    /// </summary>
    private static AudioManager mInstance;

    /// <summary>
    /// Name last passed to PlayBG(string). A repeat call with the same name does not reload or
    /// restart, and the name is set even when the load returns null.
    /// </summary>
    private string mMusicName = null;

    /// <summary>
    /// Clip assigned for background music, kept so PlayBG(bool) can put it back if the source has
    /// lost its clip.
    /// </summary>
    private AudioClip mAudioClip = null;

    /// <summary>
    /// Created lazily on the manager's own GameObject by PlayBG(string) and used only for music;
    /// the Music and MusicVolume setters act on it once it exists.
    /// </summary>
    private AudioSource mAudioSource = null;

    /// <summary>
    /// Set when PauseAudio muted the music, so that a later false value knows it may unmute it.
    /// </summary>
    private bool bPauseMusic = false;

    private Transform mAudioTrans;

    #endregion
    #region 变量属性
    /// <summary>
    /// 是否启用和获取 AudioManager 单例
    /// </summary>
    public static bool isActive { get { return mInstance != null; } }

    /// <summary>
    /// 获取 AudioManager Instance
    /// </summary>
    public static AudioManager instance
    {
        get
        {
            // Reuses a manager already in the scene before creating one. AddComponent runs Awake
            // at once, which registers the new component and marks its GameObject
            // DontDestroyOnLoad.
            if (mInstance == null)
            {
                mInstance = UnityEngine.Object.FindObjectOfType(typeof(AudioManager)) as AudioManager;

                if (mInstance == null)
                {
                    GameObject obj = new GameObject("_AudioManager");
                    mInstance = obj.AddComponent<AudioManager>();
                }
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Listener found or created by CheckListener. It is kept between calls, so a later search that
    /// finds no active listener leaves it unchanged.
    /// </summary>
    AudioListener mListener;

    /// <summary>
    /// 获取 Transform 变换组件
    /// </summary>
    public Transform AudioTransform
    {
        get
        {
            if (mAudioTrans == null)
            {
                mAudioTrans = transform;
            }
            return mAudioTrans;
        }
    }

    /// <summary>
    /// 音效加载字典
    /// </summary>
    [SerializeField, HideInInspector]
    private Dictionary<string, AudioClip> mAudioClips;

    /// <summary>
    /// Maps a clip name to the GameObject last created to play it, held weakly. A second play of
    /// the same clip replaces the entry, so IsPlaying reports only the newest one.
    /// </summary>
    private Dictionary<string, WeakReference> mAudioGOs = new Dictionary<string, WeakReference>();

    #endregion
    #region LifeCycle
    /// <summary>
    /// 警告：Awake  >   OnEnable  >  Start   运行时顺序
    /// 不要使用其他方式 启动Instance   会重复产生多个语音 Instance
    /// </summary>
    void Awake()
    {
        // The first manager to wake becomes the singleton. A later duplicate removes only this
        // component and leaves its GameObject in place.
        if (mInstance == null)
        {
            mInstance = this;

            // 保证改对象永远不会被释放
            DontDestroyOnLoad(gameObject);

            InitSeeting();
        }
        else
        {
            UnityEngine.Object.Destroy(this);
        }
    }

    void Start()
    {
        InitSeeting();
    }

    public void OnInit()
    {
        InitSeeting();

        // Preloads every clip in the UI sound bundle into the cache, so Load returns them without
        // going to Resources. A later clip with the same name replaces an earlier one.
        UnityEngine.Object[] audio_clips = WWWManager.Instance.GetAssetBundle(GameUtil.SOUND_UI_ASSET + GameUtil.AssetBundleExt2).LoadAll();

        AudioClip mAudioClip;
        foreach (var var in audio_clips)
        {
            mAudioClip = (AudioClip)var;
            string name = mAudioClip.name;

            if (mAudioClips == null)
            {
                mAudioClips = new Dictionary<string, AudioClip>();
            }
            if (mAudioClips.ContainsKey(name))
            {
                mAudioClips[name] = mAudioClip;
            }
            else
            {
                mAudioClips.Add(name, mAudioClip);
            }
        }
    }

    /// <summary>
    /// 初始化设置
    /// </summary>
    public void InitSeeting()
    {
		// Each stored volume falls back to the field's current value when no key exists, so a
		// first run gets 0.5 for music and 1 for sound and speech.
		MusicVolume  = PlayerPrefs.GetFloat("Tank_Music_Volume",   dMusicVolume);
		SoundVolume = PlayerPrefs.GetFloat("Tank_Sound_Volume",    dSoundVolume);
		SpeechVolume = PlayerPrefs.GetFloat("Tank_Speech_Volume",  dSpeechVolume);


		// A stored volume of zero turns its switch off. Together with OnDestroy, which saves zero
		// for a channel that is off, this is how the switches persist. For example, music switched
		// off at exit saves Tank_Music_Volume 0, so the next start sets MusicVolume 0 and Music
		// false.
		Sound = dSoundVolume == 0 ? false : true;
		Music = dMusicVolume == 0 ? false : true;
		Speech = dSpeechVolume == 0 ? false : true;
    }

    public void SaveSeeting()
    {
		PlayerPrefs.SetFloat("Tank_Music_Volume",  dMusicVolume);
		PlayerPrefs.SetFloat("Tank_Sound_Volume",  dSoundVolume);
		PlayerPrefs.SetFloat("Tank_Speech_Volume", dSpeechVolume);
		PlayerPrefs.Save();
    }

    /// <summary>
    /// 析构
    /// </summary>
    void OnDestroy()
    {
        // Folds each off switch into its volume before saving, because only volumes are stored.
        // The volume a channel had before it was switched off is not kept.
        if(bMusic == false)
        {
            dMusicVolume = 0;
        }
        if(bSound == false)
        {
            dSoundVolume = 0;
        }
        if(bSpeech == false)
        {
            dSpeechVolume = 0;
        }
        //保存
        SaveSeeting();
    }

    void OnEnable()
    {
        // Fills the singleton here if Awake has not set it yet.
        if (mInstance == null)
        {
            mInstance = this;
        }
    }
    #endregion
    #region 静态方法
    /// <summary>
    /// 暂停音乐 
    /// </summary>
    public bool PauseAudio
    {
        // Trace: true while unmuted mutes the music and sets bPauseMusic. A later false skips the
        // first block, because the source is muted, and the second block unmutes it and clears the
        // flag. False while unmuted leaves the music unmuted with the flag clear. False does not
        // unmute music that the Music switch muted, because the flag is clear then.
        set
        {
            if (mAudioSource != null && !mAudioSource.mute)
            {
                mAudioSource.mute = value;
                bPauseMusic = true;
            }

            if (mAudioSource != null && !value && bPauseMusic)
            {
                mAudioSource.mute = value;
                bPauseMusic = false;
            }
        }
    }

    /// <summary>
    /// 获取或设置音乐 是否播放
    /// </summary>
    public bool Music
    {
        get { return bMusic; }
        set
        {
            bMusic = value;
            SettingUtil.Music = value;
            // Only the music source follows this switch at once; the Sound and Speech switches
            // affect sources created after the change.
            if (mAudioSource != null)
            {
                mAudioSource.mute = !bMusic;
            }
        }
    }

    /// <summary>
    /// 获取或设置音量 是否播放
    /// </summary>
    public bool Sound
    {
        get { return bSound; }
        set
        {
            bSound = value;
            // Existing effect sources keep their mute state, because Play reads bSound only when
            // it creates a source.
            SettingUtil.Sound = value;
        }
    }

    /// <summary>
    /// 获取或设置语音 是否播放
    /// </summary>
    public bool Speech
    {
        get { return bSpeech; }
        set
        {
            bSpeech = value;
            SettingUtil.Speech = value;
        }
    }

    public float SoundVolume
    {
        get { return dSoundVolume; }
        set
        {
            dSoundVolume = value;
            SettingUtil.SoundVolume = value;
        }
    }

    public float MusicVolume
    {
        get { return dMusicVolume; }
        set
        {
            dMusicVolume = value;
            SettingUtil.MusicVolume = value;

            if (mAudioSource != null)
            {
                // Applies at once to the running music, whereas effects keep the volume they were
                // created with.
                mAudioSource.volume = dMusicVolume;
            }
        }
    }

    public float SpeechVolume
    {
        get { return dSpeechVolume; }
        set
        {
            dSpeechVolume = value;
            SettingUtil.SpeechVolume = value;
        }
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="filename">播放音效名字</param>
    public void PlayBG(string filename)
    {
        // A different name, including the first call, loads and starts that clip. The same name
        // only makes sure a listener exists, so the track is not restarted.
        if (!String.Equals(mMusicName, filename))
        {
            CheckListener();

            mAudioClip = Load(filename);
            mMusicName = filename;

            if (mAudioClip != null)
            {
                // The music source is created once on the manager's GameObject and reused for
                // every later track.
                if (mAudioSource == null)
                {
                    mAudioSource = gameObject.GetComponent<AudioSource>();

                    if (mAudioSource == null)
                    {
                        mAudioSource = gameObject.AddComponent<AudioSource>();
                    }
                }
                mAudioSource.clip = mAudioClip;
                mAudioSource.volume = dMusicVolume;
                mAudioSource.pitch = 1f;
                mAudioSource.loop = true;
                mAudioSource.playOnAwake = false;

                mAudioSource.Play();
                // Muting after Play keeps the track running silently when music is off, so
                // switching Music back on resumes it at its current position.
                mAudioSource.mute = !bMusic;
            }
            else if (mAudioSource != null && mAudioClip != null)
            {
                mAudioSource.clip = mAudioClip;
                mAudioSource.Play();
                mMusicName = filename;
            }
        }
        else
        {
            CheckListener();
        }
    }

    /// <summary>
    /// 播放背景音乐， state == true时播放 false暂停
    /// </summary>
    /// <param name="state"></param>
    public void PlayBG(bool state)
    {
        if (mAudioClip == null && mAudioSource == null)
        {
            if (state && String.IsNullOrEmpty(mMusicName))
                PlayBG(mMusicName);
        }

        // Pause keeps the playback position, so a later true resumes where it stopped. Play is
        // called only when the source is not already playing.
        if (mAudioClip != null && mAudioSource != null)
        {
            if (mAudioSource.clip == null)
            {
                mAudioSource.clip = mAudioClip;
            }

            if (!state)
            {
                mAudioSource.Pause();
            }
            else
            {
                if (!mAudioSource.isPlaying)
                {
                    mAudioSource.Play();
                }
                CheckListener();
            }
        }
    }


    /// <summary>
    /// 背景音效是否播放
    /// </summary>
    /// <returns></returns>
    public bool IsBGPlaying()
    {
        // Returns false until a named, loaded track has a source; a paused track also returns
        // false.
        if (string.IsNullOrEmpty(mMusicName)) return false;
        if (mAudioClip == null) return false;
        if (mAudioSource == null) return false;

        return mAudioSource.isPlaying;
    }

    /// <summary>
    /// play sound
    /// </summary>
    /// <param name="audioName">播放音效名字</param>
    /// <param name="loop">是否循环</param>
    public AudioSource Play(string audioName, bool loop = false)
    {
        if (AudioTransform == null)
        {
            return null;
        }

        AudioClip audioClip = Load(audioName);

        if (audioClip == null)
        {
            return null;
        }

        // Named effects are parented to the manager's transform and use the stored sound volume,
        // which lets Stop find them by name.
        return Play(audioClip, AudioTransform, dSoundVolume, loop);
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="audioName">播放音效名字</param>
    /// <param name="loop">是否循环</param>
    /// <param name="volume">音量 - 范围 0 ~ 1</param>
    public AudioSource Play(string audioName, bool loop, float volume)
    {
        if (AudioTransform == null)
        {
            return null;
        }

        AudioClip audioClip = Load(audioName);

        if (audioClip == null)
        {
            return null;
        }

        return Play(audioClip, AudioTransform, volume, loop);
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="audioName">播放音效名字</param>
    /// <param name="emitter">空间游戏物体</param>
    /// <param name="loop">是否循环</param>
    /// <param name="volume">音量 - 范围 0 ~ 1</param>
    public AudioSource Play(string audioName, Transform emitter, bool loop, float volume)
    {
        if (emitter == null)
        {
            return null;
        }
        AudioClip audioClip = Load(audioName);

        if (audioClip == null)
        {
            return null;
        }

        return Play(audioClip, emitter, volume, loop);
    }

    /// <summary>
    /// Speech plays at SpeechVolume as a child of the manager, so Stop can find it by name like any
    /// other effect.
    /// </summary>
    public AudioSource PlaySpeech(string audioName, bool loop = false)
    {
        return SpeechMute(Play(audioName, loop, SpeechVolume));
    }

    public AudioSource PlaySpeech(string audioName, Transform emitter, bool loop = false)
    {
        return SpeechMute(Play(audioName, emitter, loop, dSpeechVolume));
    }

    // Play mutes by the Sound switch; a speech follows the Speech switch.
    AudioSource SpeechMute(AudioSource source)
    {
        if (source != null) source.mute = !bSpeech;
        return source;
    }

    public AudioSource Play(AudioClip audioClip, Transform emitter, bool loop)
    {
        return Play(audioClip, emitter, 1f, 1f, loop);
    }

    public AudioSource Play(AudioClip audioClip, Transform emitter, float volume, bool loop)
    {
        return Play(audioClip, emitter, volume, 1f, loop);
    }

    public AudioSource Play(AudioClip audioClip, Transform emitter, float volume, float pitch, bool loop)
    {
        // The child is named from the lowercased clip name, so a clip "Explosion" gives
        // "Audio_explosion", and Stop rebuilds that name to find it.
        GameObject go = new GameObject(MakeAudioGoName(audioClip.name));
        go.transform.position = Vector3.zero;
        // The world position is set before parenting, and assigning transform.parent keeps world
        // position, so the child stays at the world origin rather than at the emitter.
        go.transform.parent = emitter;
        // Keyed by the clip's own name, which is not lowercased, so IsPlaying must be given the
        // exact clip name.
        mAudioGOs[audioClip.name] = new WeakReference(go);

        AudioSource source = go.GetComponent<AudioSource>();
        if (source == null)
        {
            source = go.AddComponent<AudioSource>();
        }
        source.clip = audioClip;
        source.volume = volume;
        source.pitch = pitch;
        source.loop = loop;
        source.mute = !bSound;
        source.playOnAwake = false;

        // Playback waits for the end of the frame in AutoPlay, so the returned source is not yet
        // playing and callers can still change its settings.
        StartCoroutine(AutoPlay(source));

        // One-shot sounds are destroyed two seconds after the clip ends, so a 3-second clip is
        // removed after 5 seconds. Looping ones live until Stop removes them or their parent is
        // destroyed.
        if (!loop)
            UnityEngine.Object.Destroy(go, audioClip.length + 2);

        return source;
    }

    public bool IsPlaying(string val)
    {
        if (mAudioGOs == null) return false;
        if (!mAudioGOs.ContainsKey(val)) return false;

        WeakReference value = mAudioGOs[val];

        if (value == null) return false;

        // Unity's null check on a GameObject also treats a destroyed object as null, so a sound
        // already removed by Stop or by its timer reports false.
        GameObject target = (value.Target as GameObject);

        if (target == null) return false;

        AudioSource source = target.GetComponent<AudioSource>();

        if (source == null) return false;

        return source.isPlaying;
    }

    /// <summary>
    /// 停止音效 audioName
    /// </summary>
    /// <param name="audioName"></param>
    /// <param name="fadeStop"></param>
    public void Stop(string audioName, bool fadeStop = false)
    {
        if (string.IsNullOrEmpty(audioName))
        {
            return;
        }

        if (AudioTransform == null || AudioTransform.gameObject == null)
        {
            return;
        }

        // Looks for the object under the manager using the same name MakeAudioGoName gave it when
        // it was created.
        GameObject audioGO = GameObjectEM_.ExFindChild_(AudioTransform.gameObject, MakeAudioGoName(audioName));

        if (audioGO == null)
        {
            Debug.Log("Stop Audio, audioGO == null, fail, return");
            return;
        }

        AudioSource source = audioGO.GetComponent<AudioSource>();
        if (source == null) return;

        // With fadeStop the source is not stopped first, but in both cases its GameObject is
        // destroyed.
        if (!fadeStop)
        {
            source.Stop();
        }
        UnityEngine.Object.Destroy(audioGO);
    }

    System.Collections.IEnumerator AutoPlay(AudioSource source)
    {
        yield return new WaitForEndOfFrame();

        // The listener is checked just before playback, so that one exists when the sound starts.
        CheckListener();
        source.Play();
    }

    void CheckListener()
    {
        // Takes the first active listener. When none is active, the previous mListener is kept,
        // and a listener is added to the main camera, or else to any camera, only when that field
        // is null or destroyed.
        var objs = FindObjectsOfType(typeof(AudioListener)) as AudioListener[];

        if (objs != null)
        {
            for (int i = 0; i < objs.Length; i++)
            {
                if (NGUITools.GetActive(objs[i]))
                {
                    mListener = objs[i];
                    break;
                }
            }
        }

        if (mListener == null)
        {
            Camera cam = Camera.main;

            if (cam == null)
            {
                cam = FindObjectOfType(typeof(Camera)) as Camera;
            }

            if (cam != null)
            {
                mListener = cam.gameObject.AddComponent<AudioListener>();
            }
        }
    }

    /// <summary>
    /// Editor context-menu helper that plays every AudioSource on the manager and its children,
    /// including the music source.
    /// </summary>
    [ContextMenu("Play All")]
    void PlayerAll()
    {
        AudioSource[] sources = GetComponentsInChildren<AudioSource>();

        if (sources != null)
        {
            foreach (var source in sources)
            {
                source.Play();
            }
        }
    }

    public AudioSource Play(AudioClip audioClip, Vector3 point, bool loop)
    {
        return Play(audioClip, point, 1f, 1f, loop);
    }

    public AudioSource Play(AudioClip audioClip, Vector3 point, float volume, bool loop)
    {
        return Play(audioClip, point, volume, 1f, loop);
    }

    public AudioSource Play(AudioClip audioClip, Vector3 point, float volume, float pitch, bool loop)
    {
        // Point-based sounds are standalone objects at the given world position. They are not
        // children of the manager and are not entered in mAudioGOs, so Stop and IsPlaying do not
        // track them.
        GameObject go = new GameObject("Audio_" + audioClip.name);
        go.transform.position = point;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = audioClip;
        source.volume = volume;
        source.pitch = pitch;
        source.loop = loop;

        // These start at once instead of through AutoPlay and are destroyed exactly when the clip
        // ends.
        source.Play();
        source.mute = !bSound;

        if (!loop)
            UnityEngine.Object.Destroy(go, audioClip.length);

        return source;
    }

    /// <summary>
    /// 通过名字 缓存加载音效,不重复从资源中加载音效
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    public AudioClip Load(string filename)
    {
        if (string.IsNullOrEmpty(filename))
        {
            return null;
        }

        // A name seen once is answered from the cache. This includes a name whose Resources load
        // returned null, so a missing clip is looked up only once.
        if (mAudioClips != null && mAudioClips.ContainsKey(filename))
        {
            return mAudioClips[filename];
        }
        else
        {
            // Clips not preloaded by OnInit are read from a Sounds folder under Resources; for
            // example, "bgm" loads "Sounds/bgm".
            AudioClip audioClip = Resources.Load("Sounds/" + filename, typeof(AudioClip)) as AudioClip;

            if (mAudioClips == null)
            {
                mAudioClips = new Dictionary<string, AudioClip>();
            }
            mAudioClips.Add(filename, audioClip);
            return audioClip;
        }
    }
    #endregion

    #region 公共方法
    /// <summary>
    /// 获取音效名称
    /// </summary>
    /// <param name="audioName"></param>
    /// <returns></returns>
    private string MakeAudioGoName(string audioName)
    {
        return "Audio_" + audioName.ToLower();
    }
    #endregion
}
