/*
 * Produces strings for naming and display: random GUIDs, local timestamps down to milliseconds,
 * and a media duration as hours, minutes and seconds.
 */
using System;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 生成文件名用的标识
    /// </summary>
    public class IDHelper
    {
        /// <summary>
        /// 新的 GUID（带 "-"）
        /// </summary>
        public static string GetGuidString()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 当前时间，如 2017-12-28-09-11-24-123
        /// </summary>
        public static string GetTimeString()
        {
            return DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fff");
        }

        /// <summary>
        /// 播放器的时长（毫秒）转为 HH:MM:SS
        /// </summary>
        public static string DurationToHMS(long milliseconds)
        {
            TimeSpan time = TimeSpan.FromMilliseconds(milliseconds);
            // Hours come from TotalHours so they go past 24: 90061000 ms gives 25:01:01. Leftover
            // milliseconds are truncated, not rounded.
            return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }
    }
}
