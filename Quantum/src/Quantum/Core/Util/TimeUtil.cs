using System;

namespace Quantum.Core.Util
{
    internal static class TimeUtil
    {
        /// <summary>
        /// 获取当前时间戳(秒)
        /// </summary>
        public static Double GetUnixTimestamp()
        {
            // DateTime.Now is local time, so it is converted to UTC before measuring from the Unix
            // epoch.
            return (GetNow().ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
        }

        /// <summary>
        /// 用于时间戳获取时间
        /// </summary>
        /// <param name="seconds">秒数 13位版本以下</param>
        public static DateTime FromUnixTimestamp(Double seconds)
        {
            // Kind is Unspecified; the result carries no time zone.
            DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            time = time.AddSeconds(seconds);
            return time;
        }

        /// <summary>
        /// The start (midnight) of the week the date falls in, the week starting on the given day.
        /// </summary>
        public static DateTime StartOfWeek(DateTime date, DayOfWeek startOfWeek)
        {
            int days = (7 + (date.DayOfWeek - startOfWeek)) % 7;
            return date.Date.AddDays(-days);
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }
    }
}
