/*
 * Applies a volume to every AudioSource and the optional UIPlaySound on its GameObject, but only
 * for the category picked in the inspector. Awake gathers the components. Start reads both saved
 * volumes from PlayerPrefs, defaulting to 1, applies them, and then subscribes to
 * Notice.OnAudioChanged. OnDestroy unsubscribes, so no handler is left on a destroyed object.
 */
using UnityEngine;

public class AudioClassifier : MonoBehaviour
{
    private AudioSource[] mAudioSources;
    private UIPlaySound mPlaySound;

    public enum AudioType
    {
        Music,
        Sound,
    }
    [SerializeField]
    protected AudioType mType = AudioType.Sound;

    public const string MUSIC_KEY = "Tank_Music_Volume";
    public const string SOUND_KEY = "Tank_Sound_Volume";

    void Awake()
    {
        mAudioSources = GetComponents<AudioSource>();
        mPlaySound = GetComponent<UIPlaySound>();
    }

    void Start()
    {
        float musicVolume = 1f, soundVolume = 1f;
        musicVolume = PlayerPrefs.GetFloat(MUSIC_KEY, musicVolume);
        soundVolume = PlayerPrefs.GetFloat(SOUND_KEY, soundVolume);

        OnRespAudioChanged(musicVolume, AudioType.Music);
        OnRespAudioChanged(soundVolume, AudioType.Sound);
        Notice.OnAudioChanged.Listen(OnRespAudioChanged);
    }

    void OnDestroy()
    {
        Notice.OnAudioChanged.Release(OnRespAudioChanged);
    }

    /// <summary>
    /// Both calls in Start arrive here, and only the one matching mType is applied; a Music
    /// classifier ignores the sound value.
    /// </summary>
    void OnRespAudioChanged(float volume, AudioType type)
    {
        if (type == mType)
        {
            Volume = volume;
        }
    }

    /// <summary>
    /// Write-only. It only works after Awake, because the component lists are gathered there.
    /// </summary>
    public float Volume
    {
        set
        {
            // GetComponents returns an empty array rather than null when there are no sources, so
            // after Awake the UIPlaySound branch is still reached.
            if (mAudioSources != null)
            {
                AudioSource audioSource = null;
                int iCnt = mAudioSources.Length;
                for (int i = 0; i < iCnt; i++)
                {
                    audioSource = mAudioSources[i];
                    audioSource.volume = value;
                }

                if (mPlaySound)
                {
                    mPlaySound.volume = value;
                }
            }
        }
    }
}
