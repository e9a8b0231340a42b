/*
 * Drives frmCalendar through the CalendarForm base to create, edit and delete appointments, then
 * checks the rows left in the stored tables s_scher, c_awoke, c_files and h_humas and what the
 * scheduler lays out. Handlers are invoked by name through Ui, and each modal window that opens is
 * answered by the next callback passed to Ui.Modal, in the order the windows appear. Fill and
 * Repeat build those callbacks: they type into frmSchedule's controls by name, and Fill ends with
 * Save so the dialog closes. Tests seed the stores with Ui.Store before Open. Row type SCHE011 is
 * asserted as 0 for a plain appointment, 1 for a series pattern, 3 for a changed occurrence and 4
 * for a deleted one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using Xunit;

namespace WelreLix.Tests
{
    /// <summary>
    /// Appointments: frmSchedule as frmCalendar opens it.
    /// </summary>
    public class AppointmentTests : CalendarForm
    {
        /// <summary>
        /// Fills frmSchedule's main fields, saves with the base's save button and closes it;
        /// returns the messages the save showed.
        /// </summary>
        static Action<Form> Fill(string subject, DateTime day, string from, string to, Action<Form> more = null)
        {
            // The callback sets both date pickers to the same day, so start and end differ only by
            // the from and to times; for example, March10 with 09:00 and 10:00 is stored as a
            // SCHE002 of 2027-03-10 09:00. The more callback runs after the main fields and before
            // Save, so anything it sets on the same form, including the pickers Repeat moves,
            // overrides what Fill wrote.
            return f =>
            {
                Ui.Control<TextBox>(f, "edtSCHE001").Text = subject;
                Ui.Control<DateTimePicker>(f, "edtSCHE002").Value = day;
                Ui.Control<DateTimePicker>(f, "edtSCHE004").Value = day;
                Ui.Control<ComboBox>(f, "edtSCHE003").Text = from;
                Ui.Control<ComboBox>(f, "edtSCHE005").Text = to;
                if (more != null) more(f);
                Save(f);
            };
        }

        static void Save(Form f)
        {
            // Closing the form ends the modal dialog so Ui.Modal can go on to the next handler. A
            // message box raised by the click is answered by a later handler passed to Ui.Modal,
            // not by this method.
            Ui.Get<ToolStripButton>(f, "btnSave").PerformClick();
            f.Close();
        }

        [Fact]
        public void NewAppointmentIsSavedWithItsReminderAndShown()
        {
            Open(March10);
            // Switches to month view so ClickDay can find each day's cell in the layout.
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            ClickDay(March10);
            // The extra callback fills edtSCHE009, which the stored row's SCHE009 is later
            // asserted to carry.
            Ui.Modal(() => Ui.Click(form, "btnNewScheduler_Click"), Fill("评审", March10, "09:00", "10:00", f =>
                Ui.Control<TextBox>(f, "edtSCHE009").Text = "三号会议室"));
            // A second one, from a double-click on an empty cell, opens empty and is its own row.
            DateTime march12 = March10.AddDays(2);
            ClickDay(march12);
            // ClickDay has just selected the 03-12 cell, and the double-click goes to the
            // scheduler's own OnDoubleClick.
            Ui.Modal(() => Ui.Call(Scheduler, "OnDoubleClick", EventArgs.Empty), f =>
            {
                Assert.Equal("", Ui.Control<TextBox>(f, "edtSCHE009").Text);
                Fill("供应商", march12, "14:00", "15:00")(f);
            });

            // Two appointments give two rows; each is then found by its subject, since the row
            // order is not relied on.
            DataTable stored = Ui.Stored("s_scher");
            Assert.Equal(2, stored.Rows.Count);
            DataRow row = stored.Select("SCHE001='评审'")[0];
            // SCHE011 0 marks a plain appointment, not a series.
            Assert.Equal(0, row["SCHE011"]);
            Assert.Equal("三号会议室", row["SCHE009"]);
            Assert.Equal(new DateTime(2027, 3, 10, 9, 0, 0), DateTime.Parse(row["SCHE002"].ToString()));
            Assert.Equal(new DateTime(2027, 3, 12, 14, 0, 0), DateTime.Parse(stored.Select("SCHE001='供应商'")[0]["SCHE002"].ToString()));
            // Each appointment has exactly one reminder linked by AWOE700 = SCHE800, and the total
            // of 2 below shows there are no extra reminders.
            foreach (DataRow r in stored.Rows)
                Assert.Single(Ui.Stored("c_awoke").Select("AWOE700='" + r["SCHE800"] + "'"));
            Assert.Equal(2, Ui.Stored("c_awoke").Rows.Count);
            // Shown lists the layout's boxes as "MM-dd subject", in layout order.
            Assert.Equal(new[] { "03-10 评审", "03-12 供应商" }, Shown());
        }
    
        /// <summary>
        /// Each row trips one check. The first has an empty subject. In the second, "0900" lacks a
        /// colon. In the third, endShift -1 puts the end date a day before the start. In the
        /// fourth, the end time 10:00 falls before the start time 11:00 on the same day, which
        /// gives the same message as the third.
        /// </summary>
        [Theory]
        [InlineData("", "09:00", "10:00", 0, "主题不能为空，请输入！")]
        [InlineData("评审", "0900", "10:00", 0, "时间格式不对，请重新输入")]
        [InlineData("评审", "09:00", "10:00", -1, "截止日不能小于开始日！")]
        [InlineData("评审", "11:00", "10:00", 0, "截止日不能小于开始日！")]
        public void EachSaveCheckStopsTheSaveWithItsMessage(string subject, string from, string to, int endShift, string message)
        {
            Open(March10);
            ClickDay(March10);
            // The extra callback sets edtSCHE004 after Fill has already set it, so the shift wins;
            // a shift of 0 leaves it on March10. Ui.Answer("OK") closes the message box, and the
            // returned list holds every message text shown.
            List<string> shown = Ui.Modal(() => Ui.Call(Scheduler, "OnDoubleClick", EventArgs.Empty), Fill(subject, March10, from, to, f =>
                Ui.Control<DateTimePicker>(f, "edtSCHE004").Value = March10.AddDays(endShift)), Ui.Answer("OK"));
            // Exactly one message is expected, so each check must stop the save on its own. The
            // empty store and empty view confirm nothing was written.
            Assert.Equal(new[] { message }, shown);
            Assert.Empty(Ui.Stored("s_scher").Rows);
            Assert.Empty(Shown());
        }

        /// <summary>
        /// Ticks repeat on frmSchedule and sets a rule starting on Monday 2027-03-01, or on the
        /// day a rule names, reminded one day ahead at 08:00.
        /// </summary>
        static Action<Form> Repeat(string rule, int count)
        {
            // Switches on repeat with a count-limited range of count occurrences. edtSCHE006 "1"
            // and edtSCHE007 "08:00" are the reminder settings the theory later checks as one day
            // ahead at 08:00.
            return f =>
            {
                Ui.Control<CheckBox>(f, "edtSCHE017").Checked = true;
                Ui.Control<DateTimePicker>(f, "edtPERI014").Value = new DateTime(2027, 3, 1);
                Ui.Control<RadioButton>(f, "rdRepeatNum").Checked = true;
                Ui.Control<NumericUpDown>(f, "edtPERI016").Value = count;
                Ui.Control<ComboBox>(f, "edtSCHE006").Text = "1";
                Ui.Control<ComboBox>(f, "edtSCHE007").Text = "08:00";
                // A rule written as "name@yyyy-MM-dd" also moves the range start and both
                // appointment pickers to that day. Because Repeat runs as Fill's more callback,
                // this overrides Fill's day.
                string[] start = rule.Split('@');
                if (start.Length > 1)
                    foreach (string picker in new[] { "edtPERI014", "edtSCHE002", "edtSCHE004" })
                        Ui.Control<DateTimePicker>(f, picker).Value = DateTime.Parse(start[1]);
                switch (start[0])
                {
                    case "daily":
                        Ui.Control<RadioButton>(f, "rdDay").Checked = true;
                        // Every 2 days.
                        Ui.Control<NumericUpDown>(f, "edtPERI003").Value = 2;
                        break;
                    case "weekly":
                        Ui.Control<RadioButton>(f, "rdWeek").Checked = true;
                        // Every week, on Monday and Wednesday.
                        Ui.Control<NumericUpDown>(f, "edtWeekNum").Value = 1;
                        Ui.Control<CheckBox>(f, "edtMonday").Checked = true;
                        Ui.Control<CheckBox>(f, "edtWednesday").Checked = true;
                        break;
                    case "monthly":
                    case "monthly31":
                        Ui.Control<RadioButton>(f, "rdMonth").Checked = true;
                        Ui.Control<RadioButton>(f, "rdMDay").Checked = true;
                        // Day 15 of every month, or day 31 to reach months that have fewer days.
                        Ui.Control<NumericUpDown>(f, "edtPERI006").Value = start[0] == "monthly" ? 15 : 31;
                        Ui.Control<NumericUpDown>(f, "edtMonthNum").Value = 1;
                        break;
                    case "monthweek":
                        Ui.Control<RadioButton>(f, "rdMonth").Checked = true;
                        Ui.Control<RadioButton>(f, "rdMWeek").Checked = true;
                        // The selected indexes are checked only through the monthweek row's
                        // expected days in the theory data.
                        Ui.Control<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                        Ui.Control<ComboBox>(f, "comboBox2").SelectedIndex = 1;
                        break;
                    case "yearly":
                    case "yearlyJanuary":
                        Ui.Control<RadioButton>(f, "rdYear").Checked = true;
                        Ui.Control<RadioButton>(f, "rdYearDay").Checked = true;
                        // Index 2 is used for the yearly row, whose expected days fall on 03-20,
                        // and index 0 for yearlyJanuary, whose expected days fall on 01-20.
                        Ui.Control<ComboBox>(f, "comboBox5").SelectedIndex = start[0] == "yearly" ? 2 : 0;
                        Ui.Control<NumericUpDown>(f, "numericUpDown7").Value = 20;
                        break;
                }
            };
        }

        /// <summary>
        /// The series' reminders, by the day each reminds of, are the start day's (from
        /// UpdateC_AWOKE) and one per occurrence from Recurrence(), none before the start; each
        /// reminds a day ahead at 08:00. The calendar shows the occurrences.
        /// </summary>
        [Theory]
        [InlineData("daily", "Type = \"0\"", "03-01 03-03 03-05", "03-01 03-03 03-05")]
        [InlineData("weekly", "Type = \"1\"", "03-01 03-01 03-03 03-08", "03-01 03-03 03-08")]
        [InlineData("monthly", "Type = \"2\"", "03-01 03-15 04-15 05-15", "03-15")]
        [InlineData("monthly31@2027-01-31", "Type = \"2\"", "01-31 02-28 03-31 04-30", "03-31")]
        [InlineData("monthweek@2027-03-10", "Type = \"2\"", "03-10 04-05 05-03 06-07", "")]
        [InlineData("yearly", "Type = \"3\"", "03-01 03-20 2028-03-20 2029-03-20", "03-20")]
        [InlineData("yearlyJanuary", "Type = \"3\"", "03-01 2028-01-20 2029-01-20 2030-01-20", "")]
        public void RecurringAppointmentIsAPatternRowWithItsReminders(string rule, string type, string reminderDays, string shownInMarch)
        {
            // 2027-03-01 is a Monday, so the weekly rule's first occurrence is on the start day
            // itself.
            Open(new DateTime(2027, 3, 1));
            Ui.Modal(() => Ui.Click(form, "btnNewScheduler_Click"), Fill("例会", new DateTime(2027, 3, 1), "08:30", "09:00", Repeat(rule, 3)));

            // A series is stored as a single pattern row. Its SCHE021 holds the recurrence XML
            // with the Type attribute, and its SCHE022 equals that XML's Id.
            DataRow pattern = Ui.Stored("s_scher").Rows[0];
            Assert.Equal(1, pattern["SCHE011"]);
            Assert.Contains(type, pattern["SCHE021"].ToString());
            Assert.Equal(pattern["SCHE022"].ToString(), RecurrenceIdOf(pattern));
            DataRow[] rows = Ui.Stored("c_awoke").Select("AWOE700='" + pattern["SCHE800"] + "'");
            // Reminder days are sorted and printed without the year inside 2027, matching the
            // theory data. For example, the monthly row yields the start day 03-01 followed by
            // 03-15, 04-15 and 05-15.
            string[] reminders = rows.Select(r => DateTime.Parse(r["AWOE008"].ToString())).OrderBy(d => d)
                .Select(d => d.Year == 2027 ? d.ToString("MM-dd") : d.ToString("yyyy-MM-dd")).ToArray();
            Assert.Equal(reminderDays.Split(' '), reminders);
            // AWOE008 is the day reminded of; AWOE002 is one day earlier, which matches edtSCHE006
            // "1".
            Assert.All(rows, r => Assert.Equal(DateTime.Parse(r["AWOE008"].ToString()).AddDays(-1), DateTime.Parse(r["AWOE002"].ToString())));
            Assert.All(rows, r => Assert.Equal("08:00", r["AWOE003"]));

            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            // Mid-March puts March in the month view. Only days beginning "03" are kept, because
            // the view also shows days of adjoining months.
            Scheduler.GoToDate(new DateTime(2027, 3, 15));
            // RemoveEmptyEntries turns the empty expectation of monthweek and yearlyJanuary into
            // an empty array, since their occurrences fall outside March.
            Assert.Equal(shownInMarch.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), Shown().Select(s => s.Substring(0, 5)).Where(d => d.StartsWith("03")).ToArray());
        }

        /// <summary>
        /// Reads the Id attribute of the root element of the pattern's SCHE021 XML. LoadXml throws
        /// if the column does not hold well-formed XML.
        /// </summary>
        static string RecurrenceIdOf(DataRow pattern)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(pattern["SCHE021"].ToString());
            return doc.DocumentElement.GetAttribute("Id");
        }

        /// <summary>
        /// The mouse-down at the box's center selects the appointment, so the double-click that
        /// follows opens that appointment in the editor.
        /// </summary>
        void DoubleClick(string subject, DateTime day)
        {
            ClickAppointment(subject, day);
            Ui.Call(Scheduler, "OnDoubleClick", EventArgs.Empty);
        }

        [Fact]
        public void EditingAPlainAppointmentAndOneOccurrenceOfASeries()
        {
            // The same id is written into the series XML's Id and into SCHE022, tying both to the
            // series.
            string id = Guid.NewGuid().ToString();
            Ui.Store("s_scher",
                Appointment("会议", "2027-03-10 09:00", "2027-03-10 10:00"),
                Appointment("例会", "2027-03-01 08:30", "2027-03-01 09:00", 1, Series(id, "Start = \"2027-03-01 08:30:00\" Type = \"0\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"4\""), id));
            // The pattern row's key links the seeded reminder to the series through AWOE700.
            object seriesKey = Ui.Stored("s_scher").Select("SCHE011=1")[0]["SCHE800"];
            // The series' reminder of its 03-02 occurrence, a day ahead.
            Ui.Store("c_awoke", new object[] { "AWOE800", Guid.NewGuid().ToString(), "AWOE700", seriesKey, "AWOE001", 0,
                "AWOE002", new DateTime(2027, 3, 1).ToShortDateString(), "AWOE008", new DateTime(2027, 3, 2).ToShortDateString() });
            Open(March10);
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);

            // A plain appointment opens directly, with no question first.
            Ui.Modal(() => DoubleClick("会议", March10), f =>
            {
                Assert.Equal("会议", Ui.Control<TextBox>(f, "edtSCHE001").Text);
                Ui.Control<TextBox>(f, "edtSCHE001").Text = "项目会议";
                Save(f);
            });
            Assert.Single(Ui.Stored("s_scher").Select("SCHE001='项目会议' and SCHE011=0"));

            // Opening an occurrence first asks a question; answering "No" edits just this
            // occurrence and leaves the series as it was.
            Ui.Modal(() => DoubleClick("例会", new DateTime(2027, 3, 2)), Ui.Answer("No"), f =>
            {
                Ui.Control<TextBox>(f, "edtSCHE001").Text = "例会改期";
                Ui.Control<ComboBox>(f, "edtSCHE003").Text = "15:00";
                Ui.Control<ComboBox>(f, "edtSCHE005").Text = "16:00";
                Ui.Control<ComboBox>(f, "edtSCHE006").Text = "1";
                Save(f);
            });
            // The edit becomes a new row of type 3 rather than a change to the pattern.
            DataRow changed = Ui.Stored("s_scher").Select("SCHE011=3")[0];
            // The changed occurrence takes over its day's reminder, still a day ahead.
            DataRow reminder = Ui.Stored("c_awoke").Rows[0];
            Assert.Equal(changed["SCHE800"].ToString(), reminder["AWOE700"].ToString());
            Assert.Equal(new DateTime(2027, 3, 1), DateTime.Parse(reminder["AWOE002"].ToString()));
            // Three rows: the plain appointment, the pattern and the changed occurrence.
            Assert.Equal(3, Ui.Stored("s_scher").Rows.Count);
            Assert.Single(Ui.Stored("s_scher").Select("SCHE001='项目会议' and SCHE011=0"));
            Assert.Equal("例会改期", changed["SCHE001"]);
            // SCHE023 1 is 03-02's zero-based index in a series starting 03-01, and SCHE022 ties
            // the row back to the series id.
            Assert.Equal(1, changed["SCHE023"]);
            Assert.Equal(id, changed["SCHE022"]);
            // The changed occurrence is shown on its day in place of the series occurrence.
            Assert.Equal(new[] { "03-01 例会", "03-02 例会改期", "03-03 例会", "03-04 例会", "03-10 项目会议" }, Shown());

            // Answering "Yes" edits the whole series, and the range count shows the stored
            // OccurrenceCount of 4.
            Ui.Modal(() => DoubleClick("例会", new DateTime(2027, 3, 3)), Ui.Answer("Yes"), f =>
            {
                Assert.Equal(4, Ui.Control<NumericUpDown>(f, "edtPERI016").Value);
                Ui.Control<TextBox>(f, "edtSCHE001").Text = "周例会";
                Save(f);
            });
            DataRow pattern = Ui.Stored("s_scher").Select("SCHE011=1")[0];
            Assert.Equal("周例会", pattern["SCHE001"]);
            Assert.Equal(id, RecurrenceIdOf(pattern));
            // After the series edit, 03-02 also carries the new subject, so the earlier change no
            // longer shows on that day.
            Assert.Equal(new[] { "03-01 周例会", "03-02 周例会", "03-03 周例会", "03-04 周例会" }, Shown().Where(s => s.Contains("例会")).ToArray());

            // The series with its repeat switched off and its times changed is one appointment at those times.
            Ui.Modal(() => DoubleClick("周例会", new DateTime(2027, 3, 3)), Ui.Answer("Yes"), f =>
            {
                Ui.Control<CheckBox>(f, "edtSCHE017").Checked = false;
                Ui.Control<ComboBox>(f, "edtSCHE003").Text = "10:00";
                Ui.Control<ComboBox>(f, "edtSCHE005").Text = "11:00";
                Save(f);
            });
            // The same row, found by its unchanged key, turns plain (type 0). It starts at the
            // pattern's first day, 03-01, at the new time, even though it was opened from the
            // 03-03 occurrence.
            DataRow single = Ui.Stored("s_scher").Select("SCHE800='" + pattern["SCHE800"] + "'")[0];
            Assert.Equal(0, single["SCHE011"]);
            Assert.Equal(new DateTime(2027, 3, 1, 10, 0, 0), DateTime.Parse(single["SCHE002"].ToString()));
            Assert.Equal("10:00", single["SCHE003"]);
        }

        static string[] Files(Form f)
        {
            // Reads FILE005 from the row bound to each grid row and keeps only the file name.
            return Ui.Control<DataGridView>(f, "dgvFile").Rows.Cast<DataGridViewRow>().Select(r => System.IO.Path.GetFileName(((DataRowView)r.DataBoundItem)["FILE005"].ToString())).ToArray();
        }

        [Fact]
        public void AttachmentsAndPeopleAreAddedAndRemoved()
        {
            string g1 = Guid.NewGuid().ToString();
            // A single contact exists, so the chooser's first item is this one, and its INFO800 is
            // what HUMS001 must hold.
            Ui.Store("h_infos", new object[] { "INFO800", g1, "INFO001", "张三", "CRMS022", "0000", "CRMS021", "000000" });
            // Real files under env.UserDataPath give the file dialogs existing paths to return.
            string[] paths = new[] { "agenda.txt", "notes.txt", "draft.txt" }.Select(n => env.UserDataPath + n).ToArray();
            foreach (string path in paths) System.IO.File.WriteAllText(path, "text");
            Open(March10);
            // frmSchedule, then the contact chooser, three file dialogs and the delete question it opens in turn.
            Ui.Modal(() => Ui.Click(form, "btnNewScheduler_Click"), Fill("评审", March10, "09:00", "10:00", f =>
            {
                Ui.Control<Button>(f, "btnAddMan").PerformClick();
                Assert.Equal(new[] { "张三" }, Ui.Control<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                for (int i = 0; i < 3; i++) Ui.Control<Button>(f, "btnAddFile").PerformClick();
                // The file just added is the one deleted.
                Ui.Control<Button>(f, "btnDelFile").PerformClick();
                Assert.Equal(new[] { "agenda.txt", "notes.txt" }, Files(f));
            }), chooser =>
            {
                Ui.Control<CheckedListBox>(chooser, "clbHuman").SetItemChecked(0, true);
                Ui.Control<Button>(chooser, "btnOK").PerformClick();
            }, Ui.ChooseFile(paths[0]), Ui.ChooseFile(paths[1]), Ui.ChooseFile(paths[2]), Ui.Answer("Yes"));
            DataRow row = Ui.Stored("s_scher").Rows[0];
            DataRow person = Ui.Stored("h_humas").Rows[0];
            // The person row links to the appointment by HUMS700 and records the chosen contact's
            // key.
            Assert.Equal(row["SCHE800"], person["HUMS700"]);
            Assert.Equal(g1, person["HUMS001"]);
            Assert.Equal(1, person["HUMS002"]);
            // c_files keeps full paths; they are sorted before comparing.
            Assert.Equal(new[] { paths[0], paths[1] }, Ui.Stored("c_files").Select("FILE700='" + row["SCHE800"] + "'").Select(r => r["FILE005"]).OrderBy(p => p).ToArray());

            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            Ui.Modal(() => DoubleClick("评审", March10), f =>
            {
                ListView people = Ui.Control<ListView>(f, "listView1");
                // The person is made both focused and selected before btnDelMan is clicked.
                people.FocusedItem = people.Items[0];
                people.Items[0].Selected = true;
                Ui.Control<Button>(f, "btnDelMan").PerformClick();
                DataGridView grid = Ui.Control<DataGridView>(f, "dgvFile");
                int agenda = Array.IndexOf(Files(f), "agenda.txt");
                // The current cell is set to the first visible cell, because DataGridView throws
                // when CurrentCell is set to a hidden cell.
                grid.CurrentCell = grid.Rows[agenda].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Ui.Control<Button>(f, "btnDelFile").PerformClick();
                Save(f);
            }, Ui.Answer("Yes"), Ui.Answer("Yes"));
            Assert.Empty(Ui.Stored("h_humas").Rows);
            Assert.Equal(new object[] { paths[1] }, Ui.Stored("c_files").Rows.Cast<DataRow>().Select(r => r["FILE005"]).ToArray());
        }

        [Fact]
        public void DeletingPlainAppointmentsOccurrencesAndSeries()
        {
            string id = Guid.NewGuid().ToString(), plain = Guid.NewGuid().ToString();
            object[] meeting = Appointment("会议", "2027-03-10 09:00", "2027-03-10 10:00");
            // Index 1 holds SCHE800's value in Appointment's key/value layout, so the plain
            // appointment gets a key known to the test.
            meeting[1] = plain;
            Ui.Store("s_scher", meeting,
                Appointment("例会", "2027-03-01 08:30", "2027-03-01 09:00", 1, Series(id, "Start = \"2027-03-01 08:30:00\" Type = \"0\" Periodicity = \"1\" Range = \"1\" OccurrenceCount = \"4\""), id));
            // One linked row in each of c_awoke, c_files and h_humas; all three must be removed
            // along with the appointment.
            Ui.Store("c_awoke", new object[] { "AWOE800", Guid.NewGuid().ToString(), "AWOE700", plain, "AWOE002", March10.ToShortDateString() });
            Ui.Store("c_files", new object[] { "FILE800", Guid.NewGuid().ToString(), "FILE700", plain, "FILE001", 1 });
            Ui.Store("h_humas", new object[] { "HUMS800", Guid.NewGuid().ToString(), "HUMS700", plain, "HUMS002", 1 });
            Open(new DateTime(2027, 3, 1));
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);

            // Selected in month view away from the navigator's day, then the toolbar delete in day view.
            ClickAppointment("会议", March10);
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnDayView"), EventArgs.Empty);
            Ui.Modal(() => Ui.Click(form, "btnDelScheduler_Click"), Ui.Answer("Yes"));
            Ui.Call(form, "btnViewChange_Click", Ui.Get<ToolStripButton>(form, "btnMonthView"), EventArgs.Empty);
            Assert.Empty(Ui.Stored("s_scher").Select("SCHE800='" + plain + "'"));
            // Deleting the plain appointment also removed every row linked to it.
            Assert.Empty(Ui.Stored("c_awoke").Rows);
            Assert.Empty(Ui.Stored("c_files").Rows);
            Assert.Empty(Ui.Stored("h_humas").Rows);

            ClickAppointment("例会", new DateTime(2027, 3, 3));
            // Pressing Delete on an occurrence and answering "No" removes just that day.
            Ui.Modal(() => Ui.Call(Scheduler, "OnKeyDown", new KeyEventArgs(Keys.Delete)), Ui.Answer("No"));
            DataRow deleted = Ui.Stored("s_scher").Select("SCHE011=4")[0];
            // The deletion is stored as a type-4 row with SCHE023 2, the index of 03-03 in a
            // series starting 03-01.
            Assert.Equal(2, deleted["SCHE023"]);
            Assert.Equal(new[] { "03-01 例会", "03-02 例会", "03-04 例会" }, Shown());

            ClickAppointment("例会", new DateTime(2027, 3, 4), MouseButtons.Right);
            // Deleting through the popup and answering "Yes" removes the whole series, and the
            // empty store shows the type-4 row went with it.
            Ui.Modal(() => ClickPopup("删除"), Ui.Answer("Yes"));
            Assert.Empty(Ui.Stored("s_scher").Rows);
            Assert.Empty(Shown());
        }
    }
}
