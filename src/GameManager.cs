/*
 * Singleton that watches frame rate and reports errors. Build must be called first. It caps the
 * frame rate at 30, starts the FPS sampling coroutine and registers the log handler. Update adds
 * each frame's instant rate, and every 0.5 s the coroutine averages it into a one-decimal string
 * and counts slow samples. Errors and exceptions are sent to the server at most once every 4 s,
 * and exceptions also go to Bugly. GetScreen scales the real screen up to cover the 1136×640
 * reference.
 */
using UnityEngine;
using System.Collections;

using game_common.net_msg;
using com.tencent.bugly.unity3d;

public class GameManager : MonoBehaviour {

    public static readonly float DefaultScreenX = 1136;
    public static readonly float DefaultScreenY = 640;
    /// <summary>
    /// 1136 / 640 = 1.775.
    /// </summary>
    public static readonly float DefaultAspect = DefaultScreenX / DefaultScreenY;
    private static bool isFirst = true;
    private static Vector2 screenSize = Vector2.zero;

    public static GameManager Instance
    {
        get
        {
            return OzSingleton.GetSingleTon<GameManager>();
        }
    }

    private float mAccum = 0.0f;
    private float mFrames = 0.0f;
    private float mFrequency = 0.5f;                // The update frequency of the fps
    private string sFPS = string.Empty;

    private int mFrameCount = 0;
    private int mLowFpsCount = 0;

    private float mLastSendErrorTime = 0;            // 에러 메시지는 한번에 리포팅하지 않도록 한다.

    private Vector2 targetResolution = new Vector2(DefaultScreenX, DefaultScreenY);

    public string gameFPS
    {
        get { return sFPS; }
    }

    public static float GetDeltaTime()
    {
        return Time.deltaTime;
    }

    private static void SetTargetFrameRate(int frameRate)
    {
        Application.targetFrameRate = frameRate;
    }

    public void Build()
    {
        SetTargetFrameRate(30);
        StartCoroutine(FPS());

        mLastSendErrorTime = Time.realtimeSinceStartup;
        Application.RegisterLogCallback(ProcessExceptionReport);
    }

    public bool NeedOptimize
    {
        get
        {
            // True after more than 30 half-second samples below 20 fps. The samples need not be in
            // a row, and the count clears only in ResetFrameCount.
            return mFrameCount > 30;
        }
    }

    public int LowFpsCount
    {
        get
        {
            return this.mLowFpsCount;
        }
    }

    public void ResetFrameCount()
    {
        mFrameCount = 0;
        mLowFpsCount = 0;
    }

    public Vector2 GetScreen()
    {
        if (isFirst)
        {
            Vector2 screen = new Vector2(Screen.width, Screen.height);
            
            float x = 1f;
            // Each axis gets the factor that raises it to the target; larger screens keep a factor
            // of 1. For 960×540, x = 1.183 and y = 1.185.
            if (screen.x < targetResolution.x)
            {
                x = targetResolution.x / screen.x;
            }

			float y = 1f;
            if (screen.y < targetResolution.y)
            {
				y = targetResolution.y / screen.y;
            }

            // The larger factor lets both axes reach the target with the aspect kept, so 960×540
            // becomes about 1138×640.
            float max = Mathf.Max(x, y);
            screenSize = screen * max;
        }

        return screenSize;
    }

    void Update()
    {
        // This is the instant frame rate scaled by timeScale, so frames taken while time is paused
        // add 0.
        mAccum += Time.timeScale / Time.deltaTime;
        ++mFrames;
    }

    System.Collections.IEnumerator FPS()
    {
        for (; ; )
        {
            if (mFrames != 0 )
            {
                float fps = mAccum / mFrames;
                // Mathf.Clamp(1, 0, 10) is 1, so the format is "f1" and the rate shows one decimal
                // place.
                sFPS = fps.ToString("f" + Mathf.Clamp(1, 0, 10));

                // A sample under 20 fps counts for both tallies, and one from 20 up to 30 counts
                // only for LowFpsCount.
                if (fps < 20)
                {
                    ++mFrameCount;
                }

                if (fps < 30)
                {
                    ++mLowFpsCount;
                }

                mAccum = 0;
                mFrames = 0;
            }
            yield return new WaitForSeconds(mFrequency);
        }
    }

    private void ProcessExceptionReport(string message, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            // Errors within 4 s of the last report, or of Build, are dropped rather than queued.
            if (Time.realtimeSinceStartup - mLastSendErrorTime < 4)
            {
                return;
            }

            mLastSendErrorTime = Time.realtimeSinceStartup;

            // Only the stack trace is cut to 1000 characters; the message is sent whole.
            if (stackTrace.Length > 1000)
            {
                stackTrace = stackTrace.Substring(0, 1000);
            }

            MsgClientError msg = new MsgClientError();
            msg.error = "[" + GameUtil.VERSION + "] " + "[" + message + "]" + stackTrace;
            OzNet.Client.OzTcpClient.instance.SendMsg(msg);

            // Only messages containing "Exception" are forwarded to Bugly, and they are wrapped in
            // a new exception carrying the combined text.
            if (message.IndexOf("Exception") != -1)
            {
                System.Exception e = new System.Exception(msg.error);
                Bugly.HandleException(e);
            }
        }
    }
}
