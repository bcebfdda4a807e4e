/*
 * Moves the object horizontally from x −670 to 670 at y −56, with ease-in-out, over four seconds,
 * and repeats forever. Each OnEnable builds a new legacy AnimationClip, adds it as
 * "RadarAnimation" and plays it. An event at the clip's end calls OnAnimationFinish, which builds
 * and plays it again.
 */
using UnityEngine;

public class RadarAnimation : MonoBehaviour {

    private Transform mTrans;
    private GameObject mGameObj;
    private Animation mAnimation;

    private Vector3 vMoveFrom;
    private Vector3 vMoveTo;
	// Use this for initialization
	void Awake () {
        mTrans = transform;
        mGameObj = gameObject;
        mAnimation = mTrans.GetComponent<Animation>();

        // Adds an Animation component when none exists, so mAnimation is never null when the sweep
        // starts.
        if (this.animation == null)
            mAnimation  = mGameObj.AddComponent<Animation>();

        vMoveFrom = new Vector3(-670, -56, 0f);
        vMoveTo = new Vector3(670, -56, 0f);
    }

    void OnEnable()
    {
        Aniamtion();
    }

    void Aniamtion()
    {
        AnimationClip clip = new AnimationClip();
        clip.ClearCurves();

        var total  = 4f;
        var cx = AnimationCurve.EaseInOut(0.0f, vMoveFrom.x, total, vMoveTo.x);
        var cy = AnimationCurve.EaseInOut(0.0f, vMoveFrom.y, total, vMoveTo.y);

        // The event sits at the clip's final time, which is what restarts the loop.
        AnimationEvent ev = new AnimationEvent();
        ev.functionName = "OnAnimationFinish";
        ev.time = total;

        // The empty path targets this object's own Transform; z is not animated.
        clip.SetCurve(string.Empty, typeof(Transform), "localPosition.x", cx);
        clip.SetCurve(string.Empty, typeof(Transform), "localPosition.y", cy);

        clip.AddEvent(ev);
        
        mAnimation.AddClip(clip, "RadarAnimation");
        mAnimation.Play("RadarAnimation");
    }

    public void OnAnimationFinish()
    {
        Aniamtion();
    }
}
