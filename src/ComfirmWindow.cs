/*
 * A confirm dialog that counts down once per second on the button chosen as the timeout action,
 * and closes the window with that action when the count reaches zero. Setting data fills the
 * labels and starts counting from the next fixed update. Update then ticks the time and, at zero,
 * asks the CustomWindow on the same object to close.
 */
using UnityEngine;
using System.Collections;

public class ComfirmWindowData
{
    public string title = "提示";
    public string msg = "未知内容";
    public string cancelText = "取消";
    public string confirmText = "确定";
    /// <summary>
    /// Countdown length in seconds; Update clamps it to the range 0 to 100.
    /// </summary>
    public float comfirmTime = 10.0f;
    /// <summary>
    /// Decides which button shows the countdown and which result closes the window on timeout.
    /// </summary>
    public DialogState timeoutState = DialogState.Cancel;
}

public class ComfirmWindow : MonoBehaviour
{
    [SerializeField]
    private UILabel Message;
    [SerializeField]
    private UILabel TimeText;
    [SerializeField]
    private UILabel Title;

    [SerializeField]
    private UILabel CancelText;

    [SerializeField]
    private UILabel ConfirmText;

    public ComfirmWindowData mData;

    private bool bNeedCount = false;

    private CustomWindow mWindow;
    private GameObject cacheObject = null;
    private float dTimestamp = 0;

    void Awake()
    {
        mData = new ComfirmWindowData();
        cacheObject = this.gameObject;
        mWindow = GetComponent<CustomWindow>();
        if (mWindow == null)
        {
            // Adds a CustomWindow if the object has none, so OnTimeOut has a window to close.
            mWindow = cacheObject.AddComponent<CustomWindow>();
        }
    }

    void OnDestroy()
    {
        mWindow = null;
        StopAllCoroutines();
    }

    public void ShowMessage(string content, string title, float time = 10)
    {
        this.mData.title = title;
        this.mData.msg = content;
        this.mData.comfirmTime = time;
        postUpdateData();
    }

    public void setData(ComfirmWindowData data)
    {
        if (data == null)
            return;
        this.mData = data;
        postUpdateData();
    }

    public void countDown()
    {
        StartCoroutine(RunCountTime());
    }

    private void postUpdateData()
    {
        this.Title.text = mData.title;
        this.Message.text = mData.msg;
        this.CancelText.text = mData.cancelText;
        this.ConfirmText.text = mData.confirmText;
        // TimeText is pointed at the label of the timeout button, so the countdown replaces that
        // button's text.
        TimeText = mData.timeoutState == DialogState.Cancel ? this.CancelText : this.ConfirmText;
        updateTimeText();
        countDown();
    }

    private void updateTimeText()
    {
        string title = mData.timeoutState == DialogState.Cancel ? mData.cancelText : mData.confirmText;
        // Shows the button text followed by the remaining seconds in parentheses, wrapped in NGUI
        // color markup; with Cancel as the timeout action and 10 seconds left, it shows the cancel
        // text followed by (10).
        TimeText.text = title + "[FF2222](" + mData.comfirmTime.ToString() + ")[-]";
    }

    IEnumerator RunCountTime()
    {
        // Counting starts only after the next fixed update, so the first tick is measured from
        // then.
        yield return new WaitForFixedUpdate();
        bNeedCount = true;
    }

    void Update()
    {
        if (!bNeedCount)
            return;
        dTimestamp += Time.deltaTime;
        // Ticks once per whole second of accumulated time and carries the remainder; for example,
        // 1.3 seconds gives one tick and leaves 0.3. dTimestamp is not reset when new data
        // arrives, so a partial second carries over.
        if (dTimestamp >= 1.0f)
        {
            dTimestamp -= 1.0f;
            mData.comfirmTime -= 1.0f;
            mData.comfirmTime = Mathf.Clamp(mData.comfirmTime, 0, 100);
            updateTimeText();
        }
        // A time of 0 closes the window on the first counted frame, before any tick.
        if (mData.comfirmTime <= 0)
        {
            bNeedCount = false;
            OnTimeOut();
        }
    }

    void OnTimeOut()
    {
        StopAllCoroutines();
        if (mWindow != null)
        {
            mWindow.CloseWindow(mData.timeoutState);
        }
    }
}
