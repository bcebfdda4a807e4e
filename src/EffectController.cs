/*
 * Drives every child ParticleSystem and MeshRenderer as one effect with a lifetime. Play restarts
 * the particles, turns the renderers on, schedules the optional sound and stores an end callback.
 * Update counts time against the longest particle duration. A looping effect starts its count
 * again, and any other effect calls Stop. Stop halts the particles and, with autoRemove set, flags
 * removal. LateUpdate then despawns the object to the pool or destroys it. The end callback runs
 * at most once, in Update or in Remove. With playAutomatically set, the effect plays on the first
 * Update after each enable.
 */
using UnityEngine;

public class EffectController : MonoBehaviour {
    public bool playAutomatically = false;
    public AudioClip se = null;
    public float sePlayDelayTime = 0.0f;
    public bool autoRemove = true;
    public bool usePool = true;

    protected bool mIsPlaying = false;
    protected bool mAutoPlay = false;
    protected bool mIsRemove = false;
    protected bool mIsLoop = false;

    protected ParticleSystem[] particles = null;
    protected MeshRenderer[] mRendererList = null;
    protected EffectEndDelegate onEffectEnd = null;

    // effect길이가 일정 시간이 지나도 종료되지 않은 효과에 대해서 강제로 종료 시키기 위한 용도.
    private float mEffectTimer = 0.0f;
    private float mEffectTime = 0.0f;

    /// <summary>
    /// True while any child particle system, including its sub-emitters, still has live particles.
    /// It is false when there are none.
    /// </summary>
    public bool IsAlive
    {
        get
        {
            if (particles != null)
            {
                for (int i = 0; i < particles.Length; ++i)
                {
                    ParticleSystem p = particles[i];
                    if (p.IsAlive(true))
                        return true; 
                }
            }
            return false;
        }
    }

    public bool isPlaying
    {
        get { return mIsPlaying; }
    }

    public virtual void Dispose()
    {
        onEffectEnd = null;
    }

    protected virtual void Awake()
    {
        particles = gameObject.GetComponentsInChildren<ParticleSystem>();
        mRendererList = gameObject.GetComponentsInChildren<MeshRenderer>();

        // One looping system is enough to make the whole effect loop, so it never stops from the
        // timer alone.
        mIsLoop = false;
        if (particles != null)
        {
            for (int i = 0; i < particles.Length; i++)
            {
                ParticleSystem e = particles[i];
                // The longest duration wins. For durations of 1.5 and 2.0 the effect runs for 2.0
                // s. This is worked out once in Awake.
                if (e.duration > mEffectTime)
                    mEffectTime = e.duration;

                if( e.loop )
                {
                    mIsLoop = true;
                }
            }
        }
    }

    void OnEnable()
    {
        // Autoplay is set again on every enable, so a pooled effect replays when it is
        // reactivated.
        mAutoPlay = playAutomatically;
    }

    protected virtual void Start()
    {
        mAutoPlay = playAutomatically;
    }


    protected virtual void Update()
    {
        if (mAutoPlay)
        {
            Play();
            mAutoPlay = false;
        }

        if (mIsPlaying)
        {
            mEffectTimer += Time.deltaTime;
            // A looping effect only restarts its count here, so it keeps playing until Stop is
            // called.
            if (mEffectTimer > mEffectTime)
            {
                if(mIsLoop)
                {
                    mEffectTimer = 0.0f;
                }
                else
                {
                    Stop();
                }
            }
        }

        // The end callback fires once, on the first Update after the effect stops, or at removal
        // if that comes first. Stop(true) clears it first so it never fires.
        if (onEffectEnd != null && isPlaying == false)
        {
            onEffectEnd();
            onEffectEnd = null;
        }
    }

    void LateUpdate()
    {
        if (mIsRemove) 
            Remove();
    }

    public virtual void Play(EffectEndDelegate callback = null)
    {
        onEffectEnd = callback;
       
        if (!gameObject.activeSelf) 
            gameObject.SetActive(true);

        if (particles != null)
        {
            int length = particles.Length;
            for (int i = 0; i < length; i++)
            {
                ParticleSystem obj = particles[i];
                obj.Play(true);
            }
        }

        if( mRendererList != null )
        {
            int length = mRendererList.Length;
            for (int i = 0; i < length; i++)
            {
                MeshRenderer obj = mRendererList[i];
                obj.enabled = true;
            }
        }

        if (se != null)
        {
            // Invoke finds PlaySE by name, so renaming that method silently stops the sound.
            Invoke("PlaySE", sePlayDelayTime);
        }

        mIsPlaying = true;
        mEffectTimer = 0.0f;
    }

    public virtual void Stop(bool reset = false)
    {
        // With reset set, the pending callback is dropped, so neither Update nor Remove will run
        // it.
        if (reset)
        {
            onEffectEnd = null;
        }

        mIsPlaying = false;
        if (particles != null)
        {
            int length = particles.Length;
            for (int i = 0; i < length; i++)
            {
                ParticleSystem obj = particles[i];
                obj.Stop(true);
            }
        }

        if (autoRemove)
        {
            mIsRemove = true;
        }
    }

    protected virtual void Remove()
    {
        mIsRemove = false;
        // If removal comes on the same frame as Stop, the callback runs here before the object is
        // despawned.
        if (onEffectEnd != null && isPlaying == false)
        {
            EffectEndDelegate callback = onEffectEnd;
            onEffectEnd = null;
            callback();
        }
        if (usePool)
            PoolManager.DespawnObject(gameObject, false);
        else
            Object.Destroy(gameObject);
        onEffectEnd = null;
    }

    protected virtual void PlaySE()
    {
        SoundManager.Instance.PlayOneShot(se, false);
    }

    public delegate void EffectEndDelegate();
}
