/*
 * Counts a time value down in fixed steps, writes it as minutes and seconds into label text under
 * the object, and calls an end hook once it drops below zero. Awake loads the default only if
 * nothing was set; Start launches a coroutine that shows the time, waits one unit, subtracts it
 * and starts itself again. Restart and Stop control that chain.
 */
using UnityEngine;
using System;
using System.Collections;

public class CountDownDisplay : DynamicComponent {
    public float CountDownUnitInSec = 1;
    public float DefaultRemainTimeInSec = 10 * 60;
    /// <summary>
    /// {mm} or {m} and {ss} or {s} are replaced with padded or plain numbers; the two-digit form
    /// wins if both are present.
    /// </summary>
    public string DisplayFormat = "倒数：{mm}:{ss}";
    public bool DeactiveGoOnCountDownEnd;

    private System.Action mOnCountDownEndCallback;

    [HideInInspector]
    public float remainTimeInSec
    {
        get { return _remainTimeInSec; }
        set { _remainTimeInSec = value; }
    }
    /// <summary>
    /// NaN means no time set; the end step sets it back to NaN so the hook fires once.
    /// </summary>
    private float _remainTimeInSec = float.NaN;

    public virtual void OnCountDownEnd()
    {
        if(!ReferenceEquals(mOnCountDownEndCallback, null))
        {
            mOnCountDownEndCallback();
        }
    }
    
    public void SetOnCountDownEndCallback(System.Action val)
    {
        mOnCountDownEndCallback = (val);
    }

    #region activity handler
    /// <summary>
    /// Stops any running chain first so only one decrement runs; it continues from the current
    /// value, which stays NaN after an end.
    /// </summary>
    public void Restart()
    {
        StopAllCoroutines();
        StartUpdateRemainTime();
    }

    public void Stop()
    {
        StopAllCoroutines();
    }

    #endregion

    #region mono

    void Awake()
    {
        if (float.IsNaN(remainTimeInSec))
        {
            remainTimeInSec = DefaultRemainTimeInSec;
        }
    }

    void Start()
    {
        StartUpdateRemainTime();
    }

    void OnDestroy()
    {
        StopAllCoroutines();

    }

    #endregion

    #region function

    private void StartUpdateRemainTime()
    {
        // Activates the object first because coroutines start only on active objects; with an
        // inactive parent nothing starts.
        gameObject.SetActive(true);
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(UpdateRemainTime());
        }
    }

    IEnumerator UpdateRemainTime()
    {
        if (gameObject != null)
        {
            if (!float.IsNaN(remainTimeInSec))
            {
                // The end fires only below zero, so zero itself is shown: starting at 3 with unit
                // 1 it shows 3, 2, 1, 0, then ends.
                if (remainTimeInSec < 0)
                {
                    OnCountDownEnd();
                    remainTimeInSec = float.NaN;
                    if (DeactiveGoOnCountDownEnd)
                    {
                        gameObject.SetActive(false);
                    }
                }
                else if (gameObject != null)
                {
                    gameObject.ExSetLableTextInChildren_(remainTimeString);
                }
            }
            yield return new WaitForSeconds(CountDownUnitInSec);
            remainTimeInSec -= CountDownUnitInSec;
            // Each step starts a fresh coroutine; once at NaN the chain keeps waiting without
            // showing or ending again until stopped.
            StartCoroutine(UpdateRemainTime());
        }
    }

	private string remainTimeString
	{
		get
		{
			try
			{
				if (float.IsNaN(remainTimeInSec))
				{
					return string.Empty;
				}
				// Convert.ToInt32 rounds to nearest: 125.4 gives 2 minutes and 5 seconds, "02:05"
				// with two-digit tokens. Any exception in conversion or formatting yields "--:--".
				float totalSeconds = Mathf.Clamp(remainTimeInSec, -2.1474836E+09f, 2.1474836E+09f);
				int minutes = Convert.ToInt32(totalSeconds) / 60;
				int seconds = Convert.ToInt32(totalSeconds) % 60;
				string result = DisplayFormat;
				if (DisplayFormat.IndexOf("{mm}") != -1)
				{
					result = result.Replace("{mm}", minutes.ToString("00"));
				}
				else if (DisplayFormat.IndexOf("{m}") != -1)
				{
					result = result.Replace("{m}", minutes.ToString("0"));
				}
				if (DisplayFormat.IndexOf("{ss}") != -1)
				{
					result = result.Replace("{ss}", seconds.ToString("00"));
				}
				else if (DisplayFormat.IndexOf("{s}") != -1)
				{
					result = result.Replace("{s}", seconds.ToString("0"));
				}
				return result;
			}
			catch (Exception)
			{
				return "--:--";
			}
		}
	}

    #endregion

}
