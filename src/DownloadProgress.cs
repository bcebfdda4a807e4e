/*
 * Shows a loading panel with a label, a progress bar and a fading mask. Each UpdateProgressText
 * overload opens the panel on its first call and sets the text and bar width; empty text and
 * HideDownloadProgress start the fade-out instead. The show and hide fades share one timer driven
 * from Update. A finished fade-out deactivates the whole object, and StartShow activates it again.
 */
using UnityEngine;

public class DownloadProgress : MonoBehaviour
{
    [SerializeField]
    UILabel mLabel;

    [SerializeField]
    UISprite mProgress;

    [SerializeField]
    UISprite maskSprite;

    Color defaultColor;

    readonly float animTime = 0.3f;
    bool isMaskShow = false;
    bool isMaskHide = false;
    float animTimer = 0;

    /// <summary>
    /// Full bar width captured in Awake; bar widths are fractions of it.
    /// </summary>
    int mWidth;

    /// <summary>
    /// Tracks the requested state, not the fade: it turns false as soon as a hide begins.
    /// </summary>
    bool mIsShowProgress = false;
    public bool IsShowProgress
    {
        get
        {
            return mIsShowProgress;
        }
    }

    public void HideDownloadProgress()
    {
        if (mIsShowProgress)
        {
            mIsShowProgress = false;
            StartHide();
        }
    }

    public void UpdateProgressText(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            if (mIsShowProgress)
            {
                mIsShowProgress = false;
                StartHide();
            }

            // Empty text also resets the bar to full width for the next show.
            mLabel.text = msg;
            mProgress.width = mWidth;
        }
        else
        {
            if (!mIsShowProgress)
            {
                mIsShowProgress = true;
                StartShow();
            }
            mLabel.text = msg;
        }

    }

    public void UpdateProgressText(float progress)
    {
        // Values of 1 or more change nothing, and the panel stays as it is.
        if (progress < 1)
        {
            if (!mIsShowProgress)
            {
                mIsShowProgress = true;
                StartShow();
            }
            // A progress of 0.456 shows 45 (floored) and sets the width to 45.6% of mWidth,
            // truncated.
            mLabel.text = string.Format("正在初始化资源，请耐心等候...({0}%)", Mathf.FloorToInt(progress * 100));
            mProgress.width = (int)(mWidth * progress);
        }
    }

    public void UpdateProgressText(long loadedSize, long totalSize)
    {
        // Once loadedSize reaches totalSize the call changes nothing.
        if (loadedSize < totalSize)
        {
            if (!mIsShowProgress)
            {
                mIsShowProgress = true;
                StartShow();
            }

            mLabel.text = string.Format("正在下载资源，请耐心等候...({0}k/{1}k)", loadedSize, totalSize);
            // Lerp clamps the fraction to 0..1; 512 of 2048 gives a quarter of mWidth.
            mProgress.width = (int)Mathf.Lerp(0, mWidth, ((float)loadedSize) / totalSize);
        }
    }

    void Awake()
    {
        // Mask colour saved so fades scale its original alpha and can restore it.
        defaultColor = maskSprite.color;

        maskSprite.gameObject.SetActive(false);

        mWidth = mProgress.width;
    }

    void StartShow()
    {
        // Needed because the end of a fade-out deactivates this object.
        gameObject.SetActive(true);

        maskSprite.gameObject.SetActive(true);
        maskSprite.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b, 0);

        animTimer = 0;
        isMaskShow = true;
        isMaskHide = false;
    }

    void StartHide()
    {
        // Resetting the shared timer and clearing the show flag makes a hide cut off a running
        // show.
        animTimer = 0;
        isMaskHide = true;
        isMaskShow = false;
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;
        MaskShowAnimation(deltaTime);
        MaskHideAnimation(deltaTime);
    }

    void MaskShowAnimation(float deltaTime)
    {
        if (!isMaskShow)
            return;

        animTimer += deltaTime;
        if (animTimer < animTime)
        {
            // Sine ease: halfway through the 0.3 s fade the mask reaches about 0.71 of its
            // original alpha.
            float alphaPecent = Mathf.Sin(90f * animTimer / animTime * Mathf.Deg2Rad);
            maskSprite.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b,
                defaultColor.a * alphaPecent);
        }
        else
        {
            maskSprite.color = defaultColor;
            animTimer = 0;
            isMaskShow = false;
        }
    }

    void MaskHideAnimation(float deltaTime)
    {
        if (!isMaskHide)
            return;

        animTimer += deltaTime;
        if (animTimer < animTime)
        {
            float alphaPecent = Mathf.Sin(90f * animTimer / animTime * Mathf.Deg2Rad);
            maskSprite.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b,
                defaultColor.a * (1 - alphaPecent));
        }
        else
        {
            maskSprite.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b, 0f);
            animTimer = 0;
            isMaskHide = false;
            maskSprite.gameObject.SetActive(false);
            // Deactivating stops Update until StartShow runs again.
            gameObject.SetActive(false);
        }
    }
}
