/*
 * Time helpers built on the server time held by the Session singleton, treated as milliseconds
 * since the Unix epoch. They convert timestamps to DateTime values, produce countdowns and
 * relative day or hour text for display, turn an hour-minute-second array into milliseconds left
 * today by the local clock, and check whether a timestamp falls in a fixed evening hour on a
 * weekend or configured holiday.
 */
using UnityEngine;
using System;

/// <summary>
/// 时间工具，全游戏同一转服务器，获取同一时间
/// </summary>
namespace game.common
{
    public class TimeUtils
    {
        /// <summary>
        /// Returns the same value as GetCurrentServerTime; both read serverTime from the session.
        /// </summary>
        public static long GetCurrentTimestamp()
        {
            return Session.GetInstance().serverTime;
        }
        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        public static long GetCurrentServerTime()
        {
            return Session.GetInstance().serverTime;
        }

        /// <summary>
        /// 时间戳转换成时间
        /// </summary>
        public static DateTime GetTime(long timeStamp)
        {
            // Starts from the Unix epoch converted to local time, so timestamp 0 gives the epoch
            // as local clock time; each millisecond is 10000 ticks.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long lTime = timeStamp * 10000;
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// 获取数据（道具），时间存在的时间格式
        /// </summary>
        public static DateTime GetDurTime(long timeStamp)
        {
            // Adds the duration to DateTime's zero value, so the time parts read the span
            // directly, e.g. 90000 ms gives 00:01:30 on day one.
            DateTime dtStart = default(DateTime);
            long lTime = timeStamp * 10000;
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// 获取倒计时时间格式
        /// </summary>
        public static TimeSpan GetCountdownTime(long endTime)
        {
            long startTime = GetCurrentTimestamp();
            // Whole seconds left, truncated; e.g. an end 5500 ms after now gives 5 seconds, and a
            // past end gives zero.
            long dur = (endTime - startTime) / 1000;
            if (dur <= 0)
            {
                return new TimeSpan(0, 0, 0);
            }
            return new TimeSpan(0, 0, (int)dur);
        }

        /// <summary>
        /// 将时分秒转成 时间戳
        /// </summary>
        public static long GetTimeToLong(int[] timeArray)
        {
            //时分秒 构建出今天的具体时间   然后求出与当前已经消耗的时间戳  就是当天距离这个时间还剩多少
            if (timeArray.Length != 3)
            {
                Debug.LogError("时间数组错误" + timeArray);
                return 0;
            }
            DateTime currTime = DateTime.Now;
            DateTime endTime = new DateTime(currTime.Year, currTime.Month, currTime.Day, timeArray[0], timeArray[1], timeArray[2]);
            // It returns the target minus now, so a time later today gives a positive value, for
            // example 3600000 when the target is one hour ahead.
            TimeSpan span = endTime - DateTime.Now;
            return (long)span.TotalMilliseconds;
        }


        /// <summary>
        /// 获取商品倒计时时间状态
        /// </summary>
        public static string GetEndTimeStr(long endTime)
        {
            long currentTime = GetCurrentTimestamp();
            // Remaining milliseconds clamped at zero; a full day or more shows days, otherwise
            // only the hours part, so 90 minutes shows 1 and under an hour shows 0.
            long countdown = endTime - currentTime;
            string currentTimeStr = "";
            if (countdown <= 0)
                countdown = 0;
            TimeSpan timeSpan = TimeSpan.FromMilliseconds(countdown);
            if (timeSpan.Days > 0)
            {
                currentTimeStr = string.Format("{0}天后过期", timeSpan.Days);
            }
            else
            {
                currentTimeStr = string.Format("{0}小时后过期", timeSpan.Hours);
            }
            return currentTimeStr;
        }

        /// <summary>
        /// 活动开始时间显示
        /// </summary>
        public static string GetStartTimeStr(long startTime)
        {
            // Elapsed time since startTime, clamped at zero so a start in the future shows 0
            // hours.
            long currentTime = GetCurrentTimestamp() - startTime;
            string currentTimeStr = "";
            if (currentTime <= 0)
                currentTime = 0;
            TimeSpan timeSpan = TimeSpan.FromMilliseconds(currentTime);
            if (timeSpan.Days > 0)
            {
                currentTimeStr = string.Format("{0}天前", timeSpan.Days);
            }
            else
            {
                currentTimeStr = string.Format("{0}小时前", timeSpan.Hours);
            }
            return currentTimeStr;

        }

        public static bool CheckScreenTime(long currentTime)
        {
            DateTime date = GetTime(currentTime);
            bool isHoliday = false;
            // Friday, Saturday and Sunday count without a lookup; other days match holidaysArray
            // by month and day, ignoring the year.
            if (date.DayOfWeek == DayOfWeek.Friday || date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
            {
                isHoliday = true;
            }
            else
            {
                for (int i = 0; i < GameConfig.holidaysArray.Length; i++)
                {
                    if (date.Month == GameConfig.holidaysArray[i].Month && date.Day == GameConfig.holidaysArray[i].Day)
                    {
                        isHoliday = true;
                        break;
                    }
                }
            }

            if (isHoliday)
            {
                // Only the hour parts of the parsed window are compared, so a qualifying day
                // matches from 20:00 up to but not including 21:00.
                string startTime = "20:00";
                string endTime = "21:00";
                TimeSpan startTimeSpan = DateTime.Parse(startTime).TimeOfDay;
                TimeSpan endTimeSpan = DateTime.Parse(endTime).TimeOfDay;
                if (date.Hour >= startTimeSpan.Hours && date.Hour < endTimeSpan.Hours)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
