/*
 * CalendarForm opens frmCalendar on a chosen day and reads what its SchedulerControl lays out. It
 * calls the scheduler's BuildLayout and then reads the lists named boxes, cells and headers, and
 * it clicks by sending OnMouseDown at points computed from those rectangles. Each instance owns
 * one TestEnv and the form last opened, and disposes both together. CalendarTests uses it to check
 * views, the popup menu, lunar day headers, the reminder tree, and how stored series expand into
 * occurrences, including changed and deleted ones and contact reminders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using WelreLix.Interface;
using WelreLix.Lib.SystemLib;
using WelreLix.ZalveVoApp;
using Xunit;

namespace WelreLix.Tests
{
    /// <summary>
    /// frmCalendar as the main window opens it, and what its scheduler shows.
    /// </summary>
    public abstract class CalendarForm : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so each test gets
        /// its own env.
        /// </summary>
        protected readonly TestEnv env = new TestEnv();
        protected frmCalendar form;
        protected static readonly DateTime March10 = new DateTime(2027, 3, 10);

        public void Dispose()
        {
            // form is still null when a test never called Open.
            if (form != null) form.Dispose();
            env.Dispose();
        }

        /// <summary>
        /// The control is looked up by name on every access.
        /// </summary>
        protected SchedulerControl Scheduler { get { return Ui.Get<SchedulerControl>(form, "schedulerControl1"); } }

        protected frmCalendar Open(DateTime day)
        {
            // The form is shown first and then moved to the day, so the scheduler is navigated
            // once it is on screen.
            form = new frmCalendar();
            form.Show();
            Scheduler.GoToDate(day);
            return form;
        }

        /// <summary>
        /// A stored s_scher row: a plain appointment, or a series when xml is given.
        /// </summary>
        protected static object[] Appointment(string subject, string start, string end, int type = 0, string xml = null, string id = null, int index = -1)
        {
            // Returns alternating column names and values. SCHE003 and SCHE005 take the text from
            // index 11 on, so "2027-03-10 09:00" gives "09:00". A missing xml or id becomes an
            // empty string, index defaults to -1, and SCHE017 is true only for type 1.
            return new object[] { "SCHE800", Guid.NewGuid().ToString(), "SCHE001", subject, "SCHE002", start, "SCHE004", end,
                "SCHE003", start.Substring(11), "SCHE005", end.Substring(11), "SCHE011", type, "SCHE021", xml ?? "", "SCHE022", id ?? "", "SCHE023", index, "SCHE017", type == 1 };
        }

        protected static string Series(string id, string attributes)
        {
            // For example, Series(id, "Type = \"0\"") gives <RecurrenceInfo AllDay = "False" Id =
            // "…" Type = "0" />.
            return "<RecurrenceInfo AllDay = \"False\" Id = \"" + id + "\" " + attributes + " />";
        }

        protected List<KeyValuePair<Rectangle, Appointment>> Boxes
        {
            get
            {
                // The layout is rebuilt before it is read, so boxes matches the current view and
                // date.
                Ui.Call(Scheduler, "BuildLayout");
                return Ui.Get<List<KeyValuePair<Rectangle, Appointment>>>(Scheduler, "boxes");
            }
        }

        /// <summary>
        /// What the view shows: "MM-dd subject" per appointment, in order.
        /// </summary>
        protected string[] Shown(string subject = null)
        {
            // Distinct keeps any repeated day-and-subject text only once. A non-null subject
            // limits the list to that subject.
            return Boxes.Where(b => subject == null || b.Value.Subject == subject).Select(b => b.Value.Start.ToString("MM-dd") + " " + b.Value.Subject).Distinct().ToArray();
        }

        protected void MouseDown(Point p, MouseButtons button = MouseButtons.Left)
        {
            // Sends one click at the point with no wheel delta; the point is in the scheduler's
            // client coordinates.
            Ui.Call(Scheduler, "OnMouseDown", new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// Integer division rounds the center down.
        /// </summary>
        protected Point Center(Rectangle r) { return new Point(r.X + r.Width / 2, r.Y + r.Height / 2); }

        /// <summary>
        /// Clicks an appointment shown on that day.
        /// </summary>
        protected void ClickAppointment(string subject, DateTime day, MouseButtons button = MouseButtons.Left)
        {
            // Boxes rebuilds the layout, and First throws if no box on that date has the subject.
            MouseDown(Center(Boxes.First(b => b.Value.Subject == subject && b.Value.Start.Date == day).Key), button);
        }

        /// <summary>
        /// Clicks an empty part of a day's cell.
        /// </summary>
        protected void ClickDay(DateTime day, MouseButtons button = MouseButtons.Left)
        {
            Ui.Call(Scheduler, "BuildLayout");
            // A cell matches only when its interval starts exactly at day, so day must carry no
            // time of day.
            Rectangle cell = Ui.Get<List<KeyValuePair<Rectangle, TimeInterval>>>(Scheduler, "cells").First(c => c.Value.Start == day).Key;
            // Clicks two pixels inside the cell's bottom-right corner.
            MouseDown(new Point(cell.Right - 2, cell.Bottom - 2), button);
        }

        protected string[] PopupItems()
        {
            // Separators and other non-menu items are skipped, and each disabled item is marked
            // with "(off)".
            return Ui.Get<ContextMenuStrip>(Scheduler, "popup").Items.OfType<ToolStripMenuItem>().Select(i => i.Text + (i.Enabled ? "" : "(off)")).ToArray();
        }

        protected void ClickPopup(string text)
        {
            // Throws if no menu item carries exactly that text.
            Ui.Get<ContextMenuStrip>(Scheduler, "popup").Items.OfType<ToolStripMenuItem>().First(i => i.Text == text).PerformClick();
        }
    }

    /// <summary>
    /// The calendar and the recurrence it shows.
    /// </summary>
    public class CalendarTests : CalendarForm
    {
        [Fact]
        public void StoredAppointmentsShowInMonthAndWeekViewsAndTheViewsSwitch()
        {
            string id = Guid.NewGuid().ToString();
            Ui.Store("s_scher",
                Appointment("会议", "2027-03-10 09:00", "2027-03-10 10:00"),
                Appointment("晨会", "2027-03-01 08:30", "2027-03-01 09:00", 1, Series(id, "Start = \"2027-03-01 08:30:00\" End = \"2027-03-01 09:00:00\" Type = \"1\" WeekDays = \"10\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"4\""), id));
            Open(March10);
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            Assert.Equal(new[] { "03-01 晨会", "03-03 晨会", "03-08 晨会", "03-10 晨会", "03-10 会议" }, Shown());

            // The week view keeps only 03-10's week, and the day view only 03-10.
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnWeekView"), EventArgs.Empty);
            Assert.Equal(SchedulerViewType.Week, Scheduler.ActiveViewType);
            Assert.Equal(new[] { "03-08 晨会", "03-10 晨会", "03-10 会议" }, Shown());

            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnDayView"), EventArgs.Empty);
            Assert.Equal(new[] { "03-10 晨会", "03-10 会议" }, Shown());

            // btnToday moves the scheduler to the machine's current date.
            Ui.Click(form, "btnToday_Click");
            Assert.Equal(DateTime.Today, Scheduler.Start);
        }

        [Fact]
        public void GoToDateFromThePopupMenu()
        {
            Open(March10);
            // Right-clicking an empty cell opens the popup that offers the go-to-date item.
            ClickDay(March10, MouseButtons.Right);
            Ui.Modal(() => ClickPopup("转到日期..."), f =>
            {
                Ui.Control<DateTimePicker>(f, "dtpDay").Value = new DateTime(2028, 1, 5);
                Ui.Control<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(new DateTime(2028, 1, 5), Scheduler.Start);
        }

        [Fact]
        public void DayHeadersCarryTheLunarDayAndMarkFestivalsRed()
        {
            // The month view around 2027-02-06 includes both the festival day and 2027-02-08.
            Open(new DateTime(2027, 2, 6));
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            Ui.Call(Scheduler, "BuildLayout");
            List<KeyValuePair<Rectangle, SchedulerHeader>> headers = Ui.Get<List<KeyValuePair<Rectangle, SchedulerHeader>>>(Scheduler, "headers");
            DayHeader springFestival = headers.Select(h => h.Value).OfType<DayHeader>().First(h => h.Interval.Start == new DateTime(2027, 2, 6));
            Assert.Equal("6  春节", springFestival.Caption);
            Assert.Equal(Color.Red, springFestival.CaptionAppearance.ForeColor);
            DayHeader plain = headers.Select(h => h.Value).OfType<DayHeader>().First(h => h.Interval.Start == new DateTime(2027, 2, 8));
            Assert.Equal("8  初三", plain.Caption);
            Assert.NotEqual(Color.Red, plain.CaptionAppearance.ForeColor);
            // One header combines the weekend days into a single caption.
            Assert.Contains("星期六/星期日", headers.Select(h => h.Value.Caption));

            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnDayView"), EventArgs.Empty);
            Ui.Call(Scheduler, "BuildLayout");
            headers = Ui.Get<List<KeyValuePair<Rectangle, SchedulerHeader>>>(Scheduler, "headers");
            // In day view the first header carries the full Gregorian date in the current
            // culture's short format, followed by the lunar date.
            Assert.Equal("公历: " + new DateTime(2027, 2, 6).ToShortDateString() + "  农历正月初一 春节", headers[0].Value.Caption);
        }

        [Fact]
        public void ReminderTreeListsTheSelectedDaysReminders()
        {
            // Reminders are filed by AWOE008, one on March10 and one on the next day.
            Ui.Store("c_awoke",
                new object[] { "AWOE800", Guid.NewGuid().ToString(), "AWOE001", 2, "AWOE004", "请联系:张三", "AWOE008", March10.ToShortDateString() },
                new object[] { "AWOE800", Guid.NewGuid().ToString(), "AWOE001", 0, "AWOE004", "评审", "AWOE008", March10.AddDays(1).ToShortDateString() });
            Open(March10);
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            // Clicking a day rebuilds the tree, whose first node carries that day's date and
            // weekday and whose children are only that day's reminders.
            ClickDay(March10);
            TreeView tree = Ui.Get<TreeView>(form, "treeView1");
            Assert.Equal(March10.ToShortDateString() + "  星期三", tree.Nodes[0].Text);
            Assert.Equal(new[] { "请联系:张三" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            ClickDay(March10.AddDays(1));
            Assert.Equal(new[] { "评审" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        }

        [Fact]
        public void PopupMenuDropsTheNewItemsAndOffersEditSeriesAndDelete()
        {
            string id = Guid.NewGuid().ToString();
            Ui.Store("s_scher",
                Appointment("会议", "2027-03-10 09:00", "2027-03-10 10:00"),
                Appointment("晨会", "2027-03-10 08:30", "2027-03-10 09:00", 1, Series(id, "Start = \"2027-03-10 08:30:00\" Type = \"0\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"3\""), id));
            Open(March10);
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);

            // Five days later has no appointment, so only the two navigation items are listed.
            ClickDay(March10.AddDays(5), MouseButtons.Right);
            Assert.Equal(new[] { "转到今天", "转到日期..." }, PopupItems());

            ClickAppointment("晨会", March10.AddDays(1), MouseButtons.Right);
            // On a series occurrence the edit-series item comes first and is enabled. On a plain
            // appointment it is listed disabled and second, as the next assertion shows.
            Assert.Equal(new[] { "编辑级联", "转到今天", "转到日期...", "删除" }, PopupItems());

            ClickAppointment("会议", March10, MouseButtons.Right);
            Assert.Equal(new[] { "转到今天", "编辑级联(off)", "转到日期...", "删除" }, PopupItems());
        }

        [Theory]
        [InlineData("Type = \"0\" Periodicity = \"3\" Range = \"1\" OccurrenceCount = \"4\"", "03-01 03-04 03-07 03-10")]
        [InlineData("Type = \"0\" Periodicity = \"2\" Range = \"2\" End = \"2027-03-06 09:00:00\"", "03-01 03-03 03-05")]
        [InlineData("Type = \"1\" WeekDays = \"34\" Periodicity = \"2\" Range = \"2\" End = \"2027-03-31 09:00:00\"", "03-01 03-05 03-15 03-19 03-29")]
        [InlineData("Type = \"2\" DayNumber = \"31\" WeekOfMonth = \"0\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"2\"", "03-31 04-30")]
        [InlineData("Type = \"2\" WeekDays = \"4\" WeekOfMonth = \"2\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"2\"", "03-09 04-13")]
        [InlineData("Type = \"2\" WeekDays = \"32\" WeekOfMonth = \"5\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"2\"", "03-26 04-30")]
        [InlineData("Type = \"3\" Month = \"3\" DayNumber = \"20\" WeekOfMonth = \"0\" Range = \"1\" OccurrenceCount = \"3\"", "03-20")]
        public void SeriesOccurrencesFollowTheirRule(string rule, string expected)
        {
            string id = Guid.NewGuid().ToString();
            Ui.Store("s_scher", Appointment("例会", "2027-03-01 08:30", "2027-03-01 09:00", 1, Series(id, "Start = \"2027-03-01 08:30:00\" " + rule), id));
            Open(new DateTime(2027, 3, 15));
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            // Days are gathered from the March and the April month views, since one month view is
            // not enough to cover both months.
            List<DateTime> days = Boxes.Select(b => b.Value.Start.Date).ToList();
            Scheduler.GoToDate(new DateTime(2027, 4, 15));
            days.AddRange(Boxes.Select(b => b.Value.Start.Date));
            // Distinct removes the days that both views show, and the filter on months before May
            // drops May days shown in April's view.
            Assert.Equal(expected.Split(' '), days.Where(d => d.Month < 5).Distinct().Select(d => d.ToString("MM-dd")).ToArray());
        }

        /// <summary>
        /// A contact reminder on 月最后一天, from the monthly panel on each month's last day,
        /// from the yearly one on the start month's each year; its option checked again when the
        /// reminder reopens.
        /// </summary>
        [Theory]
        [InlineData("rdMonth", "rdMLastDay", "2027-03-31 2027-04-30 2027-05-31", "03-31 04-30")]
        [InlineData("rdYear", "rdYearLastDay", "2027-03-31 2028-03-31 2029-03-31", "03-31")]
        public void ContactReminderOnTheMonthsLastDay(string panel, string option, string reminders, string shown)
        {
            // The stores' own DataSets are given to FHumanRemind, so the rows it writes are the
            // stored rows the assertions read.
            DataSet scher = Ui.Stored("s_scher").DataSet, awoke = Ui.Stored("c_awoke").DataSet;
            string contact = Guid.NewGuid().ToString();
            // The same call is used again to reopen the reminder on the saved data.
            Func<FHumanRemind> open = () =>
            {
                FHumanRemind r = new FHumanRemind();
                r.getData(scher, new BindingSource(scher, "s_scher"), awoke, new BindingSource(awoke, "c_awoke"), contact, "张三");
                r.Show();
                return r;
            };
            FHumanRemind remind = open();
            Ui.Get<CheckBox>(remind, "edtSCHE017").Checked = true;
            Ui.Get<DateTimePicker>(remind, "edtPERI014").Value = new DateTime(2027, 3, 1);
            Ui.Get<RadioButton>(remind, "rdRepeatNum").Checked = true;
            Ui.Get<NumericUpDown>(remind, "edtPERI016").Value = 3;
            Ui.Get<RadioButton>(remind, panel).Checked = true;
            Ui.Get<RadioButton>(remind, option).Checked = true;
            Ui.Click(remind, "btnEnter_Click");
            // Three occurrences give three reminder rows, whose AWOE002 values are compared in row
            // order.
            Assert.Equal(reminders.Split(' '), awoke.Tables[0].Rows.Cast<DataRow>().Select(r => DateTime.Parse(r["AWOE002"].ToString()).ToString("yyyy-MM-dd")).ToArray());

            // The updated s_scher set is written to S_SCHER.XML under the user data path before
            // the calendar is opened.
            ServiceProvider.GetSysDataService().SaveXmlData(scher, GlobalVar.AppInfo.XmlUserDataPath + "S_SCHER.XML");
            Open(new DateTime(2027, 4, 15));
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            // The April month view also shows late-March days, so the yearly case shows only 03-31
            // and the monthly case shows 03-31 and 04-30.
            Assert.Equal(shown.Split(' ').Select(d => d + " 请联系:张三"), Shown());

            remind = open();
            // The reopened reminder must check the same panel and option again from the stored
            // row.
            Assert.True(Ui.Get<RadioButton>(remind, panel).Checked);
            Assert.True(Ui.Get<RadioButton>(remind, option).Checked);
            remind.Dispose();
        }

        [Fact]
        public void AChangedOccurrenceReplacesItsDayAndADeletedOneIsHidden()
        {
            string id = Guid.NewGuid().ToString();
            // The pattern row, a changed occurrence of type 3 at index 1 (03-02), and a deleted
            // occurrence of type 4 at index 2 (03-03).
            Ui.Store("s_scher",
                Appointment("例会", "2027-03-01 08:30", "2027-03-01 09:00", 1, Series(id, "Start = \"2027-03-01 08:30:00\" Type = \"0\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"4\""), id),
                Appointment("例会改期", "2027-03-02 15:00", "2027-03-02 16:00", 3, "<RecurrenceInfo Id = \"" + id + "\" Index = \"1\" />", id, 1),
                Appointment("例会", "2027-03-03 08:30", "2027-03-03 09:00", 4, "<RecurrenceInfo Id = \"" + id + "\" Index = \"2\" />", id, 2));
            Open(March10);
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            // 03-02 shows the changed subject and time, 03-03 is hidden, and 03-01 and 03-04
            // follow the pattern.
            Assert.Equal(new[] { "03-01 例会", "03-02 例会改期", "03-04 例会" }, Shown());
            Appointment changed = Boxes.First(b => b.Value.Subject == "例会改期").Value;
            // The changed occurrence is still an occurrence of the series and keeps its index, 1.
            Assert.Equal(1, changed.RecurrenceIndex);
            Assert.True(changed.IsRecurring);
        }
    }
}
