/*
 * Pops up a damage number, holds it, then floats it away and returns the object to the pool. Show
 * resets the anchor and makes the label transparent. The show stage then shrinks the label from
 * 1.4 to 0.95 of the start scale as it fades in over 0.3 s. After a 0.1 s hold, Hide starts the
 * exit stage: the label fades out and rises 30 units over 0.4 s, then the object despawns. One
 * timer serves both stages and is reset when Hide starts.
 */
using UnityEngine;

public class DamageTextController : MonoBehaviour   {

    [SerializeField]
    GameObject Anchor;

    [SerializeField]
    UILabel mLabel;

    bool isShowAnimation;
    bool isHideAnimation;

    readonly float showAnimationTime = 0.3f;
    readonly float appearTime = 0.1f;
    readonly float hideAnimationTime = 0.4f;

    float animationTimer = 0.0f;

    Vector3 mDefScale;

    float mStartScale = 1.4f;

	// Use this for initialization
	void Start () {
        // The start scale is read once in Start and multiplied on every frame, so it must be the
        // resting size.
        mDefScale = Anchor.transform.localScale;
	}

    float moveLength = 30f;

    public void Show( int damageValue, uint hitPosition, bool useGoldAmmo)
    {
        animationTimer = 0.0f;
        isShowAnimation = true;

        Anchor.transform.localPosition = Vector3.zero;

        SetColor(0f);

        // hitPosition indexes StringUtil.HIT_POSITION directly, so a value past that array's end
        // throws. useGoldAmmo picks one of two fixed suffixes.
        mLabel.text = damageValue + StringUtil.HIT_POSITION[hitPosition] + (useGoldAmmo ? "装甲击穿" : "装甲命中");
    }

    public void Show(int damageValue)
    {
        animationTimer = 0.0f;
        isShowAnimation = true;

        Anchor.transform.localPosition = Vector3.zero;

        SetColor(0.0f);

        mLabel.text = damageValue.ToString();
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
        if (animationTimer < showAnimationTime)
        {
            float time = Mathf.Sin(90 * animationTimer / showAnimationTime * Mathf.Deg2Rad);
            // At 0.15 s, sin 45° ≈ 0.707 gives a scale of about 1.08. When the stage ends the
            // scale snaps to exactly 1.
            float scale = Mathf.Lerp(mStartScale, 0.95f, time);

            SetColor(time);
            Anchor.transform.localScale = mDefScale * scale;
        }
        else
        {
            SetColor(1.0f);
            Anchor.transform.localScale = mDefScale;

            // Full opacity is held until 0.4 s in total (0.3 + 0.1). Hide then resets the timer
            // for the exit stage.
            if (animationTimer > (showAnimationTime + appearTime))
            {
                isShowAnimation = false;
                Hide();
            }
        }
    }

    void HideAnimation(float deltaTime)
    {
        if (!isHideAnimation) { return; }

        animationTimer += deltaTime;
        if (animationTimer < hideAnimationTime)
        {
            float time = Mathf.Sin(90 * animationTimer / hideAnimationTime * Mathf.Deg2Rad);
            SetColor(Mathf.Lerp(1f, 0f, time));

            // The rise follows the same eased value as the fade, ending 30 units up.
            Anchor.transform.localPosition = new Vector3(0, moveLength*time, 0);
        }
        else
        {
            SetColor(0f);
            Anchor.transform.localPosition = new Vector3(0, moveLength, 0);

            isHideAnimation = false;
            PoolManager.DespawnObject(this.gameObject, true);
        }
    }

    void SetColor( float a )
    {
        Color tmp = mLabel.color;
        tmp.a = a;

        mLabel.color = tmp;
    }
}
