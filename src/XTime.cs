/*
 * Static helpers that give the current time from the local clock or NTPTime, and measure spans and
 * calendar comparisons from 1970-01-01, whose Kind is unspecified. Local branches use DateTime.Now
 * while the network time is UTC. DateTime subtraction ignores Kind, so the two differ by the
 * time-zone offset.
 */
using System;

public static class XTime
{
    public static void Init()
    {
        // Reading Instance creates the NTPTime object, which starts periodic syncing.
        NTPTime.Instance.ToString();
    }

    public static DateTime GetNetNowTime()
    {
        return NTPTime.GetNowNetTime();
    }

    public static TimeSpan GetNowForm1970(bool islocal = true)
    {

        if (islocal)
        {
           
            return DateTime.Now - t1970;
        }

        // Before the first successful fetch this is a zero span.
        return GetNetNowTime() - t1970;
    }


    /// <summary>
    /// 要注意是不是时区
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="islocal"></param>
    public static void GetTimeNowAsy(Action<DateTime> callBack, bool islocal = false)
    {
        if (islocal)
        {
            var time = DateTime.Now;
            if (callBack != null)
            {
                callBack(time);
            }
        }
        else
        {
            // The callback gets the fetched time after a successful check, is skipped if a check
            // is already running, and failures retry silently.
            NTPTime.Instance.GetNetTime(callBack, null);
        }
    }

    public static double GetTotalSeceonds(DateTime time, DateTime time1)
    {
        var timeSpan = time - time1;
        return timeSpan.TotalSeconds;
    }

    public static double GetTotalSecondSince1970(DateTime time)
    {
        var s = time - t1970;
        return s.TotalSeconds;
    }

    public static double GetTotalDaysSince1970(DateTime time)
    {
        var s = time - t1970;
        return s.TotalDays;
    }

    /// <summary>
    /// 获取当前时间距离1970年的天数
    /// </summary>
    /// <returns></returns>
    public static double GetNowDaysSince1970(bool isLocal = true)
    {
        if (isLocal)
        {
            var s = DateTime.Now - t1970;
            return s.TotalDays;
        }
        else
        {
            var s1 = GetNetNowTime();
            var s2 = s1 - t1970;
            return s2.TotalDays;
        }
    }

    public static double GetNowSecondsSince1970(bool local)
    {
        if (local)
        {
            var s = DateTime.Now - t1970;
            return s.TotalSeconds;
        }
        else
        {
            var s = GetNetNowTime() - t1970;
            return s.TotalSeconds;
        }
    }

    /// <summary>
    /// 获取两个时间相差的天数
    /// </summary>
    /// <param name="t1"></param>
    /// <param name="t2"></param>
    /// <returns></returns>
    public static int GetPassDays(DateTime t1, DateTime t2) //dt1-dt2
    {
        // Each time is truncated to whole days first, so this counts day boundaries crossed: Jan 1
        // 23:50 to Jan 2 00:10 gives 1.
        var a = (int)GetTotalDaysSince1970(t1);
        var b = (int)GetTotalDaysSince1970(t2);
        return a - b;
    }

    /// <summary>
    /// 获取当前时间和某个时间相差的天数
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public static int GetNowPassDays(DateTime t, bool isLocal = true)
    {
        if (isLocal)
        {
            return GetPassDays(DateTime.Now, t);
        }

        return GetPassDays(GetNetNowTime(), t);
    }

    public static int GetNowPassDays(long fileTime, bool isUTC = false)
    {
        // Both sides are UTC here; the other branch converts to local time and compares with
        // DateTime.Now.
        if (isUTC)
            return GetPassDays(DateTime.UtcNow, DateTime.FromFileTimeUtc(fileTime));

        return GetNowPassDays(DateTime.FromFileTime(fileTime), true);
    }


    /// <summary>
    /// 获取当前时间是从1970年第几周开始数的
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public static int GetPassWeeksFrom1970w0(DateTime t)
    {
        var s = t - t1970;
        // The cast applies to TotalDays before integer division; 1970-01-01 was a Thursday, so
        // weeks run Thursday to Wednesday, e.g. day 6 is week 0 and day 7 is week 1.
        return (int)s.TotalDays / 7;
    }

    public static bool IsSameDay(this DateTime t1, DateTime t2)
    {
        // Compares calendar fields only, ignoring time of day and Kind.
        return t1.Year == t2.Year && t1.Month == t2.Month && t1.Day == t2.Day;
    }

    public static bool IsSameHour(DateTime t1, DateTime t2)
    {
        return IsSameDay(t1, t2) && t1.Hour == t2.Hour;
    }

    public static bool IsSameWeek(DateTime t1, DateTime t2)
    {
        // Uses the Thursday-based weeks above, not calendar weeks.
        return GetPassWeeksFrom1970w0(t1) == GetPassWeeksFrom1970w0(t2);
    }


    public static bool IsSameMonth(DateTime t1, DateTime t2)
    {
        return t1.Year == t2.Year && t1.Month == t2.Month;
    }

    public static DateTime t1970 = new DateTime(1970, 1, 1);
}
