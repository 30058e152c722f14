/*
 * Formats a stopwatch's elapsed seconds to three decimals and checks whether a text parses as a
 * date and time.
 */
using System;
using System.Diagnostics;

namespace Avatar
{
    /// <summary>
    /// 日期时间
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// 计时结果文本，例如 "0.012 秒"
        /// </summary>
        public static string FormatTime(Stopwatch stopwatch)
        {
            // For example, 1.5 seconds elapsed gives "1.500 秒".
            return stopwatch.Elapsed.TotalSeconds.ToString("0.000") + " 秒";
        }

        /// <summary>
        /// 文本是否为有效日期时间（空文本为 false）
        /// </summary>
        public static bool IsDateTime(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, out value);
        }
    }
}
