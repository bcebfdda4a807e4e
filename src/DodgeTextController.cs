/*
 * Shows a dodge label across all child UISprites. It plays a voice line or a plain sound, holds
 * the label fully opaque for 0.3 s, then fades it while lifting it 30 units over 0.2 s. Finally it
 * despawns the object to the pool. Show chains into Hide by itself, so callers need only call
 * Show.
 */
using UnityEngine;

public class DodgeTextController : MonoBehaviour   {

    [SerializeField]
    GameObject Anchor;

    UISprite[] sprites;

    bool isShowAnimation;
    bool isHideAnimation;

    readonly float showAnimationTime = 0.3f;
    readonly float hideAnimationTime = 0.2f;

    float animationTimer = 0.0f;

    float moveLength = 30f;

    void Awake()
    {
        // Sprites are collected once in Awake, so children added later are not tinted.
        sprites = gameObject.GetComponentsInChildren<UISprite>();
    }

    public void Show(bool playSound)
    {
        animationTimer = 0.0f;
        isShowAnimation = true;

        Anchor.transform.localPosition = Vector3.zero;

        // One of the two sounds always plays: the voice line when playSound is true, or the plain
        // dodge sound when it is false.
        if (playSound)
        {
            SoundManager.Instance.PlayDodgeSpeech();
        }
        else
        {
            SoundManager.Instance.PlayDodgeSound();
        }
    }

    public void Hide()
    {
        animationTimer = 0.0f;
        isHideAnimation = true;
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;
        ShowAnimation(deltaTime);
        HideAnimation(deltaTime);
    }

    void ShowAnimation(float deltaTime)
    {
        if (!isShowAnimation) { return; }

        animationTimer += deltaTime;
        // Both branches set full opacity; only the timer decides when the hold ends and Hide takes
        // over.
        if (animationTimer < showAnimationTime)
        {
            SetColor(new Color(1f, 1f, 1f, 1f));
        }
        else
        {
            SetColor(new Color(1f, 1f, 1f, 1f));
            isShowAnimation = false;
            Hide();
        }
    }

    void HideAnimation(float deltaTime)
    {
        if (!isHideAnimation) { return; }

        animationTimer += deltaTime;

        if (animationTimer < hideAnimationTime)
        {
            // At 0.1 s of 0.2, sin 45° ≈ 0.707 gives alpha ≈ 0.29 and a rise of about 21 units.
            float time = Mathf.Sin(90 * animationTimer / hideAnimationTime * Mathf.Deg2Rad);
            SetColor(new Color(1f, 1f, 1f, Mathf.Lerp(1f, 0f, time)));
            Anchor.transform.localPosition = new Vector3(0, moveLength * time, 0);

        }
        else
        {
            SetColor(new Color(1f, 1f, 1f, 0f));
            Anchor.transform.localPosition = new Vector3(0, moveLength, 0);

            isHideAnimation = false;
            PoolManager.DespawnObject(this.gameObject, true);
        }
    }

    void SetColor( Color color )
    {
        int length = sprites.Length;
        for (int i = 0; i < length; i++)
        {
            UISprite obj = sprites[i];

            obj.color = color;
        }
    }
}
