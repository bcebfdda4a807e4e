/*
 * Plays a one-shot pulse on this object's UIWidget each time OnBlink is called, advanced frame by
 * frame from Update. The isBlinkLight flag picks the mode. A normal blink swells to 1.2 and
 * returns to 1 over 0.6 s at full alpha. A light blink grows to 1.6 over 0.8 s, dims toward 0.2
 * after its first 0.2 s, and then hides the object again. Light objects start inactive and are
 * switched on by OnBlink.
 */
using UnityEngine;

public class BlinkController : MonoBehaviour   {
    private UIWidget sprite;

    public bool isBlinkLight = false;

    private bool isBlinkAnimation = false;

    private float blinkAnimationTimer = 0.0f;
    private float blinkAnimationTime = 0.0f;

    private float blinkAlphaAnimationTimer = 0.0f;
    private readonly float blinkAlphaAnimationTime = 0.6f;

    void Awake()
    {
        sprite = GetComponent<UIWidget>();

        if(isBlinkLight)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;

        BlinkAnimation(deltaTime);
    }

    public bool IsBlink
    {
        get
        {
            return isBlinkAnimation;
        }
    }

    public void OnBlink()
    {
        if(!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        SetAlpha(1.0f);

        blinkAnimationTimer = 0.0f;
        isBlinkAnimation = true;
    }

    void BlinkAnimation(float deltaTime)
    {
        if (!isBlinkAnimation) { return; }

        // The duration follows the mode on every frame, so changing isBlinkLight mid-pulse changes
        // the remaining length.
        blinkAnimationTime = (!isBlinkLight) ? 0.6f : 0.8f;

        blinkAnimationTimer += deltaTime;
        if (blinkAnimationTimer < blinkAnimationTime)
        {
            // The normal pulse runs sine over 0 to 180 degrees, so it rises and comes back to 0;
            // the light pulse runs only to 90 degrees and keeps growing. For example, 0.3 s into a
            // 0.6 s normal pulse gives sin 90° = 1, which is scale 1.2.
            float time = (!isBlinkLight) ? 
                Mathf.Sin(180 * blinkAnimationTimer / blinkAnimationTime * Mathf.Deg2Rad) : 
                Mathf.Sin(90 * blinkAnimationTimer / blinkAnimationTime * Mathf.Deg2Rad);

            float scale = (!isBlinkLight) ? Mathf.Lerp(1.0f, 1.2f, time) : Mathf.Lerp(1.0f, 1.6f, time);

            float alpha = 1.0f;
            // The dimming clock starts only after 0.2 s, so a light pulse ends with about 0.6 s on
            // it, close to the 0.2 alpha floor.
            if (blinkAnimationTimer > 0.2f)
            {
                blinkAlphaAnimationTimer += deltaTime;
                float time2 = Mathf.Sin(90 * blinkAlphaAnimationTimer / blinkAlphaAnimationTime * Mathf.Deg2Rad);

                alpha = (!isBlinkLight) ? 1.0f : Mathf.Lerp(1.0f, 0.2f, time2);
            }

            sprite.transform.localScale = Vector3.one * scale;
            // All four channels take the alpha value, so the light sprite darkens as well as
            // turning transparent.
            sprite.color = new Color(alpha, alpha, alpha, alpha);
        }
        else
        {
            if(isBlinkLight)
            {
                sprite.color = new Color(0, 0, 0, 0);
                gameObject.SetActive(false);
            }

            blinkAlphaAnimationTimer = 0.0f;
            blinkAnimationTimer = 0.0f;
            isBlinkAnimation = false;
        }
    }

    void SetAlpha(float alpha)
    {
        // This guard makes OnBlink a no-op on alpha when there is no UIWidget on the object.
        if(sprite == null)
        {
            return;
        }

        Color color = sprite.color;
        color.a = alpha;
        sprite.color = color;
    }
}
