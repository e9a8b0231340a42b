/*
 * Edits the recurring reminder attached to one contact, working inside DataSets that the caller
 * owns. getData hands over the schedule and reminder binding sources and the contact id, and it
 * must run before the form is shown, because the Load handler finds the contact's schedule row by
 * SCHE020 and fills the controls from the RecurrenceInfo XML kept in SCHE021. On 确定, Recurrence
 * first calls WriteScheduleRow, which rebuilds that XML, updates or adds the schedule row and sets
 * sGuid to its key. With the reminder on, it then deletes the reminders under sGuid and adds one
 * c_awoke row for each date that the chosen day, week, month or year pattern generates. With the
 * reminder off, the schedule row and its reminders are deleted instead, and every change stays in
 * the passed DataSets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelreLix.BaseForm;
using WelreLix.Lib.SystemLib;
using WelreLix.Lib.CommonLib;
using System.Data;

namespace WelreLix.ZalveVoApp
{
    /// <summary>
    /// Each instance works on the contact whose id getData stores in MGuid, and on the first
    /// schedule row whose SCHE020 matches it.
    /// </summary>
    public class FHumanRemind : frmBase
    {
        public FHumanRemind()
        {
            // Builds and wires the controls. Designer defaults come from here, such as rdDay,
            // rdRepeatNum, rdMDay, rdYearDay and edtMonday being checked, and the count starting
            // at 10.
            InitializeComponent();
        }

        #region 初始化数据集

        private DataSet dsS_SCHER;
        /// <summary>
        /// The schedule table is reached as this source's DataSource cast to DataSet, with
        /// DataMember naming the table.
        /// </summary>
        private BindingSource bdsScher;

        private DataSet dsC_AWOKE;
        /// <summary>
        /// Reminder rows always live in the "c_awoke" table of this source's DataSet, and each
        /// links to its schedule row through AWOE700.
        /// </summary>
        private BindingSource bdsC_AWOKE;

        /// <summary>
        /// Mirrors edtSCHE017.Checked and is set only in its CheckedChanged handler, which also
        /// fires when Load ticks the box from a saved row. Recurrence uses it to choose between
        /// generating reminders and deleting them.
        /// </summary>
        private bool NewRepeat = false;
        /// <summary>
        /// Key for a schedule row created by WriteScheduleRow when the contact has none yet.
        /// </summary>
        private Guid masterGuid;
        /// <summary>
        /// String key (SCHE800) of the contact's schedule row, set by WriteScheduleRow. It becomes
        /// AWOE700 on each generated reminder and selects the old reminders to delete. It stays
        /// null when the reminder is off and no schedule row exists.
        /// </summary>
        private string sGuid;
        /// <summary>
        /// Contact id from getData, matched against SCHE020 when finding the schedule row and
        /// against AWOE700 when the overload copies reminders.
        /// </summary>
        private string MGuid = null;
        /// <summary>
        /// A fresh GUID on each save with the reminder on, written both as the XML Id attribute and
        /// as SCHE022.
        /// </summary>
        private string recurrenceId;
        private string State;
        #endregion
        #region 传过来的数据
        /// <summary>
        /// 传入日程表、提醒表的数据集和联系人信息
        /// </summary>
        /// <param name="ds1">日程数据集</param>
        /// <param name="bds1">日程绑定源</param>
        /// <param name="ds2">提醒数据集</param>
        /// <param name="bds2">提醒绑定源</param>
        /// <param name="guid">联系人ID</param>
        /// <param name="LinkName">联系人名称</param>
        public void getData(DataSet ds1, BindingSource bds1, DataSet ds2, BindingSource bds2, string guid, string LinkName)
        {
            dsS_SCHER = ds1;
            bdsScher = bds1;

            dsC_AWOKE = ds2;
            bdsC_AWOKE = bds2;

            // Must be set before the form loads, since FHumanRemind_Load and WriteScheduleRow both
            // select the schedule row by it.
            MGuid = guid;

            // This text is saved as SCHE001 on the schedule row and as AWOE004 on every reminder,
            // so the user's edits to it are kept too.
            textBox1.Text = "请联系:" + LinkName;
        }
        #endregion
        #region 重复方式

        /// <summary>
        /// Shared by the four pattern radio buttons. They sit in one group box, so only the checked
        /// button's panel is left visible.
        /// </summary>
        private void rdDay_CheckedChanged(object sender, EventArgs e)
        {
            plDay.Visible = rdDay.Checked;
            plMonth.Visible = rdMonth.Checked;
            plWeek.Visible = rdWeek.Checked;
            plYear.Visible = rdYear.Checked;
        }
        #endregion

        #region 更新的时间

        /// <summary>
        /// 根据父ID，清除提醒
        /// </summary>
        private void UpdateC_AWOKE_Before()
        {
            // Select returns a separate array, so deleting rows while looping over it does not
            // disturb the loop. Rows added in this session are removed outright, and loaded rows
            // are marked Deleted.
            DataRow[] dr = (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].Select("AWOE700='" + sGuid + "'", "AWOE800", DataViewRowState.CurrentRows);
            foreach (DataRow d in dr)
            {
                d.Delete();
            }
        }

        /// <summary>
        /// 计算和保存
        /// </summary>
        private void Recurrence()
        {
            // Must run first: it sets sGuid, which both the clearing step and every new reminder
            // row depend on.
            WriteScheduleRow();
            if (NewRepeat)
            {
                #region Update
                // Clearing the old reminders before generating keeps a second save of the same
                // contact from duplicating its dates.
                UpdateC_AWOKE_Before();
                if (rdDay.Checked)
                {
                    #region 天
                    int maxRecurrence = 0;
                    // In count mode, the limit is the number of occurrences the user asked for. In
                    // end-date mode, the days from start to end, both counted, are used only as an
                    // upper bound on loop passes, and the end-date check inside the loop does the
                    // real stopping.
                    if (rdRepeatNum.Checked)
                        maxRecurrence = edtPERI016.Value.ObjectToInt();//重复次数
                    else
                    {
                        TimeSpan ts = edtPERI017.Value.Date - edtPERI014.Value.Date;
                        maxRecurrence = ts.Days + 1;
                    }

                    // The first pass keeps the picker's time of day. Later passes are reset to
                    // midnight, and ToShortDateString writes only the date in the current
                    // culture's short form either way.
                    DateTime beginTime = edtPERI014.Value;//开始日期
                    for (int i = 0; i < maxRecurrence; i++)
                    {
                        //如果类型为结束日期
                        if (rdRepeatDate.Checked)
                        {
                            //和结束日期做比较，
                            //如果待插入日期小于或者等于结束日期，往下执行
                            //否则，退出循环外
                            if ((beginTime.Date > edtPERI017.Value.Date))
                            {
                                break;
                            }
                        }
                        RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                        // With an interval of 3 from day 1 and an end of day 10, the dates are
                        // days 1, 4, 7 and 10; day 13 then fails the end check and the loop stops.
                        beginTime = beginTime.Date.AddDays(edtPERI003.Value.ObjectToInt());
                    }
                    #endregion
                }
                else if (rdWeek.Checked)
                {
                    #region 周
                    DateTime beginTime = edtPERI014.Value;
                    DateTime SunTime = edtPERI014.Value.Date;
                    // DayOfWeek.ToString gives the English enum names, which are mapped below to 1
                    // for Monday through 7 for Sunday.
                    string WeekTime = (SunTime.DayOfWeek).ToString();
                    string WeekDate = ""; string breakDate = "";
                    if (WeekTime == "Monday") WeekDate = "1";//判断开始日期是星期几
                    if (WeekTime == "Tuesday") WeekDate = "2";
                    if (WeekTime == "Wednesday") WeekDate = "3";
                    if (WeekTime == "Thursday") WeekDate = "4";
                    if (WeekTime == "Friday") WeekDate = "5";
                    if (WeekTime == "Saturday") WeekDate = "6";
                    if (WeekTime == "Sunday") WeekDate = "7";
                    // breakDate holds one digit for each ticked day, in Monday-to-Sunday order, so
                    // the digits are always ascending. For example, Monday and Friday give "15".
                    // If no day is ticked, the start's own weekday is used, as the calendar does.
                    if (edtMonday.Checked) breakDate += "1";
                    if (edtTuesday.Checked) breakDate += "2";
                    if (edtWednesday.Checked) breakDate += "3";
                    if (edtThursday.Checked) breakDate += "4";
                    if (edtFriday.Checked) breakDate += "5";
                    if (edtSaturday.Checked) breakDate += "6";
                    if (edtSunday.Checked) breakDate += "7";
                    if (breakDate == "") breakDate = WeekDate;
                    if (rdRepeatNum.Checked)
                    {
                        // i counts the reminders written so far, and j counts the weeks after the
                        // start week, with 0 meaning the start week itself.
                        int i = 0; int j = 0;
                        while (true)
                        {
                            for (int k = 0; k < breakDate.Length; k++)
                            {

                                if (k == 0 && WeekDate != "")
                                {
                                    // Steps back from the start to the Monday of its week. A
                                    // Wednesday start (WeekDate 3) gives a SunTime two days
                                    // earlier, and later weeks are measured from there.
                                    SunTime = edtPERI014.Value.Date.AddDays(-(Convert.ToInt32(WeekDate) - 1));
                                }
                                // In the start week only ticked days on or after the start weekday
                                // are used, offset from the start date. From a Wednesday start
                                // with "15" ticked, Monday is skipped and Friday falls on start +
                                // 2.
                                if (Convert.ToInt32(WeekDate) <= Convert.ToInt32(breakDate.Substring(k, 1)) && j == 0)
                                {
                                    beginTime = edtPERI014.Value.Date.AddDays(Convert.ToInt32(breakDate.Substring(k, 1)) - Convert.ToInt32(WeekDate));
                                    // Inside the start week, reaching the requested count ends the
                                    // pass over the ticked days.
                                    if (i == edtPERI016.Value) break;
                                    if (i < edtPERI016.Value)
                                    {
                                        RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                                        i++;
                                    }
                                }
                                else if (j != 0)
                                {
                                    // For every later week, the date is Monday of the start week +
                                    // 7·j·(week interval) + (day digit - 1). Continuing the example
                                    // with an interval of 1, j = 1 gives Monday at +7 and Friday at
                                    // +11 from that Monday.
                                    beginTime = SunTime.Date.AddDays(j * 7 * edtWeekNum.Value.ObjectToInt() + (Convert.ToInt32(breakDate.Substring(k, 1))) - 1);
                                    if (i < edtPERI016.Value)
                                    {
                                        RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                                        i++;
                                    }
                                }
                            }
                            // Checked after each full week, so the loop ends in the week where the
                            // count is reached; otherwise it moves to the next week.
                            if (i >= edtPERI016.Value)
                                break;
                            j++;

                        }
                    }
                    else
                    {
                        //根据结束时间来判定
                        int j = 0;
                        while (true)
                        {
                            for (int k = 0; k < breakDate.Length; k++)
                            {
                                if (k == 0)
                                {
                                    // Same Monday-of-the-start-week anchor as the count branch.
                                    SunTime = edtPERI014.Value.Date.AddDays(-(Convert.ToInt32(WeekDate) - 1));
                                }
                                if (Convert.ToInt32(WeekDate) <= Convert.ToInt32(breakDate.Substring(k, 1)) && j == 0)
                                {
                                    beginTime = edtPERI014.Value.Date.AddDays(Convert.ToInt32(breakDate.Substring(k, 1)) - Convert.ToInt32(WeekDate));
                                    // In end-date mode a date is written only if it and the anchor
                                    // Monday both fall on or before the end date.
                                    if (beginTime <= edtPERI017.Value.Date && SunTime <= edtPERI017.Value.Date)
                                        RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                                    // A start-week date landing exactly on the end date ends the
                                    // pass over the ticked days.
                                    if (beginTime == edtPERI017.Value.Date) break;
                                }
                                else if (j != 0)
                                {
                                    // Same week formula as the count branch, with j weeks times
                                    // the interval added to the anchor Monday.
                                    beginTime = SunTime.Date.AddDays(j * 7 * edtWeekNum.Value.ObjectToInt() + (Convert.ToInt32(breakDate.Substring(k, 1))) - 1);
                                    if (beginTime <= edtPERI017.Value.Date && SunTime <= edtPERI017.Value.Date)
                                        RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                                }
                            }
                            // The loop ends once the last date computed in a week reaches the end
                            // date. beginTime keeps its value from the last ticked day.
                            if (beginTime >= edtPERI017.Value.Date)
                                break;
                            j++;
                        }
                    }

                    #endregion
                }
                else if (rdMonth.Checked)
                {
                    #region 月
                    DateTime beginTime;
                    if (rdMDay.Checked)
                    {
                        int maxRecurrence = 0;
                        if (rdRepeatNum.Checked)
                            maxRecurrence = edtPERI016.Value.ObjectToInt();
                        else
                        {
                            // TimeSpan.Days counts whole days only. A 40-day span gives 40 passes,
                            // far more than the months it covers, so in end-date mode the end
                            // check below is what actually stops the loop.
                            TimeSpan ts = edtPERI017.Value - edtPERI014.Value;
                            maxRecurrence = ts.Days;
                        }
                        // Day-of-month mode. If the chosen day is still ahead in the start month,
                        // the first date falls in that month; otherwise it moves to the next
                        // month. The day is capped at the length of the month it falls in. For
                        // example, a start of Jan 20 with day 15 gives Feb 15, a start of Jan 10
                        // with day 31 gives Jan 31, and a start of Jan 31 with day 31 gives Feb 28.
                        if (edtPERI014.Value.Day < edtPERI006.Text.ObjectToInt())
                        {
                            beginTime = edtPERI014.Value.DayOfMonth(edtPERI006.Text.ObjectToInt());
                        }
                        else
                        {
                            // For a December start AddMonths(1).Month is 1, so the year is raised
                            // by hand. The "year-month-1" string is turned back into a date by
                            // ObjectToDateTime before the chosen day is applied.
                            if (edtPERI014.Value.Month == 12)
                                beginTime = ((edtPERI014.Value.Year + 1) + "-" + (edtPERI014.Value.AddMonths(1).Month) + "-1").ObjectToDateTime().DayOfMonth(edtPERI006.Text.ObjectToInt());
                            else { beginTime = (edtPERI014.Value.Year + "-" + (edtPERI014.Value.AddMonths(1).Month) + "-1").ObjectToDateTime().DayOfMonth(edtPERI006.Text.ObjectToInt()); }
                        }

                        // In count mode each pass writes one reminder, so the count equals the
                        // number of occurrences.
                        for (int i = 0; i < maxRecurrence; i++)
                        {
                            //如果类型为结束日期
                            if (rdRepeatDate.Checked)
                            {
                                //和结束日期做比较，
                                //如果待插入日期小于或者等于结束日期，往下执行
                                //否则，退出循环外
                                if ((beginTime.Date > edtPERI017.Value.Date))
                                {
                                    break;
                                }
                            }
                            RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                            // Later dates step by edtMonthNum months, which ranges from 1 to 12.
                            // AddMonths clamps to the end of a shorter month, so the chosen day is
                            // put back where the month has it.
                            beginTime = beginTime.Date.AddMonths(edtMonthNum.Value.ObjectToInt()).DayOfMonth(edtPERI006.Value.ObjectToInt());
                        }
                    }
                    else if (rdMWeek.Checked)
                    {
                        int maxRecurrence = 0;
                        if (rdRepeatNum.Checked)
                            maxRecurrence = edtPERI016.Value.ObjectToInt();
                        else
                        {
                            TimeSpan ts = edtPERI017.Value - edtPERI014.Value;
                            maxRecurrence = ts.Days;
                        }

                        // Anchored on the first of the start month. The arguments are 1-based:
                        // comboBox1 gives 1 to 5, with 5 for 最后一个, and comboBox2 gives 1 for 星期日
                        // up to 7 for 星期六.
                        DateTime t = (edtPERI014.Value.Year + "-" + (edtPERI014.Value.Month) + "-" + "1").ObjectToDateTime();
                        beginTime = t.GetDateByWeekTh(comboBox1.SelectedIndex + 1, comboBox2.SelectedIndex + 1);
                        for (int i = 0; i < maxRecurrence; i++)
                        {
                            //如果类型为结束日期
                            if (rdRepeatDate.Checked)
                            {
                                //和结束日期做比较，
                                //如果待插入日期小于或者等于结束日期，往下执行
                                //否则，退出循环外
                                if ((beginTime.Date > edtPERI017.Value.Date))
                                {
                                    break;
                                }
                            }
                            // Only dates later than the start value are written. A skipped month
                            // is not counted, because i is decremented so that the pass is
                            // repeated for the next month.
                            if (beginTime.Date > edtPERI014.Value)
                            {
                                RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                            }
                            else
                            {
                                i--;
                            }
                            // Steps the first-of-month anchor by numericUpDown5 months (1 to 12)
                            // rather than stepping the found date, so varying month lengths never
                            // shift later dates.
                            t = t.Date.AddMonths(numericUpDown5.Value.ObjectToInt());
                            beginTime = t.GetDateByWeekTh(comboBox1.SelectedIndex + 1, comboBox2.SelectedIndex + 1);
                        }
                    }
                    else
                    {
                        int maxRecurrence = 0;
                        if (rdRepeatNum.Checked)
                            maxRecurrence = edtPERI016.Value.ObjectToInt();
                        else
                        {
                            TimeSpan ts = edtPERI017.Value - edtPERI014.Value;
                            maxRecurrence = ts.Days;
                        }
                        // Last-day mode always steps one month at a time, which matches the
                        // Periodicity of 1 that WriteScheduleRow writes for it.
                        beginTime = edtPERI014.Value.MonthLastDate();
                        for (int i = 0; i < maxRecurrence; i++)
                        {
                            //如果类型为结束日期
                            if (rdRepeatDate.Checked)
                            {
                                //和结束日期做比较，
                                //如果待插入日期小于或者等于结束日期，往下执行
                                //否则，退出循环外
                                if ((beginTime.Date > edtPERI017.Value.Date))
                                {
                                    break;
                                }
                            }
                            RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                            // AddMonths from a month's end lands in the next month, and
                            // MonthLastDate is then taken again of that date.
                            beginTime = beginTime.Date.AddMonths(1).MonthLastDate();
                        }





                    }
                    #endregion
                }
                else
                {
                    #region 年
                    DateTime beginTime;
                    if (rdYearDay.Checked)
                    {
                        int maxRecurrence = 0;
                        if (rdRepeatNum.Checked)
                            maxRecurrence = edtPERI016.Value.ObjectToInt();
                        else
                        {
                            // As in the month branches, this span in days is only an upper bound
                            // on passes when the end date is used.
                            TimeSpan ts = edtPERI017.Value - edtPERI014.Value;
                            maxRecurrence = ts.Days;
                        }

                        // Yearly fixed date. The month comes from comboBox5 (index + 1) and the
                        // day from numericUpDown7 (1 to 31), in the start year, capped at the
                        // month's length: day 30 in February gives February 28.
                        beginTime = (edtPERI014.Value.Year + "-" + (comboBox5.SelectedIndex + 1) + "-1").ObjectToDateTime().DayOfMonth(numericUpDown7.Value.ObjectToInt());
                        for (int i = 0; i < maxRecurrence; i++)
                        {
                            //如果类型为结束日期
                            if (rdRepeatDate.Checked)
                            {
                                if ((beginTime.Date > edtPERI017.Value.Date))
                                {
                                    break;
                                }
                            }
                            // A first-year date on or before the start is skipped without being
                            // counted, so the first written date falls in the next year.
                            if (beginTime.Date > edtPERI014.Value)
                            {
                                RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                            }
                            else
                            {
                                i--;
                            }
                            // AddYears keeps month and day, except that 29 February becomes 28
                            // February in a non-leap year.
                            beginTime = beginTime.Date.AddYears(1);
                        }
                    }
                    else if (rdYearWeek.Checked)
                    {
                        int maxRecurrence = 0;
                        if (rdRepeatNum.Checked)
                            maxRecurrence = edtPERI016.Value.ObjectToInt();
                        else
                        {
                            TimeSpan ts = edtPERI017.Value - edtPERI014.Value;
                            maxRecurrence = ts.Days;
                        }
                        // Anchored on the first of the month chosen in comboBox6, in the start
                        // year. comboBox4 gives the week position 1 to 5, and comboBox3 gives the
                        // weekday, 1 for 星期日 to 7 for 星期六.
                        DateTime t = (edtPERI014.Value.Year + "-" + (comboBox6.SelectedIndex + 1) + "-" + "1").ObjectToDateTime();
                        beginTime = t.GetDateByWeekTh(comboBox4.SelectedIndex + 1, comboBox3.SelectedIndex + 1);
                        for (int i = 0; i < maxRecurrence; i++)
                        {
                            //如果类型为结束日期
                            if (rdRepeatDate.Checked)
                            {
                                if ((beginTime.Date > edtPERI017.Value.Date))
                                {
                                    break;
                                }
                            }
                            // Same skip-and-repeat rule as the fixed-day yearly form: only dates
                            // after the start are written and counted.
                            if (beginTime.Date > edtPERI014.Value)
                            {
                                RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                            }
                            else
                            {
                                i--;
                            }
                            // Steps the month anchor by a whole year and looks up the same weekday
                            // position again.
                            t = t.Date.AddYears(1);
                            beginTime = t.GetDateByWeekTh(comboBox4.SelectedIndex + 1, comboBox3.SelectedIndex + 1);
                        }
                    }
                    else
                    {
                        int maxRecurrence = 0;
                        if (rdRepeatNum.Checked)
                            maxRecurrence = edtPERI016.Value.ObjectToInt();
                        else
                        {
                            TimeSpan ts = edtPERI017.Value - edtPERI014.Value;
                            maxRecurrence = ts.Days;
                        }

                        // The last day of the start month, then of the same month each year.
                        beginTime = edtPERI014.Value.MonthLastDate();
                        for (int i = 0; i < maxRecurrence; i++)
                        {
                            //如果类型为结束日期
                            if (rdRepeatDate.Checked)
                            {
                                //和结束日期做比较，
                                //如果待插入日期小于或者等于结束日期，往下执行
                                //否则，退出循环外
                                if ((beginTime.Date > edtPERI017.Value.Date))
                                {
                                    break;
                                }
                            }
                            RecurrenceC_AWOKE(beginTime.ToShortDateString(), edtSCHE003.Text);
                            // AddMonths(12) stays in the same month a year later, and
                            // MonthLastDate is taken of that result.
                            beginTime = beginTime.Date.AddMonths(12).MonthLastDate();
                        }
                    }
                    #endregion
                }
                // Commits any pending edits on both binding sources. This happens only on the
                // reminder-on path; the delete path leaves its row changes in the tables as they
                // are.
                bdsScher.EndEdit();
                bdsC_AWOKE.EndEdit();
                #endregion
            }
            else
            {
                try
                {
                    // With the reminder turned off, WriteScheduleRow() has already deleted the
                    // schedule row, and this removes its reminders. If no schedule row existed,
                    // sGuid is null, sGuid.ToString() throws, and the empty catch turns that into
                    // "nothing to delete".
                    DataRow[] dr = (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].Select(string.Format("AWOE700='{0}'", sGuid.ToString()));
                    foreach (DataRow d in dr)
                    {
                        d.Delete();
                    }
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// 重载方法。
        /// 按联系人已有的提醒记录复制生成新的提醒
        /// </summary>
        private void RecurrenceC_AWOKE(string dt, string time, Guid guid)
        {
            // Copies every reminder row that belongs to the contact id (AWOE700 equal to MGuid)
            // under a new parent guid. Each copy gets a fresh AWOE800 and the given date and time,
            // and keeps AWOE001 and AWOE004 to AWOE006. If nothing matches, no row is added.
            DataRow[] dr = (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].Select(string.Format("AWOE700='{0}'", MGuid));
            if (dr.Length > 0)
            {
                foreach (DataRow d in dr)
                {
                    DataRow drNew = (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].NewRow();
                    drNew["AWOE800"] = Guid.NewGuid();
                    drNew["AWOE700"] = guid;
                    drNew["AWOE001"] = d["AWOE001"];
                    drNew["AWOE002"] = dt;
                    drNew["AWOE003"] = time;
                    drNew["AWOE004"] = d["AWOE004"];
                    drNew["AWOE005"] = d["AWOE005"];
                    drNew["AWOE006"] = d["AWOE006"];
                    // The copy records the contact id in AWOE007.
                    drNew["AWOE007"] = MGuid;
                    (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].Rows.Add(drNew);
                }
            }
        }

        /// <summary>
        /// 判断日期是周几，哈希表中是否存在标记
        /// </summary>
        /// <param name="dt">时间</param>
        /// <param name="ht">周几</param>
        /// <returns>true 时间对应的周几存在</returns>
        private bool HasDateOfWeek(DateTime dt, Hashtable ht)
        {
            // Looks the date's weekday up by its English name as a Hashtable key, the same strings
            // the weekday checkboxes carry in Tag. It returns true only when that key is present.
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    if (ht.Contains("Friday")) return true;
                    break;
                case DayOfWeek.Monday:
                    if (ht.Contains("Monday")) return true;
                    break;
                case DayOfWeek.Saturday:
                    if (ht.Contains("Saturday")) return true;
                    break;
                case DayOfWeek.Sunday:
                    if (ht.Contains("Sunday")) return true;
                    break;
                case DayOfWeek.Thursday:
                    if (ht.Contains("Thursday")) return true;
                    break;
                case DayOfWeek.Tuesday:
                    if (ht.Contains("Tuesday")) return true;
                    break;
                case DayOfWeek.Wednesday:
                    if (ht.Contains("Wednesday")) return true;
                    break;
                // DayOfWeek has only the seven named values, so this case is not reached for a
                // valid DateTime.
                default:
                    break;
            }
            return false;
        }
        #endregion

        #region 确定和取消

        /// <summary>
        /// The edits Recurrence makes stay in the DataSets passed to getData; closing does not undo
        /// them.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            Recurrence();
            Close();
        }
        private void edtSCHE017_CheckedChanged(object sender, EventArgs e)
        {
            // Besides tracking the flag, this shows or hides both pattern groups and the
            // time-and-text panel together.
            NewRepeat = edtSCHE017.Checked;
            if (edtSCHE017.Checked)
            {
                groupBox1.Visible = true;
                groupBox2.Visible = true;
                pltop.Visible = true;
            }
            else
            {
                groupBox1.Visible = false;
                groupBox2.Visible = false;
                pltop.Visible = false;
            }

        }

        private int GetWeekDayInt(int i)
        {
            // Math.Pow gives a double that ObjectToInt turns into the bit for a combo index: index
            // 0 (星期日) gives 1 and index 6 (星期六) gives 64, matching the bits in GetWeekDayStr.
            return Math.Pow(2, i).ObjectToInt();
        }

        private string GetWeekDayStr()
        {

            // Builds a weekday bitmask, with Sunday as 1 and then doubling through Saturday as 64.
            // Monday and Friday give 2 + 32 = "34", all seven give "127", and none gives "0".
            int i = 0;
            if (edtSunday.Checked) i = 1;
            if (edtMonday.Checked) i += 2;
            if (edtTuesday.Checked) i += 4;
            if (edtWednesday.Checked) i += 8;
            if (edtThursday.Checked) i += 16;
            if (edtFriday.Checked) i += 32;
            if (edtSaturday.Checked) i += 64;
            return i.ToString();
        }

        /// <summary>
        /// 生成新的XML文档
        /// </summary>
        private void WriteScheduleRow()
        {
            // With the reminder on, the RecurrenceInfo XML is built and the row is updated or
            // added; with it off, the row is deleted.
            if (edtSCHE017.Checked)
            {
                recurrenceId = Guid.NewGuid().ToString();

                // Attributes are joined with string.Format, so Start and End carry the DateTime's
                // default text in the current culture. Load parses them back with
                // ObjectToDateTime.
                string str = "<RecurrenceInfo ";
                str += string.Format("AllDay = \"{0}\" ", "False");
                if (rdDay.Checked)
                {
                    str += string.Format("Start = \"{0}\" ", edtPERI014.Value);
                    str += string.Format("End = \"{0}\" ", edtPERI017.Value);
                    str += string.Format("Periodicity = \"{0}\" ", edtPERI003.Value);
                    // Type is 0 for day, 1 for week, 2 for month and 3 for year. Range is 1 for a
                    // count and 2 for an end date, and Load maps these same numbers back onto the
                    // radio buttons.
                    str += string.Format("Type = \"{0}\" ", 0);
                    str += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                    str += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                    str += string.Format("Id = \"{0}\" ", recurrenceId);
                }
                else if (rdWeek.Checked)
                {
                    str += string.Format("Start = \"{0}\" ", edtPERI014.Value);
                    str += string.Format("End = \"{0}\" ", edtPERI017.Value);
                    str += string.Format("Periodicity = \"{0}\" ", edtWeekNum.Value);
                    str += string.Format("Type = \"{0}\" ", 1);
                    str += string.Format("WeekDays = \"{0}\" ", GetWeekDayStr());
                    str += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                    str += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                    str += string.Format("Id = \"{0}\" ", recurrenceId);
                }
                else if (rdMonth.Checked)
                {
                    str += string.Format("Start = \"{0}\" ", edtPERI014.Value);
                    str += string.Format("End = \"{0}\" ", edtPERI017.Value);
                    str += string.Format("Type = \"{0}\" ", 2);
                    // DayNumber and OccurrenceCount are written for every monthly form. What tells
                    // the forms apart on reload is WeekOfMonth, with 0 for the fixed-day form.
                    str += string.Format("DayNumber = \"{0}\" ", edtPERI006.Value);
                    str += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                    str += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                    str += string.Format("Id = \"{0}\" ", recurrenceId);
                    if (rdMDay.Checked)
                    {
                        str += string.Format("Periodicity = \"{0}\" ", edtMonthNum.Value);
                        str += string.Format("WeekOfMonth = \"{0}\" ", 0);
                    }
                    else if (rdMWeek.Checked)
                    {
                        str += string.Format("Periodicity = \"{0}\" ", numericUpDown5.Value);
                        // A single weekday bit, such as 8 for 星期三 at index 3, which Load turns
                        // back into an index with a base-2 log.
                        str += string.Format("WeekDays = \"{0}\" ", GetWeekDayInt(comboBox2.SelectedIndex));
                        str += string.Format("WeekOfMonth = \"{0}\" ", comboBox1.SelectedIndex + 1);
                    }
                    else
                    {
                        // 月最后一天: every day of the week (127) in the last week (5) of each month.
                        str += string.Format("Periodicity = \"{0}\" ", 1);
                        str += string.Format("WeekDays = \"{0}\" ", 127);
                        str += string.Format("WeekOfMonth = \"{0}\" ", 5);
                    }
                }
                else
                {
                    str += string.Format("Start = \"{0}\" ", edtPERI014.Value);
                    str += string.Format("End = \"{0}\" ", edtPERI017.Value);
                    // The yearly form stores the day from numericUpDown7 as DayNumber. WeekOfMonth
                    // 0 again marks the fixed-day form on reload.
                    str += string.Format("DayNumber = \"{0}\" ", numericUpDown7.Value);
                    str += string.Format("Type = \"{0}\" ", 3);
                    str += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                    str += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                    str += string.Format("Id = \"{0}\" ", recurrenceId);
                    if (rdYearDay.Checked)
                    {
                        str += string.Format("WeekOfMonth = \"{0}\" ", 0);
                        str += string.Format("Month = \"{0}\" ", comboBox5.SelectedIndex + 1);
                    }
                    else if (rdYearWeek.Checked)
                    {
                        str += string.Format("WeekDays = \"{0}\" ", GetWeekDayInt(comboBox3.SelectedIndex));
                        str += string.Format("WeekOfMonth = \"{0}\" ", comboBox4.SelectedIndex + 1);
                        str += string.Format("Month = \"{0}\" ", comboBox6.SelectedIndex + 1);
                    }
                    else
                    {
                        // 月最后一天: every day of the week (127) in the last week (5) of the start
                        // month, each year.
                        str += string.Format("WeekDays = \"{0}\" ", 127);
                        str += string.Format("WeekOfMonth = \"{0}\" ", 5);
                        // The month is taken from the start date, because last-day yearly
                        // reminders always use the start month.
                        str += string.Format("Month = \"{0}\" ", edtPERI014.Value.Month);
                    }
                }
                str += "/>";

                // Only the first matching row is used below, so a contact is treated as having one
                // schedule row.
                DataRow[] dr = (bdsScher.DataSource as DataSet).Tables[bdsScher.DataMember].Select(string.Format("SCHE020='{0}'", MGuid));

                if (dr.Length != 0)
                {
                    // Updated in place: the start text fills both SCHE002 and SCHE004, and the
                    // chosen time fills both SCHE003 and SCHE007. The existing key is kept in
                    // sGuid for the reminders.
                    dr[0]["SCHE002"] = edtPERI014.Text;
                    dr[0]["SCHE004"] = edtPERI014.Text;
                    dr[0]["SCHE003"] = edtSCHE003.Text;
                    dr[0]["SCHE007"] = edtSCHE003.Text;
                    dr[0]["SCHE017"] = edtSCHE017.Checked;
                    dr[0]["SCHE011"] = 1;
                    dr[0]["SCHE001"] = textBox1.Text;
                    dr[0]["SCHE018"] = 2;
                    dr[0]["SCHE021"] = str;
                    dr[0]["SCHE022"] = recurrenceId;
                    dr[0]["SCHE023"] = -1;
                    sGuid = dr[0]["SCHE800"].ToString();
                }
                else
                {
                    // New row keyed by a fresh GUID, linked to the contact through SCHE020, with
                    // SCHE700 set to the logged-in account.
                    DataRow drNew = (bdsScher.DataSource as DataSet).Tables[bdsScher.DataMember].NewRow();
                    masterGuid = Guid.NewGuid();
                    sGuid = masterGuid.ToString();
                    drNew["SCHE800"] = masterGuid;//父ID
                    drNew["SCHE700"] = GlobalVar.LoginInfo.LoginUserAccount;
                    drNew["SCHE001"] = textBox1.Text;
                    drNew["SCHE002"] = edtPERI014.Text;
                    drNew["SCHE003"] = edtSCHE003.Text;
                    drNew["SCHE004"] = edtPERI014.Text;
                    drNew["SCHE007"] = edtSCHE003.Text;
                    drNew["SCHE008"] = 0;
                    drNew["SCHE011"] = 1;
                    drNew["SCHE016"] = 0;
                    drNew["SCHE017"] = edtSCHE017.Checked;
                    drNew["SCHE018"] = 2;
                    drNew["SCHE020"] = MGuid;
                    drNew["SCHE022"] = recurrenceId;
                    drNew["SCHE023"] = -1;
                    drNew["SCHE021"] = str;//重复日志
                    (bdsScher.DataSource as DataSet).Tables[bdsScher.DataMember].Rows.Add(drNew);
                }
            }
            else
            {
                DataRow[] dr = (bdsScher.DataSource as DataSet).Tables[bdsScher.DataMember].Select(string.Format("SCHE020='{0}'", MGuid));
                if (dr.Length != 0)
                {
                    // The key is read before Delete, because the values of a row marked Deleted
                    // cannot be read through the default indexer.
                    sGuid = dr[0]["SCHE800"].ToString();
                    dr[0].Delete();
                }
            }
        }

        /// <summary>
        /// 添加提醒
        /// </summary>
        /// <param name="dt">日期</param>
        /// <param name="time">时间</param>
        private void RecurrenceC_AWOKE(string dt, string time)
        {
            // Adds one reminder under the current schedule key sGuid. The date string fills both
            // AWOE002 and AWOE008.
            DataRow drNew = (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].NewRow();
            drNew["AWOE800"] = Guid.NewGuid();
            drNew["AWOE700"] = sGuid;
            drNew["AWOE001"] = 2;
            drNew["AWOE002"] = dt;
            drNew["AWOE003"] = time;
            drNew["AWOE004"] = textBox1.Text;
            string strPath = Application.StartupPath + "\\awoke.wav";
            // Points at awoke.wav in the application's startup folder.
            drNew["AWOE007"] = strPath;
            drNew["AWOE008"] = dt;
            drNew["AWOE009"] = 1;
            (bdsC_AWOKE.DataSource as DataSet).Tables["c_awoke"].Rows.Add(drNew);
        }

        /// <summary>
        /// Requires getData to have been called first, because bdsScher and MGuid are read here.
        /// The time combo is reset to its first entry, then set to the saved time if there is one.
        /// </summary>
        private void FHumanRemind_Load(object sender, EventArgs e)
        {
            // Selects the first half-hour slot, so a new reminder always has a time even when no
            // saved row is found.
            edtSCHE003.SelectedIndex = 0;
            DataRow[] dr = (bdsScher.DataSource as DataSet).Tables[bdsScher.DataMember].Select(string.Format("SCHE020='{0}'", MGuid));
            if (dr.Length > 0)
            {
                // Setting this box fires edtSCHE017_CheckedChanged, which updates NewRepeat and
                // the panels' visibility.
                edtSCHE017.Checked = dr[0]["SCHE017"].ObjectToBoolean();
                edtSCHE003.SelectedItem = dr[0]["SCHE003"].ToString();
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, LoadXml fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(dr[0]["SCHE021"].ToString());
                System.Xml.XmlElement root = doc.SelectSingleNode("//RecurrenceInfo") as System.Xml.XmlElement;

                edtPERI014.Value = root.Attributes["Start"].Value.ObjectToDateTime();
                edtPERI016.Value = root.Attributes["OccurrenceCount"].Value.ObjectToInt();
                edtPERI017.Value = root.Attributes["End"].Value.ObjectToDateTime();

                // A Range of 1 ticks the count button and 2 ticks the end-date button.
                rdRepeatNum.Checked = root.Attributes["Range"].Value.ObjectToInt() == 1;
                rdRepeatDate.Checked = root.Attributes["Range"].Value.ObjectToInt() == 2;




                if (root.Attributes["Type"].Value.ObjectToInt() == 0)
                {
                    rdDay.Checked = true;
                    edtPERI003.Value = root.Attributes["Periodicity"].Value.ObjectToInt();
                }
                else if (root.Attributes["Type"].Value.ObjectToInt() == 1)
                {
                    rdWeek.Checked = true;
                    edtWeekNum.Value = root.Attributes["Periodicity"].Value.ObjectToInt();
                    // Each box is ticked when its bit (1 for Sunday up to 64 for Saturday, as
                    // written by GetWeekDayStr) is among the values GetWeekPow yields for the
                    // stored mask.
                    edtSunday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(1);
                    edtMonday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(2);
                    edtTuesday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(4);
                    edtWednesday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(8);
                    edtThursday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(16);
                    edtFriday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(32);
                    edtSaturday.Checked = root.Attributes["WeekDays"].Value.ObjectToInt().GetWeekPow().Contains(64);
                }
                else if (root.Attributes["Type"].Value.ObjectToInt() == 2)
                {
                    rdMonth.Checked = true;
                    // Zero WeekOfMonth selects the fixed-day form and non-zero selects the
                    // nth-weekday form, matching what WriteScheduleRow() writes for Type 2.
                    rdMDay.Checked = root.Attributes["WeekOfMonth"].Value.ObjectToInt() == 0;
                    rdMWeek.Checked = root.Attributes["WeekOfMonth"].Value.ObjectToInt() != 0;

                    edtPERI006.Value = root.Attributes["DayNumber"].Value.ObjectToInt();
                    edtMonthNum.Value = root.Attributes["Periodicity"].Value.ObjectToInt();
                    // Every day of the week (127) in the last week is 月最后一天.
                    if (rdMWeek.Checked && root.Attributes["WeekDays"].Value.ObjectToInt() == 127)
                        rdMLastDay.Checked = true;
                    else if (rdMWeek.Checked)
                    {
                        // WeekOfMonth is 1-based in the XML and 0-based as a combo index.
                        comboBox1.SelectedIndex = root.Attributes["WeekOfMonth"].Value.ObjectToInt() - 1;
                        // The base-2 log undoes GetWeekDayInt: a stored 8 gives index 3, which is
                        // 星期三.
                        comboBox2.SelectedIndex = Math.Log(root.Attributes["WeekDays"].Value.ObjectToInt(), 2).ObjectToInt();
                        numericUpDown5.Value = root.Attributes["Periodicity"].Value.ObjectToInt();
                    }
                }
                else
                {
                    rdYear.Checked = true;
                    // As with months, WeekOfMonth 0 marks the fixed-date form and a positive value
                    // marks the weekday form.
                    rdYearDay.Checked = root.Attributes["WeekOfMonth"].Value.ObjectToInt() == 0;
                    rdYearWeek.Checked = root.Attributes["WeekOfMonth"].Value.ObjectToInt() > 0;
                    if (rdYearDay.Checked)
                    {
                        comboBox5.SelectedIndex = root.Attributes["Month"].Value.ObjectToInt() - 1;
                        numericUpDown7.Value = root.Attributes["DayNumber"].Value.ObjectToInt();
                    }
                    // Every day of the week (127) in the last week is 月最后一天.
                    else if (root.Attributes["WeekDays"].Value.ObjectToInt() == 127)
                        rdYearLastDay.Checked = true;
                    else
                    {
                        comboBox4.SelectedIndex = root.Attributes["WeekOfMonth"].Value.ObjectToInt() - 1;
                        // Same base-2 log as the monthly form, turning the stored bit back into a
                        // weekday index.
                        comboBox3.SelectedIndex = Math.Log(root.Attributes["WeekDays"].Value.ObjectToInt(), 2).ObjectToInt();
                        comboBox6.SelectedIndex = root.Attributes["Month"].Value.ObjectToInt() - 1;
                    }
                }
            }
            else
            {
                // With no saved row, the form opens with the reminder off and its option panels
                // hidden.
                edtSCHE017.Checked = false;
                groupBox1.Visible = false;
                groupBox2.Visible = false;
                pltop.Visible = false;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling Recurrence, so this form leaves the DataSets unchanged.
            Close();
        }
        #endregion

        #region 窗体设计

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() rather than from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Ranges that the generators rely on are set here: count from 1 with a
        /// default of 10, day interval 1 to 30, week interval 1 to 7, month steps 1 to 12, and day
        /// numbers 1 to 31. All four pattern buttons share rdDay_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.edtPERI016 = new System.Windows.Forms.NumericUpDown();
            this.edtPERI017 = new System.Windows.Forms.DateTimePicker();
            this.rdRepeatDate = new System.Windows.Forms.RadioButton();
            this.rdRepeatNum = new System.Windows.Forms.RadioButton();
            this.edtPERI014 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.plYear = new System.Windows.Forms.Panel();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.rdYearLastDay = new System.Windows.Forms.RadioButton();
            this.rdYearWeek = new System.Windows.Forms.RadioButton();
            this.rdYearDay = new System.Windows.Forms.RadioButton();
            this.plMonth = new System.Windows.Forms.Panel();
            this.edtPERI006 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.edtMonthNum = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.rdMLastDay = new System.Windows.Forms.RadioButton();
            this.rdMWeek = new System.Windows.Forms.RadioButton();
            this.rdMDay = new System.Windows.Forms.RadioButton();
            this.plWeek = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.edtThursday = new System.Windows.Forms.CheckBox();
            this.edtSunday = new System.Windows.Forms.CheckBox();
            this.edtSaturday = new System.Windows.Forms.CheckBox();
            this.edtWednesday = new System.Windows.Forms.CheckBox();
            this.edtFriday = new System.Windows.Forms.CheckBox();
            this.edtTuesday = new System.Windows.Forms.CheckBox();
            this.edtMonday = new System.Windows.Forms.CheckBox();
            this.edtWeekNum = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.plDay = new System.Windows.Forms.Panel();
            this.edtPERI003 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.rdYear = new System.Windows.Forms.RadioButton();
            this.rdMonth = new System.Windows.Forms.RadioButton();
            this.rdWeek = new System.Windows.Forms.RadioButton();
            this.rdDay = new System.Windows.Forms.RadioButton();
            this.edtSCHE017 = new System.Windows.Forms.CheckBox();
            this.pltop = new System.Windows.Forms.Panel();
            this.edtSCHE003 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI016)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.plYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            this.plMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI006)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMonthNum)).BeginInit();
            this.plWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWeekNum)).BeginInit();
            this.plDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI003)).BeginInit();
            this.pltop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(593, 414);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.btnEnter);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.edtSCHE017);
            this.tabPage1.Controls.Add(this.pltop);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(585, 389);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "人脉联系提醒";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(433, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(340, 354);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(75, 23);
            this.btnEnter.TabIndex = 5;
            this.btnEnter.Text = "确定";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.edtPERI016);
            this.groupBox2.Controls.Add(this.edtPERI017);
            this.groupBox2.Controls.Add(this.rdRepeatDate);
            this.groupBox2.Controls.Add(this.rdRepeatNum);
            this.groupBox2.Controls.Add(this.edtPERI014);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Location = new System.Drawing.Point(22, 271);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(555, 77);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "重复方式";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(385, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 21);
            this.label12.TabIndex = 15;
            this.label12.Text = "次 (范围:1至100)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtPERI016
            // 
            this.edtPERI016.Location = new System.Drawing.Point(331, 21);
            this.edtPERI016.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtPERI016.Name = "edtPERI016";
            this.edtPERI016.Size = new System.Drawing.Size(48, 21);
            this.edtPERI016.TabIndex = 14;
            this.edtPERI016.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // edtPERI017
            // 
            this.edtPERI017.CustomFormat = "dddd yyyy-MM-dd";
            this.edtPERI017.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtPERI017.Location = new System.Drawing.Point(331, 50);
            this.edtPERI017.Name = "edtPERI017";
            this.edtPERI017.Size = new System.Drawing.Size(133, 21);
            this.edtPERI017.TabIndex = 13;
            // 
            // rdRepeatDate
            // 
            this.rdRepeatDate.AutoSize = true;
            this.rdRepeatDate.Location = new System.Drawing.Point(236, 52);
            this.rdRepeatDate.Name = "rdRepeatDate";
            this.rdRepeatDate.Size = new System.Drawing.Size(83, 16);
            this.rdRepeatDate.TabIndex = 12;
            this.rdRepeatDate.Text = "重复截止日";
            this.rdRepeatDate.UseVisualStyleBackColor = true;
            // 
            // rdRepeatNum
            // 
            this.rdRepeatNum.AutoSize = true;
            this.rdRepeatNum.Checked = true;
            this.rdRepeatNum.Location = new System.Drawing.Point(236, 23);
            this.rdRepeatNum.Name = "rdRepeatNum";
            this.rdRepeatNum.Size = new System.Drawing.Size(47, 16);
            this.rdRepeatNum.TabIndex = 11;
            this.rdRepeatNum.TabStop = true;
            this.rdRepeatNum.Text = "重复";
            this.rdRepeatNum.UseVisualStyleBackColor = true;
            // 
            // edtPERI014
            // 
            this.edtPERI014.CustomFormat = "dddd yyyy-MM-dd";
            this.edtPERI014.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtPERI014.Location = new System.Drawing.Point(101, 20);
            this.edtPERI014.Name = "edtPERI014";
            this.edtPERI014.Size = new System.Drawing.Size(126, 21);
            this.edtPERI014.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(18, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 21);
            this.label11.TabIndex = 9;
            this.label11.Text = "重复开始日期";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plYear);
            this.groupBox1.Controls.Add(this.plMonth);
            this.groupBox1.Controls.Add(this.plWeek);
            this.groupBox1.Controls.Add(this.plDay);
            this.groupBox1.Controls.Add(this.rdYear);
            this.groupBox1.Controls.Add(this.rdMonth);
            this.groupBox1.Controls.Add(this.rdWeek);
            this.groupBox1.Controls.Add(this.rdDay);
            this.groupBox1.Location = new System.Drawing.Point(22, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 162);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "重复方式";
            // 
            // plYear
            // 
            this.plYear.Controls.Add(this.comboBox4);
            this.plYear.Controls.Add(this.comboBox6);
            this.plYear.Controls.Add(this.comboBox5);
            this.plYear.Controls.Add(this.label24);
            this.plYear.Controls.Add(this.comboBox3);
            this.plYear.Controls.Add(this.numericUpDown7);
            this.plYear.Controls.Add(this.rdYearLastDay);
            this.plYear.Controls.Add(this.rdYearWeek);
            this.plYear.Controls.Add(this.rdYearDay);
            this.plYear.Location = new System.Drawing.Point(78, 43);
            this.plYear.Name = "plYear";
            this.plYear.Size = new System.Drawing.Size(419, 113);
            this.plYear.TabIndex = 5;
            this.plYear.Visible = false;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "第一个",
            "第二个",
            "第三个",
            "第四个",
            "最后一个"});
            this.comboBox4.Location = new System.Drawing.Point(105, 35);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(90, 20);
            this.comboBox4.TabIndex = 21;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "一月",
            "二月",
            "三月",
            "四月",
            "五月",
            "六月",
            "七月",
            "八月",
            "九月",
            "十月",
            "十一月",
            "十二月"});
            this.comboBox6.Location = new System.Drawing.Point(309, 35);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(66, 20);
            this.comboBox6.TabIndex = 27;
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "一月",
            "二月",
            "三月",
            "四月",
            "五月",
            "六月",
            "七月",
            "八月",
            "九月",
            "十月",
            "十一月",
            "十二月"});
            this.comboBox5.Location = new System.Drawing.Point(105, 8);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(49, 20);
            this.comboBox5.TabIndex = 26;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(293, 35);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(19, 21);
            this.label24.TabIndex = 23;
            this.label24.Text = "每";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "星期日",
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六"});
            this.comboBox3.Location = new System.Drawing.Point(201, 35);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(90, 20);
            this.comboBox3.TabIndex = 22;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(154, 8);
            this.numericUpDown7.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown7.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown7.TabIndex = 20;
            this.numericUpDown7.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // rdYearLastDay
            // 
            this.rdYearLastDay.AutoSize = true;
            this.rdYearLastDay.Location = new System.Drawing.Point(10, 68);
            this.rdYearLastDay.Name = "rdYearLastDay";
            this.rdYearLastDay.Size = new System.Drawing.Size(83, 16);
            this.rdYearLastDay.TabIndex = 15;
            this.rdYearLastDay.Text = "月最后一天";
            this.rdYearLastDay.UseVisualStyleBackColor = true;
            // 
            // rdYearWeek
            // 
            this.rdYearWeek.AutoSize = true;
            this.rdYearWeek.Location = new System.Drawing.Point(10, 39);
            this.rdYearWeek.Name = "rdYearWeek";
            this.rdYearWeek.Size = new System.Drawing.Size(35, 16);
            this.rdYearWeek.TabIndex = 14;
            this.rdYearWeek.Text = "在";
            this.rdYearWeek.UseVisualStyleBackColor = true;
            // 
            // rdYearDay
            // 
            this.rdYearDay.AutoSize = true;
            this.rdYearDay.Checked = true;
            this.rdYearDay.Location = new System.Drawing.Point(10, 10);
            this.rdYearDay.Name = "rdYearDay";
            this.rdYearDay.Size = new System.Drawing.Size(35, 16);
            this.rdYearDay.TabIndex = 13;
            this.rdYearDay.TabStop = true;
            this.rdYearDay.Text = "天";
            this.rdYearDay.UseVisualStyleBackColor = true;
            // 
            // plMonth
            // 
            this.plMonth.Controls.Add(this.edtPERI006);
            this.plMonth.Controls.Add(this.numericUpDown5);
            this.plMonth.Controls.Add(this.label21);
            this.plMonth.Controls.Add(this.label22);
            this.plMonth.Controls.Add(this.comboBox2);
            this.plMonth.Controls.Add(this.comboBox1);
            this.plMonth.Controls.Add(this.edtMonthNum);
            this.plMonth.Controls.Add(this.label19);
            this.plMonth.Controls.Add(this.label20);
            this.plMonth.Controls.Add(this.label18);
            this.plMonth.Controls.Add(this.rdMLastDay);
            this.plMonth.Controls.Add(this.rdMWeek);
            this.plMonth.Controls.Add(this.rdMDay);
            this.plMonth.Location = new System.Drawing.Point(81, 35);
            this.plMonth.Name = "plMonth";
            this.plMonth.Size = new System.Drawing.Size(419, 118);
            this.plMonth.TabIndex = 4;
            this.plMonth.Visible = false;
            // 
            // edtPERI006
            // 
            this.edtPERI006.Location = new System.Drawing.Point(105, 8);
            this.edtPERI006.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.edtPERI006.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtPERI006.Name = "edtPERI006";
            this.edtPERI006.Size = new System.Drawing.Size(39, 21);
            this.edtPERI006.TabIndex = 27;
            this.edtPERI006.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(310, 34);
            this.numericUpDown5.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDown5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown5.TabIndex = 25;
            this.numericUpDown5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(375, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 21);
            this.label21.TabIndex = 24;
            this.label21.Text = "个月";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(293, 35);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 21);
            this.label22.TabIndex = 23;
            this.label22.Text = "每";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "星期日",
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六"});
            this.comboBox2.Location = new System.Drawing.Point(201, 35);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(90, 20);
            this.comboBox2.TabIndex = 22;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "第一个",
            "第二个",
            "第三个",
            "第四个",
            "最后一个"});
            this.comboBox1.Location = new System.Drawing.Point(105, 35);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 20);
            this.comboBox1.TabIndex = 21;
            // 
            // edtMonthNum
            // 
            this.edtMonthNum.Location = new System.Drawing.Point(183, 7);
            this.edtMonthNum.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.edtMonthNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtMonthNum.Name = "edtMonthNum";
            this.edtMonthNum.Size = new System.Drawing.Size(48, 21);
            this.edtMonthNum.TabIndex = 20;
            this.edtMonthNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(233, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 21);
            this.label19.TabIndex = 19;
            this.label19.Text = "个月";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(166, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 21);
            this.label20.TabIndex = 18;
            this.label20.Text = "每";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(147, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 17;
            this.label18.Text = "号";
            // 
            // rdMLastDay
            // 
            this.rdMLastDay.AutoSize = true;
            this.rdMLastDay.Location = new System.Drawing.Point(10, 68);
            this.rdMLastDay.Name = "rdMLastDay";
            this.rdMLastDay.Size = new System.Drawing.Size(83, 16);
            this.rdMLastDay.TabIndex = 15;
            this.rdMLastDay.Text = "月最后一天";
            this.rdMLastDay.UseVisualStyleBackColor = true;
            // 
            // rdMWeek
            // 
            this.rdMWeek.AutoSize = true;
            this.rdMWeek.Location = new System.Drawing.Point(10, 39);
            this.rdMWeek.Name = "rdMWeek";
            this.rdMWeek.Size = new System.Drawing.Size(35, 16);
            this.rdMWeek.TabIndex = 14;
            this.rdMWeek.Text = "在";
            this.rdMWeek.UseVisualStyleBackColor = true;
            // 
            // rdMDay
            // 
            this.rdMDay.AutoSize = true;
            this.rdMDay.Checked = true;
            this.rdMDay.Location = new System.Drawing.Point(10, 10);
            this.rdMDay.Name = "rdMDay";
            this.rdMDay.Size = new System.Drawing.Size(35, 16);
            this.rdMDay.TabIndex = 13;
            this.rdMDay.TabStop = true;
            this.rdMDay.Text = "天";
            this.rdMDay.UseVisualStyleBackColor = true;
            // 
            // plWeek
            // 
            this.plWeek.Controls.Add(this.label16);
            this.plWeek.Controls.Add(this.edtThursday);
            this.plWeek.Controls.Add(this.edtSunday);
            this.plWeek.Controls.Add(this.edtSaturday);
            this.plWeek.Controls.Add(this.edtWednesday);
            this.plWeek.Controls.Add(this.edtFriday);
            this.plWeek.Controls.Add(this.edtTuesday);
            this.plWeek.Controls.Add(this.edtMonday);
            this.plWeek.Controls.Add(this.edtWeekNum);
            this.plWeek.Controls.Add(this.label17);
            this.plWeek.Location = new System.Drawing.Point(91, 30);
            this.plWeek.Name = "plWeek";
            this.plWeek.Size = new System.Drawing.Size(403, 118);
            this.plWeek.TabIndex = 28;
            this.plWeek.Visible = false;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(71, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(142, 21);
            this.label16.TabIndex = 11;
            this.label16.Text = "周 （范围：1至7）";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtThursday
            // 
            this.edtThursday.AutoSize = true;
            this.edtThursday.Location = new System.Drawing.Point(270, 44);
            this.edtThursday.Name = "edtThursday";
            this.edtThursday.Size = new System.Drawing.Size(60, 16);
            this.edtThursday.TabIndex = 13;
            this.edtThursday.Tag = "Thursday";
            this.edtThursday.Text = "星期四";
            this.edtThursday.UseVisualStyleBackColor = true;
            // 
            // edtSunday
            // 
            this.edtSunday.AutoSize = true;
            this.edtSunday.Location = new System.Drawing.Point(182, 75);
            this.edtSunday.Name = "edtSunday";
            this.edtSunday.Size = new System.Drawing.Size(60, 16);
            this.edtSunday.TabIndex = 13;
            this.edtSunday.Tag = "Sunday";
            this.edtSunday.Text = "星期日";
            this.edtSunday.UseVisualStyleBackColor = true;
            // 
            // edtSaturday
            // 
            this.edtSaturday.AutoSize = true;
            this.edtSaturday.Location = new System.Drawing.Point(94, 75);
            this.edtSaturday.Name = "edtSaturday";
            this.edtSaturday.Size = new System.Drawing.Size(60, 16);
            this.edtSaturday.TabIndex = 13;
            this.edtSaturday.Tag = "Saturday";
            this.edtSaturday.Text = "星期六";
            this.edtSaturday.UseVisualStyleBackColor = true;
            // 
            // edtWednesday
            // 
            this.edtWednesday.AutoSize = true;
            this.edtWednesday.Location = new System.Drawing.Point(182, 44);
            this.edtWednesday.Name = "edtWednesday";
            this.edtWednesday.Size = new System.Drawing.Size(60, 16);
            this.edtWednesday.TabIndex = 13;
            this.edtWednesday.Tag = "Wednesday";
            this.edtWednesday.Text = "星期三";
            this.edtWednesday.UseVisualStyleBackColor = true;
            // 
            // edtFriday
            // 
            this.edtFriday.AutoSize = true;
            this.edtFriday.Location = new System.Drawing.Point(6, 75);
            this.edtFriday.Name = "edtFriday";
            this.edtFriday.Size = new System.Drawing.Size(60, 16);
            this.edtFriday.TabIndex = 13;
            this.edtFriday.Tag = "Friday";
            this.edtFriday.Text = "星期五";
            this.edtFriday.UseVisualStyleBackColor = true;
            // 
            // edtTuesday
            // 
            this.edtTuesday.AutoSize = true;
            this.edtTuesday.Location = new System.Drawing.Point(94, 44);
            this.edtTuesday.Name = "edtTuesday";
            this.edtTuesday.Size = new System.Drawing.Size(60, 16);
            this.edtTuesday.TabIndex = 13;
            this.edtTuesday.Tag = "Tuesday";
            this.edtTuesday.Text = "星期二";
            this.edtTuesday.UseVisualStyleBackColor = true;
            // 
            // edtMonday
            // 
            this.edtMonday.AutoSize = true;
            this.edtMonday.Checked = true;
            this.edtMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.edtMonday.Location = new System.Drawing.Point(6, 44);
            this.edtMonday.Name = "edtMonday";
            this.edtMonday.Size = new System.Drawing.Size(60, 16);
            this.edtMonday.TabIndex = 13;
            this.edtMonday.Tag = "Monday";
            this.edtMonday.Text = "星期一";
            this.edtMonday.UseVisualStyleBackColor = true;
            // 
            // edtWeekNum
            // 
            this.edtWeekNum.Location = new System.Drawing.Point(21, 6);
            this.edtWeekNum.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.edtWeekNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtWeekNum.Name = "edtWeekNum";
            this.edtWeekNum.Size = new System.Drawing.Size(48, 21);
            this.edtWeekNum.TabIndex = 12;
            this.edtWeekNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(4, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 21);
            this.label17.TabIndex = 9;
            this.label17.Text = "每";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plDay
            // 
            this.plDay.Controls.Add(this.edtPERI003);
            this.plDay.Controls.Add(this.label15);
            this.plDay.Controls.Add(this.label13);
            this.plDay.Location = new System.Drawing.Point(83, 29);
            this.plDay.Name = "plDay";
            this.plDay.Size = new System.Drawing.Size(414, 116);
            this.plDay.TabIndex = 1;
            // 
            // edtPERI003
            // 
            this.edtPERI003.Location = new System.Drawing.Point(43, 10);
            this.edtPERI003.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.edtPERI003.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtPERI003.Name = "edtPERI003";
            this.edtPERI003.Size = new System.Drawing.Size(48, 21);
            this.edtPERI003.TabIndex = 15;
            this.edtPERI003.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(93, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(142, 21);
            this.label15.TabIndex = 14;
            this.label15.Text = "天 （范围：1至30）";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(25, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 21);
            this.label13.TabIndex = 13;
            this.label13.Text = "每";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdYear
            // 
            this.rdYear.AutoSize = true;
            this.rdYear.Location = new System.Drawing.Point(20, 118);
            this.rdYear.Name = "rdYear";
            this.rdYear.Size = new System.Drawing.Size(47, 16);
            this.rdYear.TabIndex = 0;
            this.rdYear.Text = "每年";
            this.rdYear.UseVisualStyleBackColor = true;
            this.rdYear.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // rdMonth
            // 
            this.rdMonth.AutoSize = true;
            this.rdMonth.Location = new System.Drawing.Point(20, 86);
            this.rdMonth.Name = "rdMonth";
            this.rdMonth.Size = new System.Drawing.Size(47, 16);
            this.rdMonth.TabIndex = 0;
            this.rdMonth.Text = "每月";
            this.rdMonth.UseVisualStyleBackColor = true;
            this.rdMonth.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // rdWeek
            // 
            this.rdWeek.AutoSize = true;
            this.rdWeek.Location = new System.Drawing.Point(20, 54);
            this.rdWeek.Name = "rdWeek";
            this.rdWeek.Size = new System.Drawing.Size(47, 16);
            this.rdWeek.TabIndex = 0;
            this.rdWeek.Text = "每周";
            this.rdWeek.UseVisualStyleBackColor = true;
            this.rdWeek.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // rdDay
            // 
            this.rdDay.AutoSize = true;
            this.rdDay.Checked = true;
            this.rdDay.Location = new System.Drawing.Point(20, 22);
            this.rdDay.Name = "rdDay";
            this.rdDay.Size = new System.Drawing.Size(47, 16);
            this.rdDay.TabIndex = 0;
            this.rdDay.TabStop = true;
            this.rdDay.Text = "每天";
            this.rdDay.UseVisualStyleBackColor = true;
            this.rdDay.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // edtSCHE017
            // 
            this.edtSCHE017.AutoSize = true;
            this.edtSCHE017.Location = new System.Drawing.Point(22, 20);
            this.edtSCHE017.Name = "edtSCHE017";
            this.edtSCHE017.Size = new System.Drawing.Size(48, 16);
            this.edtSCHE017.TabIndex = 0;
            this.edtSCHE017.Text = "提醒";
            this.edtSCHE017.UseVisualStyleBackColor = true;
            this.edtSCHE017.CheckedChanged += new System.EventHandler(this.edtSCHE017_CheckedChanged);
            // 
            // pltop
            // 
            this.pltop.Controls.Add(this.edtSCHE003);
            this.pltop.Controls.Add(this.label1);
            this.pltop.Controls.Add(this.label2);
            this.pltop.Controls.Add(this.textBox1);
            this.pltop.Location = new System.Drawing.Point(22, 40);
            this.pltop.Name = "pltop";
            this.pltop.Size = new System.Drawing.Size(549, 59);
            this.pltop.TabIndex = 27;
            // 
            // edtSCHE003
            // 
            this.edtSCHE003.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edtSCHE003.FormattingEnabled = true;
            this.edtSCHE003.Items.AddRange(new object[] {
            "0:00",
            "0:30",
            "1:00",
            "1:30",
            "2:00",
            "2:30",
            "3:00",
            "3:30",
            "4:00",
            "4:30",
            "5:00",
            "5:30",
            "6:00",
            "6:30",
            "7:00",
            "7:30",
            "8:00",
            "8:30",
            "9:00",
            "9:30",
            "10:00",
            "10:30",
            "11:00",
            "11:30",
            "12:00",
            "12:30",
            "13:00",
            "13:30",
            "14:00",
            "14:30",
            "15:00",
            "15:30",
            "16:00",
            "16:30",
            "17:00",
            "17:30",
            "18:00",
            "18:30",
            "19:00",
            "19:30",
            "20:00",
            "20:30",
            "21:00",
            "21:30",
            "22:00",
            "22:30",
            "23:00",
            "23:30"});
            this.edtSCHE003.Location = new System.Drawing.Point(83, 3);
            this.edtSCHE003.Name = "edtSCHE003";
            this.edtSCHE003.Size = new System.Drawing.Size(131, 20);
            this.edtSCHE003.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "提醒时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "提醒信息";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(83, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(409, 21);
            this.textBox1.TabIndex = 3;
            // 
            // FHumanRemind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 414);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FHumanRemind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提醒设置";
            this.Load += new System.EventHandler(this.FHumanRemind_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI016)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plYear.ResumeLayout(false);
            this.plYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            this.plMonth.ResumeLayout(false);
            this.plMonth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI006)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMonthNum)).EndInit();
            this.plWeek.ResumeLayout(false);
            this.plWeek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWeekNum)).EndInit();
            this.plDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI003)).EndInit();
            this.pltop.ResumeLayout(false);
            this.pltop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Its checked state is saved as SCHE017 and, through NewRepeat, decides whether saving
        /// generates or deletes reminders.
        /// </summary>
        private System.Windows.Forms.CheckBox edtSCHE017;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdYear;
        private System.Windows.Forms.RadioButton rdMonth;
        private System.Windows.Forms.RadioButton rdWeek;
        private System.Windows.Forms.RadioButton rdDay;
        private System.Windows.Forms.Panel plDay;
        private System.Windows.Forms.NumericUpDown edtPERI003;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel plYear;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.RadioButton rdYearLastDay;
        private System.Windows.Forms.RadioButton rdYearWeek;
        private System.Windows.Forms.RadioButton rdYearDay;
        private System.Windows.Forms.Panel plWeek;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox edtThursday;
        private System.Windows.Forms.CheckBox edtSunday;
        private System.Windows.Forms.CheckBox edtSaturday;
        private System.Windows.Forms.CheckBox edtWednesday;
        private System.Windows.Forms.CheckBox edtFriday;
        private System.Windows.Forms.CheckBox edtTuesday;
        private System.Windows.Forms.CheckBox edtMonday;
        private System.Windows.Forms.NumericUpDown edtWeekNum;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel plMonth;
        private System.Windows.Forms.NumericUpDown edtPERI006;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.NumericUpDown edtMonthNum;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton rdMLastDay;
        private System.Windows.Forms.RadioButton rdMWeek;
        private System.Windows.Forms.RadioButton rdMDay;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Occurrence count, used as the loop limit when rdRepeatNum is checked and saved as
        /// OccurrenceCount.
        /// </summary>
        private System.Windows.Forms.NumericUpDown edtPERI016;
        private System.Windows.Forms.DateTimePicker edtPERI017;
        private System.Windows.Forms.RadioButton rdRepeatDate;
        private System.Windows.Forms.RadioButton rdRepeatNum;
        /// <summary>
        /// Start of the pattern. Its date anchors every generator, and its text is saved as SCHE002
        /// and SCHE004.
        /// </summary>
        private System.Windows.Forms.DateTimePicker edtPERI014;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Half-hour time slots as text. The chosen text becomes SCHE003, SCHE007 and every
        /// reminder's AWOE003.
        /// </summary>
        private System.Windows.Forms.ComboBox edtSCHE003;
        private System.Windows.Forms.Panel pltop;
        #endregion
    }



}
