/*
 * Cycles through effectList without end. It plays one effect, waits for that effect's end
 * callback, then waits 3 s more before playing the next. The index wraps back to the first effect.
 */
using UnityEngine;

public class EffectRandomController : MonoBehaviour {

    [SerializeField]
    private EffectController[] effectList;

    private bool mIsPlayEffect = false;
    private float mIntervalTimer = 0.0f;
    private int mIndex = 0;

    private const float mPlayInterval = 3.0f;

	// Use this for initialization
	void Start () {
        PlayEffect();
	}
	
	// Update is called once per frame
	void Update () {
        if (mIsPlayEffect)
        {
            mIntervalTimer += Time.deltaTime;
            if (mIntervalTimer >= mPlayInterval)
            {
                PlayEffect();
            }
        }
	}

    void PlayEffect()
    {
        // The interval clock is paused while an effect plays; only the end callback starts it
        // again.
        mIsPlayEffect = false;
        // An empty effectList makes this index throw.
        EffectController effect = effectList[mIndex];

        effect.Play(()=> {
            mIsPlayEffect = true;
            mIntervalTimer = 0.0f;
            mIndex++;
            if( mIndex >= effectList.Length)
            {
                mIndex = 0;
            }

        } );

    }
}
