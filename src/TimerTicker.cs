/*
 * A singleton clock that counts whole seconds in a uint. Update advances it from
 * RealTime.deltaTime, so it only moves when something calls Update. Now turns that count into a
 * DateTime measured from 1970-01-01 08:00. The static helpers split seconds into days, hours,
 * minutes and seconds, give the absolute gap between two DateTimes, and find the next 05:00 after
 * Now.
 */
using System;

/// <summary>
/// 全局时间统计.
/// </summary>
public class TimerTicker
{
	public static TimerTicker instance
	{
		get
		{
			return NSingleton.GetScriptSingleton<TimerTicker>(true);
		}
	}

    /// <summary>
    /// This base is the Unix epoch shifted by eight hours, so a Unix seconds count set into time
    /// reads as UTC+8 wall time.
    /// </summary>
    private System.DateTime Date1970 = new System.DateTime(1970, 1, 1, 8, 0, 0);

    private uint _time = 0;

    private float timeDelta = 0;

    public uint time
    {
        get
        {
            return _time;
        }
        set
        {
            _time = value;
        }
    }

    public System.DateTime Now
    {
        get { return Date1970.AddSeconds((double)_time); }
    }

    public void Update()
    {
        timeDelta += RealTime.deltaTime;
        // At most one second is added per call, and the remainder carries over. A 2.5 s frame adds
        // 1 and leaves 1.5, and the next call catches up.
        if (timeDelta > 1)
        {
            timeDelta = timeDelta - 1;
            _time += 1;
        }
    }

    /// <summary>
    /// Returns {days, hours, minutes, seconds}. For example, 90061 gives 1 day (86400), 1 hour
    /// (3600), 1 minute (60) and 1 second.
    /// </summary>
    public static uint[] ConverTimeString(uint time)
    {
		uint[] TimerDelta = new uint[4];
        uint ny, nh, nm, ns;

        ny = time / (86400);

        nh = (uint)(time - ny * 86400) / 3600;

        nm = (uint)(time - ny * 86400 - nh * 3600) / 60;

        ns = (uint)(time - ny * 86400 - nh * 3600 - nm * 60);

        TimerDelta[0] = ny;

        TimerDelta[1] = nh;

        TimerDelta[2] = nm;

        TimerDelta[3] = ns;

        return TimerDelta;
    }

    /// <summary>
    /// 两个日期时间的差值
    /// </summary>
    /// <param name="date1"> 日期1 </param>
    /// <param name="date2"> 日期2 </param>
	public static int[] DateTimeDiff(DateTime date1, DateTime date2)
    {
        int[] DateTimeFloat = new int[4];

        System.TimeSpan ts1 = new System.TimeSpan(date1.Ticks);

        System.TimeSpan ts2 = new System.TimeSpan(date2.Ticks);

        // Duration makes the result absolute, so swapping date1 and date2 gives the same array.
        System.TimeSpan ts = ts1.Subtract(ts2).Duration();

        DateTimeFloat[0] = ts.Days;

        DateTimeFloat[1] = ts.Hours;

        DateTimeFloat[2] = ts.Minutes;

        DateTimeFloat[3] = ts.Seconds;

        return DateTimeFloat;
    }

    /// <summary>
    /// 返回下一个凌晨5：00 的时间
    /// </summary>
    public static DateTime TomorrowUpdatedTime(long time)
    {
        DateTime updatedtime = TimerTicker.instance.Now;

        DateTime nearlydatetime;

        // Before 05:00 the target is 05:00 the same day, otherwise 05:00 the next day. At 03:10 it
        // returns today 05:00; at exactly 05:00 it returns tomorrow.
        if (updatedtime.Hour >= 0 && updatedtime.Hour < 5)
        {
            string d = updatedtime.ToString("yyyy-MM-dd") +" 05:00:00"; // 凌晨5点
            nearlydatetime = DateTime.Parse(d);
        }
        else
        {
            string d = updatedtime.AddDays(1).ToString("yyyy-MM-dd") + " 05:00:00"; // 凌晨5点
            nearlydatetime = DateTime.Parse(d);
        }

        return nearlydatetime;
    }
}
