/*
 * Calendar helpers give Chinese weekday names, month lengths, the last or a clamped day of a
 * month, and the nth weekday of a month, and they split an int into its set bits.
 */
using System;
using System.Collections.Generic;

namespace WelreLix.Lib.CommonLib
{
    public static class DateTimeLib
    {
        static readonly string[] CnWeek = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        /// <summary>
        /// 中文星期名稱
        /// </summary>
        public static string GetCnWeek(DateTime dt)
        {
            // The array is in DayOfWeek order, with Sunday as 0.
            return CnWeek[(int)dt.DayOfWeek];
        }

        /// <summary>
        /// 該月天數
        /// </summary>
        public static int DaysOfMonth(this DateTime dt)
        {
            return DateTime.DaysInMonth(dt.Year, dt.Month);
        }

        /// <summary>
        /// 該月最後一天
        /// </summary>
        public static DateTime MonthLastDate(this DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, DaysOfMonth(dt));
        }

        /// <summary>
        /// 該月第iDay天; a day past the month's length gives its last day.
        /// </summary>
        public static DateTime DayOfMonth(this DateTime dt, int iDay)
        {
            // Example: iDay 31 in February 2023 gives 28 February; a day below 1 makes the
            // DateTime constructor throw.
            return new DateTime(dt.Year, dt.Month, Math.Min(iDay, DaysOfMonth(dt)));
        }

        /// <summary>
        /// 該月第iWeek個星期iDay的日期. iWeek 1-4, 5 = the last; iDay 1 = Sunday .. 7 = Saturday.
        /// </summary>
        public static DateTime GetDateByWeekTh(this DateTime dt, int iWeek, int iDay)
        {
            DateTime first = new DateTime(dt.Year, dt.Month, 1);
            // Example: the 1st is a Wednesday (3) and iDay is 2 (Monday, DayOfWeek 1), so (2 - 1 -
            // 3 + 7) % 7 = 5 and the first Monday is the 6th; iWeek 5 adds 28 days to reach the
            // 34th, which falls in the next month, and the loop steps back to the 27th.
            DateTime date = first.AddDays((iDay - 1 - (int)first.DayOfWeek + 7) % 7);
            date = date.AddDays(7 * (iWeek - 1));
            while (date.Month != first.Month) date = date.AddDays(-7);
            return date;
        }

        /// <summary>
        /// 拆分為2的冪次, 如 41 = 1 + 8 + 32
        /// </summary>
        public static List<int> GetWeekPow(this int iValue)
        {
            List<int> pows = new List<int>();
            // pow > 0 ends the loop when the shift overflows past bit 30; zero or a negative value
            // gives an empty list.
            for (int pow = 1; pow > 0 && pow <= iValue; pow <<= 1)
            {
                if ((iValue & pow) != 0) pows.Add(pow);
            }
            return pows;
        }
    }
}
