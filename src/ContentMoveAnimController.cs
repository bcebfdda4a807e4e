/*
 * Slides MoveObj sideways between an offset of 50 units (left or right, set by dir) and x = 0,
 * while fading every active child UIWidget in or out. Start puts it at the hidden pose and begins
 * an animated Show, so content enters on its own. Show and Hide only set flags and reset timers;
 * Update drives both each frame. Both share animationTimer, so starting one cancels the other.
 * Each phase waits for its own delay, then eases over 0.2 s and snaps to its end pose.
 * HideTotalTime lets callers wait for a hide to finish.
 */
using UnityEngine;

public class ContentMoveAnimController : MonoBehaviour   {

    [SerializeField]
    GameObject MoveObj;

    [SerializeField]
    MoveDir dir;

    [SerializeField]
    float showDelayTime;

    [SerializeField]
    float hideDelayTime;

    /// <summary>
    /// At most one of these is true, since Show clears the hide flag and Hide clears the show flag.
    /// </summary>
    bool isShowAnimation;
    bool isHideAnimation;
    float animationTimer = 0.0f;

    float showDelayTimer = 0.0f;
    float hideDelayTimer = 0.0f;

    readonly float animationTime = 0.2f;

    UIWidget[] sprites;
    Vector3 defaultPos;

    /// <summary>
    /// This -50 is only a default; Start replaces it from dir before anything moves.
    /// </summary>
    float moveOffset = -50f;

    public enum MoveDir
    {
        Left ,
        Right, 
    }

    /// <summary>
    /// The delay plus the fixed 0.2 s slide; for example, a hideDelayTime of 0.5 reports 0.7 s.
    /// </summary>
    public float HideTotalTime
    {
        get
        {
            return this.hideDelayTime + this.animationTime;
        }
    }

    void Awake()
    {
        sprites = GetComponentsInChildren<UIWidget>();

        // Captured in Awake, before Start moves the object, so y and z keep their authored values.
        // The authored x is never used again.
        defaultPos = MoveObj.transform.localPosition;
    }


	// Use this for initialization
	void Start () {
        // Left starts content at x = -50, and Right at +50.
        moveOffset = (dir == MoveDir.Left) ? -50f : 50f;

        showDelayTimer = 0.0f;
        hideDelayTimer = 0.0f;

        MoveObj.transform.localPosition = new Vector3(moveOffset, defaultPos.y, defaultPos.z);
        SetAlpha(0f);

        Show(true);
    }

    bool IsAnimationPlaying()
    {
        return isShowAnimation || isHideAnimation;
    }

    public void Show(bool animated)
    {
        // A repeat call while already showing is ignored, so the delay does not start over.
        if(isShowAnimation) { return; }

        isHideAnimation = false;
        animationTimer = 0.0f;

        showDelayTimer = 0.0f;

        if (animated)
        {
            isShowAnimation = true;
        }
        else
        {
            // This sets only x to zero and keeps the authored y and z, like the animated path.
            MoveObj.transform.localPosition = new Vector3(0f, defaultPos.y, defaultPos.z);
            SetAlpha(1.0f);
        }
    }

    public void Hide(bool animated)
    {
        if(isHideAnimation) { return; }

        isShowAnimation = false;
        animationTimer = 0.0f;
        hideDelayTimer = 0.0f;

        if (animated)
        {
            isHideAnimation = true;
        }
        else
        {
            MoveObj.transform.localPosition = new Vector3(moveOffset, defaultPos.y, defaultPos.z);
            SetAlpha(0.0f);
        }
    }


    void Update()
    {
        float deltaTime = Time.deltaTime;
        ShowAnimation(deltaTime);
        HideAnimation(deltaTime);
    }

    void ShowAnimation( float deltaTime )
    {
        if(isShowAnimation)
        {
            showDelayTimer += deltaTime;
            if(showDelayTimer < showDelayTime)
            {
                return;
            }

            animationTimer += deltaTime;
            if (animationTimer < animationTime)
            {
                // A quarter sine wave is fed into SmoothStep. At 0.1 s of 0.2, sin 45° ≈ 0.707
                // gives SmoothStep ≈ 0.79, so x ≈ -10.4 for a left slide.
                float time = Mathf.Sin(90 * animationTimer / animationTime * Mathf.Deg2Rad);

                float xpos = Mathf.SmoothStep(moveOffset, 0.0f, time);
                MoveObj.transform.localPosition = new Vector3(xpos, defaultPos.y, defaultPos.z);


                SetAlpha(Mathf.SmoothStep(0.0f, 1.0f, time));
            }
            else
            {
                // This snaps to the exact end pose, since the last eased frame stops short of t =
                // 1.
                MoveObj.transform.localPosition = new Vector3(0f, defaultPos.y, defaultPos.z);
                SetAlpha(1f);

                animationTimer = 0.0f;
                isShowAnimation = false;
            }
        }
    }

    void HideAnimation( float deltaTime )
    {
        if(isHideAnimation)
        {
            hideDelayTimer += deltaTime;
            // The hide delay uses <=, unlike the < in the show delay, so a zero delay still skips
            // one frame's worth of time.
            if(hideDelayTimer <= hideDelayTime)
            {
                return;
            }

            animationTimer += deltaTime;
            if (animationTimer < animationTime)
            {
                float time = Mathf.Sin(90 * animationTimer / animationTime * Mathf.Deg2Rad);

                float xpos = Mathf.SmoothStep(0.0f, moveOffset, time);
                MoveObj.transform.localPosition = new Vector3(xpos, defaultPos.y, defaultPos.z);


                SetAlpha(Mathf.SmoothStep(1f, 0f, time));
            }
            else
            {
                MoveObj.transform.localPosition = new Vector3(moveOffset, defaultPos.y, defaultPos.z);
                SetAlpha(0f);

                animationTimer = 0.0f;
                isHideAnimation = false;
            }
        }
    }

    void SetAlpha(float alpha)
    {
        int length = sprites.Length;
        for (int i = 0; i < length; i++)
        {
            UIWidget obj = sprites[i];
            // Inactive widgets keep their colour. Active ones have RGB forced to white as well as
            // the new alpha.
            if( !obj.gameObject.activeSelf )
            {
                continue;
            }

            obj.color = new Color(1f, 1f, 1f, alpha);
        }
    }
}
