/*
 * Shows a critical-hit number with a two-stage burst and then returns the object to the pool. Show
 * sets the text, plays the clip and starts the first stage. In that stage spriteB fades from 1 to
 * 0 while scaling to 1.6 over 0.4 s. In the second stage spriteA does the same. Both stages share
 * animationTimer, which is reset at the switch. At the end both sprites are restored to white at
 * scale 1, so a pooled copy starts visible next time.
 */
using UnityEngine;

public class CriticalTextController : MonoBehaviour   {

    [SerializeField]
    GameObject spriteObjA;

    [SerializeField]
    GameObject spriteObjB;

    [SerializeField]
    UILabel damageText;

    [SerializeField]
    AudioClip se;

    UISprite spriteA;
    UISprite spriteB;

    bool isShowedAnimation;
    bool isFadeAnimation;

    float animationTimer;
    /// <summary>
    /// Each stage lasts this long, so the whole effect takes about 0.8 s.
    /// </summary>
    float animationTime = 0.4f;

    void Awake()
    {
        spriteA = spriteObjA.GetComponent<UISprite>();
        spriteB = spriteObjB.GetComponent<UISprite>();
    }

    public void Show(int damageValue)
    {
        animationTimer = 0.0f;
        isShowedAnimation = true;

        SoundManager.Instance.PlayOneShot(se, false);
        damageText.text = damageValue.ToString();
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;

        ShowedAnimation(deltaTime);
        FadeAnimation(deltaTime);
    }

    void ShowedAnimation(float deltaTime)
    {
        if(!isShowedAnimation) { return; }

        animationTimer += deltaTime;
        if (animationTimer < animationTime)
        {
            // A quarter sine wave: the fade and growth are fastest at the start and slow near the
            // end.
            float time = Mathf.Sin(90 * animationTimer / animationTime * Mathf.Deg2Rad);
            float alpha = Mathf.Lerp(1f, 0f, time);
            float scale = Mathf.Lerp(1f, 1.6f, time);
            spriteB.color = new Color(1f, 1f, 1f, alpha);
            spriteB.gameObject.transform.localScale = new Vector3(scale, scale, 1f);
        }
        else
        {
            spriteB.color = Color.clear;
            spriteB.gameObject.transform.localScale = Vector3.one;
            animationTimer = 0.0f;
            isShowedAnimation = false;

            // FadeAnimation runs later in the same Update, so the second stage begins on the frame
            // the first one ends.
            isFadeAnimation = true;
        }
    }

    void FadeAnimation(float deltaTime)
    {
        if(!isFadeAnimation) { return; }

        animationTimer += deltaTime;
        if (animationTimer < animationTime)
        {
            float time = Mathf.Sin(90 * animationTimer / animationTime * Mathf.Deg2Rad);
            float alpha = Mathf.Lerp(1f, 0f, time);
            float scale = Mathf.Lerp(1f, 1.6f, time);
            spriteA.color = new Color(1f, 1f, 1f, alpha);
            spriteA.gameObject.transform.localScale = new Vector3(scale, scale, 1f);
        }
        else
        {
            spriteA.color = Color.white;
            spriteA.gameObject.transform.localScale = Vector3.one;
            spriteB.color = Color.white;

            animationTimer = 0.0f;
            isFadeAnimation = false;
            // Despawning comes after the reset, so the pooled instance is put away in its ready
            // state.
            PoolManager.DespawnObject(this.gameObject, true);
        }
    }
}
