/*
 * Lunar labels for a Gregorian date. GetLunar turns the calendar's month numbering into a month of
 * 1-12 with a leap flag, and Festival names the fixed lunar festivals and New Year's Eve. The two
 * public methods build either a short label or a full text from these, setting color to "red" on a
 * festival and to empty otherwise. Dates outside the calendar's supported range give an empty
 * string.
 */
using System;
using System.Globalization;

namespace WelreLix.Lib.CommonLib
{
    /// <summary>
    /// 農曆日期, from the framework's ChineseLunisolarCalendar. A lunar festival day comes back
    /// with color "red".
    /// </summary>
    public static class LunarDateLib
    {
        static readonly ChineseLunisolarCalendar Calendar = new ChineseLunisolarCalendar();
        static readonly string[] MonthNames = { "正月", "二月", "三月", "四月", "五月", "六月", "七月", "八月", "九月", "十月", "冬月", "腊月" };
        static readonly string[] DayNames = { "初", "十", "廿", "三" };
        static readonly string[] Digits = { "十", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        /// <summary>
        /// 月份(1-12), 日, 是否閏月; false when the date is outside the calendar's range.
        /// </summary>
        static bool GetLunar(DateTime dt, out int month, out int day, out bool leap)
        {
            month = day = 0;
            leap = false;
            if (dt < Calendar.MinSupportedDateTime || dt > Calendar.MaxSupportedDateTime) return false;
            int year = Calendar.GetYear(dt);
            month = Calendar.GetMonth(dt);
            day = Calendar.GetDayOfMonth(dt);
            int leapMonth = Calendar.GetLeapMonth(year);
            leap = month == leapMonth;
            // In a leap year the calendar numbers the months 1-13, and GetLeapMonth gives the leap
            // month's number: with leapMonth 5, month 5 is the leap 四月 (it becomes 4 with leap
            // set) and month 6 becomes 5.
            if (leapMonth > 0 && month >= leapMonth) month--;
            return true;
        }

        static string DayName(int day)
        {
            if (day == 10) return "初十";
            if (day == 20) return "二十";
            if (day == 30) return "三十";
            // Day 15 gives "十" + "五" = "十五" and day 23 gives "廿三"; the multiples of ten are
            // handled above, because DayNames[1] + Digits[0] would read "十十" for day 10.
            return DayNames[day / 10] + Digits[day % 10];
        }

        static string Festival(DateTime dt, int month, int day, bool leap)
        {
            // Leap months carry no festival, so the 15th of a leap 八月 is not 中秋.
            if (leap) return null;
            // New Year's Eve is the last day of 腊月, found by checking that the next day is the 1st
            // of month 1, since 腊月 can end on the 29th or the 30th.
            if (month == 12 && Calendar.GetMonth(dt.AddDays(1)) == 1 && Calendar.GetDayOfMonth(dt.AddDays(1)) == 1) return "除夕";
            // The key packs month and day together, e.g. 八月十五 gives 8 * 100 + 15 = 815.
            switch (month * 100 + day)
            {
                case 101: return "春节";
                case 115: return "元宵";
                case 505: return "端午";
                case 707: return "七夕";
                case 815: return "中秋";
                case 909: return "重阳";
                case 1208: return "腊八";
            }
            return null;
        }

        /// <summary>
        /// 農曆日: the festival name, the month name on the first day, else the day name.
        /// </summary>
        public static string LunarDay(DateTime dt, ref string color)
        {
            int month, day;
            bool leap;
            color = "";
            if (!GetLunar(dt, out month, out day, out leap)) return "";
            string festival = Festival(dt, month, day, leap);
            if (festival != null)
            {
                color = "red";
                return festival;
            }
            // On the first day the month name replaces the day name, e.g. "闰四月" on the 1st of a
            // leap fourth month.
            if (day == 1) return (leap ? "闰" : "") + MonthNames[month - 1];
            return DayName(day);
        }

        /// <summary>
        /// 農曆全稱, 如 "农历正月初五", with the festival name after it.
        /// </summary>
        public static string LunarChineseDay(DateTime dt, ref string color)
        {
            int month, day;
            bool leap;
            color = "";
            if (!GetLunar(dt, out month, out day, out leap)) return "";
            string text = "农历" + (leap ? "闰" : "") + MonthNames[month - 1] + DayName(day);
            string festival = Festival(dt, month, day, leap);
            if (festival != null)
            {
                color = "red";
                text += " " + festival;
            }
            return text;
        }
    }
}
