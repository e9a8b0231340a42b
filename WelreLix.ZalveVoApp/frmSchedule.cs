/*
 * Edits one schedule entry of a DevExpress scheduler: its s_scher row in the caller's binding
 * source, plus the entry's attachments (c_files), linked people (h_humas) and reminders (c_awoke),
 * all keyed by the row's SCHE800 held in sGuid. The constructor takes the appointment, a mode
 * (series pattern, single occurrence or normal) and the four binding sources. Load takes the
 * append or edit path and filters the sources to sGuid. On save, frmSchedule_OnMasterBeforeSave
 * validates, writes the row and any RecurrenceInfo XML, and rebuilds the base reminder.
 * SysApplyUpdates then adds a reminder copy per repeat date, hands each dataset to SaveXmlData and
 * copies the row into controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using WelreLix.Lib.CommonLib;
using WelreLix.Lib.SystemLib;
using DevExpress.XtraScheduler.UI;
using static WelreLix.ZalveVoApp.frmCalendar;
using DevExpress.XtraScheduler.Drawing;
using WelreLix.Components;
using WelreLix.Interface;
using System.Diagnostics;

namespace WelreLix.ZalveVoApp
{
    /// <summary>
    /// In occurrence mode the constructor removes tabPage2, so the repeat controls exist but are
    /// not shown; every other mode shows both tabs.
    /// </summary>
    public class frmSchedule : WelreLix.BaseForm.FBaseB1
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each TextBox named edt plus a column name is bound by SetDataBinding to that s_scher
        /// column, as edtSCHE001 to SCHE001, so renaming one changes or breaks the column it
        /// writes.
        /// </summary>
        private System.Windows.Forms.TextBox edtSCHE001;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker edtSCHE004;
        private System.Windows.Forms.DateTimePicker edtSCHE002;
        private System.Windows.Forms.CheckBox edtSCHE008;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox edtSCHE010;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSelectMusic;
        private System.Windows.Forms.TextBox edtSCHE012;
        private System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDelMan;
        private System.Windows.Forms.Button btnAddMan;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnDelFile;
        private System.Windows.Forms.Button btnAddFile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox edtSCHE013;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox edtSCHE014;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox edtSCHE017;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdYear;
        private System.Windows.Forms.RadioButton rdMonth;
        private System.Windows.Forms.RadioButton rdWeek;
        private System.Windows.Forms.RadioButton rdDay;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rdRepeatDate;
        private System.Windows.Forms.RadioButton rdRepeatNum;
        /// <summary>
        /// edtPERI014 is the repeat start date, kept equal to edtSCHE002 while repeat is checked.
        /// edtPERI016 is the repeat count and edtPERI017 the repeat end date, and RepeatNum enables
        /// only one of the two.
        /// </summary>
        private System.Windows.Forms.DateTimePicker edtPERI014;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown edtPERI016;
        private System.Windows.Forms.DateTimePicker edtPERI017;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox edtSCHE019;
        private System.Windows.Forms.Panel plDay;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown edtPERI003;
        private System.Windows.Forms.Panel plWeek;
        private System.Windows.Forms.NumericUpDown edtWeekNum;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox edtWednesday;
        private System.Windows.Forms.CheckBox edtTuesday;
        private System.Windows.Forms.CheckBox edtMonday;
        private System.Windows.Forms.CheckBox edtThursday;
        private System.Windows.Forms.CheckBox edtSunday;
        private System.Windows.Forms.CheckBox edtSaturday;
        private System.Windows.Forms.CheckBox edtFriday;
        private System.Windows.Forms.Panel plMonth;
        private System.Windows.Forms.RadioButton rdMLastDay;
        private System.Windows.Forms.RadioButton rdMWeek;
        private System.Windows.Forms.RadioButton rdMDay;
        private System.Windows.Forms.NumericUpDown edtMonthNum;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// comboBox1 and comboBox2 pick the week of month and the weekday for the monthly weekday
        /// rule. comboBox4, comboBox3 and comboBox6 do the same plus the month for the yearly rule,
        /// and comboBox5 is the month of the yearly day rule. Save uses SelectedIndex + 1, so Load
        /// preselects item 0 for a new entry.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Panel plYear;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        /// <summary>
        /// numericUpDown7 is the day number, 1 to 31, of the yearly day rule.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.RadioButton rdYearLastDay;
        private System.Windows.Forms.RadioButton rdYearWeek;
        private System.Windows.Forms.RadioButton rdYearDay;
        /// <summary>
        /// numericUpDown5 is the month interval, 1 to 12, of the monthly weekday rule; edtMonthNum
        /// is the interval of the monthly day rule.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox6;
        /// <summary>
        /// edtPERI006 is the day of month, 1 to 31, of the monthly day rule, and it is written as
        /// DayNumber in both monthly modes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown edtPERI006;
        private System.Windows.Forms.OpenFileDialog ofDialogFile;
        private System.Windows.Forms.ComboBox edtSCHE003;
        private System.Windows.Forms.ComboBox edtSCHE005;
        private System.Windows.Forms.ComboBox edtSCHE007;
        private System.Windows.Forms.TextBox edtSCHE009;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox edtSCHE024;
        private System.Windows.Forms.ComboBox edtSCHE006;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE002;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILE006;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE003;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE004;
        /// <summary>
        /// dgvFile_CellDoubleClick reads the path through the column name colFILE005, so the column
        /// must keep that name even though it is hidden.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE005;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE800;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE700;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFILE001;

        /// <summary>
        /// Load, UpdateIntervalControls and UpdateC_AWOKE read this, so the caller sets it before
        /// the form loads. Append takes the new-entry path in Load, and every other value takes the
        /// edit path.
        /// </summary>
        public WelreLix.Lib.SystemLib.SysLib.MasterState MyMasterState;

        /// <summary>
        /// Scheduler whose appointment storage the Appointments property exposes.
        /// </summary>
        SchedulerControl control;
        /// <summary>
        /// Appointment being edited. In occurrence mode it also supplies the copied values and,
        /// through RecurrencePattern, the series row's SCHE800.
        /// </summary>
        Appointment apt;
        /// <summary>
        /// Nesting depth of SuspendUpdate calls; while it is above zero, UpdateIntervalControls
        /// returns at once.
        /// </summary>
        int suspendUpdateCount;
        /// <summary>
        /// Wraps control and apt. UpdateIntervalControls reads stored values from it, and
        /// SysApplyUpdates writes the saved row back into it for the caller.
        /// </summary>
        MyAppointmentFormController controller;

        /// <summary>
        /// sGuid is the key of the entry being edited. s_scherTable_New_Row sets it for a new row,
        /// or it is taken from the appointment's SCHE800 in edit mode, and every child row uses it
        /// as FILE700, HUMS700 or AWOE700.
        /// </summary>
        Guid masterGuid;
        string sGuid;
        bool OrigRepeat;       // 改變之前 是否選擇重複
        /// <summary>
        /// Only edtSCHE017_CheckedChanged sets NewRepeat, and Recurrence adds no reminder copies
        /// while it is false.
        /// </summary>
        bool NewRepeat;        // 改變之後 是否選擇重複

        /// <summary>
        /// Staging values for a new attachment: btnAddFile_Click sets them just before AddNew, and
        /// c_files_TableNewRow copies them into the row.
        /// </summary>
        private string FILE002;
        private string FILE003;
        private string FILE005;
        /// <summary>
        /// Copy of sGuid taken when Recurrence starts; RecurrenceC_AWOKE finds and tags reminder
        /// rows by it.
        /// </summary>
        private string MGuid;
        /// <summary>
        /// Contact table from GetAllHuman. The people list looks up the name (INFO001) and gender
        /// text (INFO024) in it by INFO800.
        /// </summary>
        private DataSet dsH_INFOS;

        private System.ComponentModel.IContainer components = null;
        private bool openRecurrenceForm = false;
        public bool IsNewRecord = false;
        public DataSet dsTemp = new DataSet();
        private BindingSource bdsFiles = new BindingSource();
        private BindingSource bdsHUMAS = new BindingSource();
        private BindingSource bdsC_AWOKE = new BindingSource();
        /// <summary>
        /// Series id: a fresh Guid by default, replaced by the appointment's RecurrenceInfo.Id in
        /// pattern mode and by a new Guid on each normal-mode save with repeat. It is written as
        /// SCHE022 and as the Id in the RecurrenceInfo XML, and pattern-mode save deletes changed
        /// occurrences by it.
        /// </summary>
        private Guid recurrenceId = Guid.NewGuid();
        /// <summary>
        /// The appointment's RecurrenceInfo in pattern mode, otherwise an empty one.
        /// ShowRecurrenceInfo reads it, and rdDay_CheckedChanged updates its Type.
        /// </summary>
        private RecurrenceInfo rInfo = new RecurrenceInfo();
        /// <summary>
        /// AppointmentType stored as int. Occurrence and Pattern select their own branches in load,
        /// save and reminders, and any other value takes the normal-entry branch.
        /// </summary>
        private int iAppointmentTypeEvent = (int)AppointmentType.Normal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, places them and wires their events, including OnMasterBeforeSave
        /// and one handler shared by the four repeat-kind radios. Fixed lists here feed saved
        /// values: the three time combos offer half-hour steps, edtSCHE010 and edtSCHE019 are
        /// stored by index, and the weekday checkboxes carry English day names in Tag. The
        /// NumericUpDown ranges (1 to 30 days, 1 to 7 weeks, 1 to 31 for day numbers, 1 to 12
        /// months) bound what the repeat rules can hold, and the repeat groups start hidden with
        /// Monday checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSchedule));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.edtSCHE024 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.edtSCHE009 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.edtSCHE006 = new System.Windows.Forms.ComboBox();
            this.edtSCHE007 = new System.Windows.Forms.ComboBox();
            this.edtSCHE005 = new System.Windows.Forms.ComboBox();
            this.edtSCHE003 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.edtSCHE014 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.edtSCHE013 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDelMan = new System.Windows.Forms.Button();
            this.btnAddMan = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnDelFile = new System.Windows.Forms.Button();
            this.btnAddFile = new System.Windows.Forms.Button();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.colFILE002 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILE006 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFILE003 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFILE004 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFILE005 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFILE800 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFILE700 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFILE001 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSelectMusic = new System.Windows.Forms.Button();
            this.edtSCHE012 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edtSCHE019 = new System.Windows.Forms.ComboBox();
            this.edtSCHE010 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edtSCHE008 = new System.Windows.Forms.CheckBox();
            this.edtSCHE004 = new System.Windows.Forms.DateTimePicker();
            this.edtSCHE002 = new System.Windows.Forms.DateTimePicker();
            this.edtSCHE001 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.edtPERI016 = new System.Windows.Forms.NumericUpDown();
            this.edtPERI017 = new System.Windows.Forms.DateTimePicker();
            this.rdRepeatDate = new System.Windows.Forms.RadioButton();
            this.rdRepeatNum = new System.Windows.Forms.RadioButton();
            this.edtPERI014 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.plDay = new System.Windows.Forms.Panel();
            this.edtPERI003 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.plYear = new System.Windows.Forms.Panel();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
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
            this.rdYear = new System.Windows.Forms.RadioButton();
            this.rdMonth = new System.Windows.Forms.RadioButton();
            this.rdWeek = new System.Windows.Forms.RadioButton();
            this.rdDay = new System.Windows.Forms.RadioButton();
            this.edtSCHE017 = new System.Windows.Forms.CheckBox();
            this.ofDialogFile = new System.Windows.Forms.OpenFileDialog();
            this.pnlMainBtns.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI016)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.plDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI003)).BeginInit();
            this.plYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            this.plMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI006)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMonthNum)).BeginInit();
            this.plWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWeekNum)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainBtns
            // 
            this.pnlMainBtns.Size = new System.Drawing.Size(765, 54);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tabControl1);
            this.pnlBody.Size = new System.Drawing.Size(765, 535);
            // 
            // btnEdit
            // 
            this.btnEdit.Visible = false;
            // 
            // manImageList
            // 
            this.manImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("manImageList.ImageStream")));
            this.manImageList.Images.SetKeyName(0, "undefine.ico");
            this.manImageList.Images.SetKeyName(1, "boy.ico");
            this.manImageList.Images.SetKeyName(2, "girl.ico");
            // 
            // smallManList
            // 
            this.smallManList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallManList.ImageStream")));
            this.smallManList.Images.SetKeyName(0, "undefine.ico");
            this.smallManList.Images.SetKeyName(1, "boy.ico");
            this.smallManList.Images.SetKeyName(2, "girl.ico");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(765, 535);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.edtSCHE024);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.edtSCHE009);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.edtSCHE006);
            this.tabPage1.Controls.Add(this.edtSCHE007);
            this.tabPage1.Controls.Add(this.edtSCHE005);
            this.tabPage1.Controls.Add(this.edtSCHE003);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.edtSCHE014);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.edtSCHE013);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.btnDelMan);
            this.tabPage1.Controls.Add(this.btnAddMan);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.btnDelFile);
            this.tabPage1.Controls.Add(this.btnAddFile);
            this.tabPage1.Controls.Add(this.dgvFile);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.btnSelectMusic);
            this.tabPage1.Controls.Add(this.edtSCHE012);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.edtSCHE019);
            this.tabPage1.Controls.Add(this.edtSCHE010);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.edtSCHE008);
            this.tabPage1.Controls.Add(this.edtSCHE004);
            this.tabPage1.Controls.Add(this.edtSCHE002);
            this.tabPage1.Controls.Add(this.edtSCHE001);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 510);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "日程";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // edtSCHE024
            // 
            this.edtSCHE024.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edtSCHE024.FormattingEnabled = true;
            this.edtSCHE024.Items.AddRange(new object[] {
            "个人",
            "公司"});
            this.edtSCHE024.Location = new System.Drawing.Point(344, 108);
            this.edtSCHE024.Name = "edtSCHE024";
            this.edtSCHE024.Size = new System.Drawing.Size(80, 20);
            this.edtSCHE024.TabIndex = 7;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(285, 135);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 21);
            this.label26.TabIndex = 30;
            this.label26.Text = "提醒时间";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(285, 108);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 21);
            this.label25.TabIndex = 30;
            this.label25.Text = "事件类型";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView1
            // 
            this.listView1.LargeImageList = this.manImageList;
            this.listView1.Location = new System.Drawing.Point(59, 358);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(398, 119);
            this.listView1.SmallImageList = this.manImageList;
            this.listView1.TabIndex = 29;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(13, 185);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(444, 2);
            this.groupBox6.TabIndex = 28;
            this.groupBox6.TabStop = false;
            // 
            // edtSCHE009
            // 
            this.edtSCHE009.Location = new System.Drawing.Point(59, 43);
            this.edtSCHE009.MaxLength = 64;
            this.edtSCHE009.Name = "edtSCHE009";
            this.edtSCHE009.Size = new System.Drawing.Size(398, 21);
            this.edtSCHE009.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(11, 45);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 21);
            this.label23.TabIndex = 26;
            this.label23.Text = "地  点";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSCHE006
            // 
            this.edtSCHE006.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.edtSCHE006.FormattingEnabled = true;
            this.edtSCHE006.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.edtSCHE006.Location = new System.Drawing.Point(71, 135);
            this.edtSCHE006.Name = "edtSCHE006";
            this.edtSCHE006.Size = new System.Drawing.Size(129, 20);
            this.edtSCHE006.TabIndex = 8;
            // 
            // edtSCHE007
            // 
            this.edtSCHE007.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.edtSCHE007.FormattingEnabled = true;
            this.edtSCHE007.Items.AddRange(new object[] {
            "0:00", "0:30", "1:00", "1:30", "2:00", "2:30", "3:00", "3:30",
            "4:00", "4:30", "5:00", "5:30", "6:00", "6:30", "7:00", "7:30",
            "8:00", "8:30", "9:00", "9:30", "10:00", "10:30", "11:00", "11:30",
            "12:00", "12:30", "13:00", "13:30", "14:00", "14:30", "15:00", "15:30",
            "16:00", "16:30", "17:00", "17:30", "18:00", "18:30", "19:00", "19:30",
            "20:00", "20:30", "21:00", "21:30", "22:00", "22:30", "23:00", "23:30"});
            this.edtSCHE007.Location = new System.Drawing.Point(344, 136);
            this.edtSCHE007.Name = "edtSCHE007";
            this.edtSCHE007.Size = new System.Drawing.Size(80, 20);
            this.edtSCHE007.TabIndex = 9;
            // 
            // edtSCHE005
            // 
            this.edtSCHE005.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.edtSCHE005.FormattingEnabled = true;
            this.edtSCHE005.Items.AddRange(new object[] {
            "0:00", "0:30", "1:00", "1:30", "2:00", "2:30", "3:00", "3:30",
            "4:00", "4:30", "5:00", "5:30", "6:00", "6:30", "7:00", "7:30",
            "8:00", "8:30", "9:00", "9:30", "10:00", "10:30", "11:00", "11:30",
            "12:00", "12:30", "13:00", "13:30", "14:00", "14:30", "15:00", "15:30",
            "16:00", "16:30", "17:00", "17:30", "18:00", "18:30", "19:00", "19:30",
            "20:00", "20:30", "21:00", "21:30", "22:00", "22:30", "23:00", "23:30"});
            this.edtSCHE005.Location = new System.Drawing.Point(206, 107);
            this.edtSCHE005.Name = "edtSCHE005";
            this.edtSCHE005.Size = new System.Drawing.Size(72, 20);
            this.edtSCHE005.TabIndex = 6;
            // 
            // edtSCHE003
            // 
            this.edtSCHE003.FormattingEnabled = true;
            this.edtSCHE003.Items.AddRange(new object[] {
            "0:00", "0:30", "1:00", "1:30", "2:00", "2:30", "3:00", "3:30",
            "4:00", "4:30", "5:00", "5:30", "6:00", "6:30", "7:00", "7:30",
            "8:00", "8:30", "9:00", "9:30", "10:00", "10:30", "11:00", "11:30",
            "12:00", "12:30", "13:00", "13:30", "14:00", "14:30", "15:00", "15:30",
            "16:00", "16:30", "17:00", "17:30", "18:00", "18:30", "19:00", "19:30",
            "20:00", "20:30", "21:00", "21:30", "22:00", "22:30", "23:00", "23:30"});
            this.edtSCHE003.Location = new System.Drawing.Point(206, 81);
            this.edtSCHE003.Name = "edtSCHE003";
            this.edtSCHE003.Size = new System.Drawing.Size(72, 20);
            this.edtSCHE003.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(240, 192);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 21);
            this.label14.TabIndex = 24;
            this.label14.Text = "状态";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtSCHE014
            // 
            this.edtSCHE014.Location = new System.Drawing.Point(475, 251);
            this.edtSCHE014.MaxLength = 256;
            this.edtSCHE014.Multiline = true;
            this.edtSCHE014.Name = "edtSCHE014";
            this.edtSCHE014.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edtSCHE014.Size = new System.Drawing.Size(274, 226);
            this.edtSCHE014.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(473, 227);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 21);
            this.label10.TabIndex = 22;
            this.label10.Text = "总    结";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSCHE013
            // 
            this.edtSCHE013.Location = new System.Drawing.Point(475, 36);
            this.edtSCHE013.MaxLength = 256;
            this.edtSCHE013.Multiline = true;
            this.edtSCHE013.Name = "edtSCHE013";
            this.edtSCHE013.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edtSCHE013.Size = new System.Drawing.Size(274, 188);
            this.edtSCHE013.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(473, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 21);
            this.label9.TabIndex = 20;
            this.label9.Text = "行动备注";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(464, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(2, 475);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            // 
            // btnDelMan
            // 
            this.btnDelMan.Location = new System.Drawing.Point(13, 411);
            this.btnDelMan.Name = "btnDelMan";
            this.btnDelMan.Size = new System.Drawing.Size(40, 23);
            this.btnDelMan.TabIndex = 17;
            this.btnDelMan.Text = "-";
            this.btnDelMan.UseVisualStyleBackColor = true;
            this.btnDelMan.Click += new System.EventHandler(this.btnDelMan_Click);
            // 
            // btnAddMan
            // 
            this.btnAddMan.Location = new System.Drawing.Point(13, 382);
            this.btnAddMan.Name = "btnAddMan";
            this.btnAddMan.Size = new System.Drawing.Size(40, 23);
            this.btnAddMan.TabIndex = 16;
            this.btnAddMan.Text = "+";
            this.btnAddMan.UseVisualStyleBackColor = true;
            this.btnAddMan.Click += new System.EventHandler(this.btnAddMan_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 358);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 21);
            this.label8.TabIndex = 15;
            this.label8.Text = "关联人";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelFile
            // 
            this.btnDelFile.Location = new System.Drawing.Point(13, 281);
            this.btnDelFile.Name = "btnDelFile";
            this.btnDelFile.Size = new System.Drawing.Size(40, 23);
            this.btnDelFile.TabIndex = 15;
            this.btnDelFile.Text = "-";
            this.btnDelFile.UseVisualStyleBackColor = true;
            this.btnDelFile.Click += new System.EventHandler(this.btnDelFile_Click);
            // 
            // btnAddFile
            // 
            this.btnAddFile.Location = new System.Drawing.Point(13, 252);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(40, 23);
            this.btnAddFile.TabIndex = 14;
            this.btnAddFile.Text = "+";
            this.btnAddFile.UseVisualStyleBackColor = true;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.BackgroundColor = System.Drawing.Color.White;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFILE002,
            this.FILE006,
            this.colFILE003,
            this.colFILE004,
            this.colFILE005,
            this.colFILE800,
            this.colFILE700,
            this.colFILE001});
            this.dgvFile.Location = new System.Drawing.Point(59, 228);
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersVisible = false;
            this.dgvFile.RowTemplate.Height = 23;
            this.dgvFile.Size = new System.Drawing.Size(398, 119);
            this.dgvFile.TabIndex = 13;
            this.dgvFile.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFile_CellDoubleClick);
            this.dgvFile.CurrentCellChanged += new System.EventHandler(this.dgvFile_CurrentCellChanged);
            // 
            // colFILE002
            // 
            this.colFILE002.DataPropertyName = "FILE002";
            this.colFILE002.HeaderText = "文件";
            this.colFILE002.Name = "colFILE002";
            this.colFILE002.ReadOnly = true;
            this.colFILE002.Width = 120;
            // 
            // FILE006
            // 
            this.FILE006.DataPropertyName = "FILE006";
            this.FILE006.HeaderText = "重复ID";
            this.FILE006.Name = "FILE006";
            this.FILE006.ReadOnly = true;
            this.FILE006.Visible = false;
            // 
            // colFILE003
            // 
            this.colFILE003.DataPropertyName = "FILE003";
            this.colFILE003.HeaderText = "类型";
            this.colFILE003.Name = "colFILE003";
            this.colFILE003.ReadOnly = true;
            // 
            // colFILE004
            // 
            this.colFILE004.DataPropertyName = "FILE004";
            this.colFILE004.HeaderText = "添加时间";
            this.colFILE004.Name = "colFILE004";
            this.colFILE004.ReadOnly = true;
            this.colFILE004.Width = 110;
            // 
            // colFILE005
            // 
            this.colFILE005.DataPropertyName = "FILE005";
            this.colFILE005.HeaderText = "存放路径";
            this.colFILE005.Name = "colFILE005";
            this.colFILE005.ReadOnly = true;
            this.colFILE005.Visible = false;
            // 
            // colFILE800
            // 
            this.colFILE800.DataPropertyName = "FILE800";
            this.colFILE800.HeaderText = "ID";
            this.colFILE800.Name = "colFILE800";
            this.colFILE800.ReadOnly = true;
            this.colFILE800.Visible = false;
            // 
            // colFILE700
            // 
            this.colFILE700.DataPropertyName = "FILE700";
            this.colFILE700.HeaderText = "来源ID";
            this.colFILE700.Name = "colFILE700";
            this.colFILE700.ReadOnly = true;
            this.colFILE700.Visible = false;
            // 
            // colFILE001
            // 
            this.colFILE001.DataPropertyName = "FILE001";
            this.colFILE001.HeaderText = "来源";
            this.colFILE001.Name = "colFILE001";
            this.colFILE001.ReadOnly = true;
            this.colFILE001.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "附  件";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectMusic
            // 
            this.btnSelectMusic.Location = new System.Drawing.Point(426, 160);
            this.btnSelectMusic.Name = "btnSelectMusic";
            this.btnSelectMusic.Size = new System.Drawing.Size(31, 23);
            this.btnSelectMusic.TabIndex = 11;
            this.btnSelectMusic.Text = "...";
            this.btnSelectMusic.UseVisualStyleBackColor = true;
            this.btnSelectMusic.Click += new System.EventHandler(this.btnSelectMusic_Click);
            // 
            // edtSCHE012
            // 
            this.edtSCHE012.Location = new System.Drawing.Point(113, 161);
            this.edtSCHE012.MaxLength = 64;
            this.edtSCHE012.Name = "edtSCHE012";
            this.edtSCHE012.Size = new System.Drawing.Size(311, 21);
            this.edtSCHE012.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(64, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 21);
            this.label6.TabIndex = 9;
            this.label6.Text = "提示音";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(13, 216);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(444, 2);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // edtSCHE019
            // 
            this.edtSCHE019.AllowDrop = true;
            this.edtSCHE019.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edtSCHE019.FormattingEnabled = true;
            this.edtSCHE019.Items.AddRange(new object[] {
            "空闲",
            "忙碌",
            "暂定",
            "不在办公室"});
            this.edtSCHE019.Location = new System.Drawing.Point(287, 192);
            this.edtSCHE019.Name = "edtSCHE019";
            this.edtSCHE019.Size = new System.Drawing.Size(170, 20);
            this.edtSCHE019.TabIndex = 13;
            // 
            // edtSCHE010
            // 
            this.edtSCHE010.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edtSCHE010.FormattingEnabled = true;
            this.edtSCHE010.Items.AddRange(new object[] {
            "",
            "重要而且紧急",
            "重要但不紧急",
            "紧急但不重要",
            "不紧急不重要"});
            this.edtSCHE010.Location = new System.Drawing.Point(59, 192);
            this.edtSCHE010.Name = "edtSCHE010";
            this.edtSCHE010.Size = new System.Drawing.Size(141, 20);
            this.edtSCHE010.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(13, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(444, 2);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // edtSCHE008
            // 
            this.edtSCHE008.AutoSize = true;
            this.edtSCHE008.Location = new System.Drawing.Point(284, 83);
            this.edtSCHE008.Name = "edtSCHE008";
            this.edtSCHE008.Size = new System.Drawing.Size(72, 16);
            this.edtSCHE008.TabIndex = 4;
            this.edtSCHE008.Text = "全天事件";
            this.edtSCHE008.UseVisualStyleBackColor = true;
            this.edtSCHE008.CheckedChanged += new System.EventHandler(this.edtSCHE008_CheckedChanged);
            // 
            // edtSCHE004
            // 
            this.edtSCHE004.CustomFormat = "dddd yyyy-MM-dd ";
            this.edtSCHE004.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtSCHE004.Location = new System.Drawing.Point(71, 108);
            this.edtSCHE004.Name = "edtSCHE004";
            this.edtSCHE004.Size = new System.Drawing.Size(129, 21);
            this.edtSCHE004.TabIndex = 5;
            // 
            // edtSCHE002
            // 
            this.edtSCHE002.CustomFormat = "dddd yyyy-MM-dd";
            this.edtSCHE002.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtSCHE002.Location = new System.Drawing.Point(71, 80);
            this.edtSCHE002.Name = "edtSCHE002";
            this.edtSCHE002.Size = new System.Drawing.Size(129, 21);
            this.edtSCHE002.TabIndex = 2;
            this.edtSCHE002.ValueChanged += new System.EventHandler(this.edtSCHE002_ValueChanged);
            // 
            // edtSCHE001
            // 
            this.edtSCHE001.Location = new System.Drawing.Point(59, 12);
            this.edtSCHE001.MaxLength = 64;
            this.edtSCHE001.Name = "edtSCHE001";
            this.edtSCHE001.Size = new System.Drawing.Size(398, 21);
            this.edtSCHE001.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 134);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 21);
            this.label27.TabIndex = 0;
            this.label27.Text = "提前";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(206, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 21);
            this.label5.TabIndex = 0;
            this.label5.Text = "天提醒";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 21);
            this.label4.TabIndex = 0;
            this.label4.Text = "截止时间";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "开始时间";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "重要性";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "主  题";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.edtSCHE017);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(757, 510);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "重复周期";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.edtPERI016);
            this.groupBox5.Controls.Add(this.edtPERI017);
            this.groupBox5.Controls.Add(this.rdRepeatDate);
            this.groupBox5.Controls.Add(this.rdRepeatNum);
            this.groupBox5.Controls.Add(this.edtPERI014);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new System.Drawing.Point(43, 204);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(615, 92);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "重复范围";
            this.groupBox5.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(335, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 21);
            this.label12.TabIndex = 8;
            this.label12.Text = "次 (范围:1至100)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtPERI016
            // 
            this.edtPERI016.Location = new System.Drawing.Point(281, 20);
            this.edtPERI016.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtPERI016.Name = "edtPERI016";
            this.edtPERI016.Size = new System.Drawing.Size(48, 21);
            this.edtPERI016.TabIndex = 2;
            this.edtPERI016.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // edtPERI017
            // 
            this.edtPERI017.CustomFormat = "yyyy-MM-dd";
            this.edtPERI017.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtPERI017.Location = new System.Drawing.Point(281, 49);
            this.edtPERI017.Name = "edtPERI017";
            this.edtPERI017.Size = new System.Drawing.Size(87, 21);
            this.edtPERI017.TabIndex = 4;
            // 
            // rdRepeatDate
            // 
            this.rdRepeatDate.AutoSize = true;
            this.rdRepeatDate.Location = new System.Drawing.Point(186, 51);
            this.rdRepeatDate.Name = "rdRepeatDate";
            this.rdRepeatDate.Size = new System.Drawing.Size(83, 16);
            this.rdRepeatDate.TabIndex = 3;
            this.rdRepeatDate.Text = "重复截止日";
            this.rdRepeatDate.UseVisualStyleBackColor = true;
            this.rdRepeatDate.CheckedChanged += new System.EventHandler(this.rdRepeatDate_CheckedChanged);
            // 
            // rdRepeatNum
            // 
            this.rdRepeatNum.AutoSize = true;
            this.rdRepeatNum.Checked = true;
            this.rdRepeatNum.Location = new System.Drawing.Point(186, 22);
            this.rdRepeatNum.Name = "rdRepeatNum";
            this.rdRepeatNum.Size = new System.Drawing.Size(47, 16);
            this.rdRepeatNum.TabIndex = 1;
            this.rdRepeatNum.TabStop = true;
            this.rdRepeatNum.Text = "重复";
            this.rdRepeatNum.UseVisualStyleBackColor = true;
            this.rdRepeatNum.CheckedChanged += new System.EventHandler(this.rdRepeatNum_CheckedChanged);
            // 
            // edtPERI014
            // 
            this.edtPERI014.CustomFormat = "yyyy-MM-dd";
            this.edtPERI014.Enabled = false;
            this.edtPERI014.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtPERI014.Location = new System.Drawing.Point(89, 20);
            this.edtPERI014.Name = "edtPERI014";
            this.edtPERI014.Size = new System.Drawing.Size(87, 21);
            this.edtPERI014.TabIndex = 0;
            this.edtPERI014.ValueChanged += new System.EventHandler(this.edtPERI014_ValueChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 21);
            this.label11.TabIndex = 1;
            this.label11.Text = "重复开始日期";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.plDay);
            this.groupBox4.Controls.Add(this.plYear);
            this.groupBox4.Controls.Add(this.plMonth);
            this.groupBox4.Controls.Add(this.plWeek);
            this.groupBox4.Controls.Add(this.rdYear);
            this.groupBox4.Controls.Add(this.rdMonth);
            this.groupBox4.Controls.Add(this.rdWeek);
            this.groupBox4.Controls.Add(this.rdDay);
            this.groupBox4.Location = new System.Drawing.Point(43, 45);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(615, 144);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "重复方式";
            this.groupBox4.Visible = false;
            // 
            // plDay
            // 
            this.plDay.Controls.Add(this.edtPERI003);
            this.plDay.Controls.Add(this.label15);
            this.plDay.Controls.Add(this.label13);
            this.plDay.Location = new System.Drawing.Point(89, 20);
            this.plDay.Name = "plDay";
            this.plDay.Size = new System.Drawing.Size(403, 118);
            this.plDay.TabIndex = 1;
            this.plDay.Visible = false;
            // 
            // edtPERI003
            // 
            this.edtPERI003.Location = new System.Drawing.Point(21, 6);
            this.edtPERI003.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.edtPERI003.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtPERI003.Name = "edtPERI003";
            this.edtPERI003.Size = new System.Drawing.Size(48, 21);
            this.edtPERI003.TabIndex = 2;
            this.edtPERI003.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(71, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(142, 21);
            this.label15.TabIndex = 11;
            this.label15.Text = "天 （范围：1至30）";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 21);
            this.label13.TabIndex = 9;
            this.label13.Text = "每";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plYear
            // 
            this.plYear.Controls.Add(this.comboBox6);
            this.plYear.Controls.Add(this.comboBox5);
            this.plYear.Controls.Add(this.label24);
            this.plYear.Controls.Add(this.comboBox3);
            this.plYear.Controls.Add(this.comboBox4);
            this.plYear.Controls.Add(this.numericUpDown7);
            this.plYear.Controls.Add(this.rdYearLastDay);
            this.plYear.Controls.Add(this.rdYearWeek);
            this.plYear.Controls.Add(this.rdYearDay);
            this.plYear.Location = new System.Drawing.Point(89, 18);
            this.plYear.Name = "plYear";
            this.plYear.Size = new System.Drawing.Size(419, 115);
            this.plYear.TabIndex = 4;
            this.plYear.Visible = false;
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
            this.comboBox5.TabIndex = 22;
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
            this.comboBox3.TabIndex = 26;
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
            this.comboBox4.TabIndex = 25;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(154, 8);
            this.numericUpDown7.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown7.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown7.TabIndex = 23;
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
            this.rdYearLastDay.Visible = false;
            // 
            // rdYearWeek
            // 
            this.rdYearWeek.AutoSize = true;
            this.rdYearWeek.Location = new System.Drawing.Point(10, 39);
            this.rdYearWeek.Name = "rdYearWeek";
            this.rdYearWeek.Size = new System.Drawing.Size(35, 16);
            this.rdYearWeek.TabIndex = 24;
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
            this.rdYearDay.TabIndex = 21;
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
            this.plMonth.Location = new System.Drawing.Point(89, 18);
            this.plMonth.Name = "plMonth";
            this.plMonth.Size = new System.Drawing.Size(419, 118);
            this.plMonth.TabIndex = 3;
            this.plMonth.Visible = false;
            // 
            // edtPERI006
            // 
            this.edtPERI006.Location = new System.Drawing.Point(105, 8);
            this.edtPERI006.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.edtPERI006.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtPERI006.Name = "edtPERI006";
            this.edtPERI006.Size = new System.Drawing.Size(39, 21);
            this.edtPERI006.TabIndex = 14;
            this.edtPERI006.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(310, 34);
            this.numericUpDown5.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDown5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown5.TabIndex = 19;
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
            this.comboBox2.TabIndex = 18;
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
            this.comboBox1.TabIndex = 17;
            // 
            // edtMonthNum
            // 
            this.edtMonthNum.Location = new System.Drawing.Point(183, 7);
            this.edtMonthNum.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.edtMonthNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtMonthNum.Name = "edtMonthNum";
            this.edtMonthNum.Size = new System.Drawing.Size(48, 21);
            this.edtMonthNum.TabIndex = 15;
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
            this.rdMLastDay.UseVisualStyleBackColor = false;
            this.rdMLastDay.Visible = false;
            // 
            // rdMWeek
            // 
            this.rdMWeek.AutoSize = true;
            this.rdMWeek.Location = new System.Drawing.Point(10, 39);
            this.rdMWeek.Name = "rdMWeek";
            this.rdMWeek.Size = new System.Drawing.Size(35, 16);
            this.rdMWeek.TabIndex = 16;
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
            this.plWeek.Location = new System.Drawing.Point(89, 20);
            this.plWeek.Name = "plWeek";
            this.plWeek.Size = new System.Drawing.Size(406, 118);
            this.plWeek.TabIndex = 2;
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
            this.edtThursday.TabIndex = 8;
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
            this.edtSunday.TabIndex = 11;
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
            this.edtSaturday.TabIndex = 10;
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
            this.edtWednesday.TabIndex = 7;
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
            this.edtFriday.TabIndex = 9;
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
            this.edtTuesday.TabIndex = 6;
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
            this.edtMonday.TabIndex = 5;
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
            this.edtWeekNum.TabIndex = 4;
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
            // rdYear
            // 
            this.rdYear.AutoSize = true;
            this.rdYear.Location = new System.Drawing.Point(10, 107);
            this.rdYear.Name = "rdYear";
            this.rdYear.Size = new System.Drawing.Size(47, 16);
            this.rdYear.TabIndex = 20;
            this.rdYear.Text = "每年";
            this.rdYear.UseVisualStyleBackColor = true;
            this.rdYear.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // rdMonth
            // 
            this.rdMonth.AutoSize = true;
            this.rdMonth.Location = new System.Drawing.Point(10, 78);
            this.rdMonth.Name = "rdMonth";
            this.rdMonth.Size = new System.Drawing.Size(47, 16);
            this.rdMonth.TabIndex = 12;
            this.rdMonth.Text = "每月";
            this.rdMonth.UseVisualStyleBackColor = true;
            this.rdMonth.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // rdWeek
            // 
            this.rdWeek.AutoSize = true;
            this.rdWeek.Location = new System.Drawing.Point(10, 49);
            this.rdWeek.Name = "rdWeek";
            this.rdWeek.Size = new System.Drawing.Size(47, 16);
            this.rdWeek.TabIndex = 3;
            this.rdWeek.Text = "每周";
            this.rdWeek.UseVisualStyleBackColor = true;
            this.rdWeek.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // rdDay
            // 
            this.rdDay.AutoSize = true;
            this.rdDay.Checked = true;
            this.rdDay.Location = new System.Drawing.Point(10, 20);
            this.rdDay.Name = "rdDay";
            this.rdDay.Size = new System.Drawing.Size(47, 16);
            this.rdDay.TabIndex = 1;
            this.rdDay.TabStop = true;
            this.rdDay.Text = "每天";
            this.rdDay.UseVisualStyleBackColor = true;
            this.rdDay.CheckedChanged += new System.EventHandler(this.rdDay_CheckedChanged);
            // 
            // edtSCHE017
            // 
            this.edtSCHE017.AutoSize = true;
            this.edtSCHE017.Location = new System.Drawing.Point(43, 19);
            this.edtSCHE017.Name = "edtSCHE017";
            this.edtSCHE017.Size = new System.Drawing.Size(48, 16);
            this.edtSCHE017.TabIndex = 0;
            this.edtSCHE017.Text = "重复";
            this.edtSCHE017.UseVisualStyleBackColor = true;
            this.edtSCHE017.CheckedChanged += new System.EventHandler(this.edtSCHE017_CheckedChanged);
            // 
            // ofDialogFile
            // 
            this.ofDialogFile.FileName = "openFileDialog1";
            // 
            // frmSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(765, 589);
            this.MaximizeBox = false;
            this.Name = "frmSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日程";
            this.Load += new System.EventHandler(this.frmSchedule_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSchedule_FormClosing);
            this.OnMasterBeforeSave += new WelreLix.BaseForm.frmBaseB0.MasterBeforeSave(this.frmSchedule_OnMasterBeforeSave);
            this.pnlMainBtns.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI016)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.plDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtPERI003)).EndInit();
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
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True while SuspendUpdate calls outnumber ResumeUpdate calls.
        /// </summary>
        protected bool IsUpdateSuspended
        {
            get
            {
                return suspendUpdateCount > 0;
            }
        }

        /// <summary>
        /// Only creates the controls. control, apt and controller stay unset, and bdsFiles,
        /// bdsHUMAS and bdsC_AWOKE keep their empty defaults.
        /// </summary>
        public frmSchedule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 日程建構子
        /// </summary>
        /// <param name="control">日历控件</param>
        /// <param name="apt">appointment对象</param>
        /// <param name="openRecurrenceForm">是否为重复周期的窗体</param>
        /// <param name="_iAppointmentTypeEvent">窗体类型</param>
        /// <param name="_bdsMaster">schedule绑定源</param>
        /// <param name="_bdsHUMAS">human人与日程的绑定源</param>
        /// <param name="_bdsFiles">附件绑定源</param>
        /// <param name="_bdsC_AWOKE">c_awoke的绑定源</param>
        public frmSchedule(SchedulerControl control, Appointment apt, bool openRecurrenceForm,int _iAppointmentTypeEvent,BindingSource _bdsMaster,BindingSource _bdsHUMAS,BindingSource _bdsFiles,BindingSource _bdsC_AWOKE)
        {

            // Names the master XML file: SysApplyUpdates saves it as S_SCHER followed by .XML.
            this._ServiceType = Interface.DataServiceType.S_SCHER;

            this.openRecurrenceForm = openRecurrenceForm;
            this.controller = new MyAppointmentFormController(control, apt);
            this.apt = apt;
            this.control = control;

            // Read from the appointment's SCHE017 custom field before any control exists.
            OrigRepeat = DataLib.ObjectToBoolean(apt.CustomFields["SCHE017"]);

            InitializeComponent();
            this.iAppointmentTypeEvent = _iAppointmentTypeEvent;  //传入值
            // The occurrence branch of save writes no RecurrenceInfo pattern, so the repeat tab is
            // removed in that mode.
            if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence)           //判断是否是简单window，预定义事件
            {
                this.tabControl1.TabPages.Remove(tabPage2);       //移除“重复周期”一个tabPage
            }
            // Set after InitializeComponent, replacing the defaults. From here on every read and
            // write goes to the caller's sources and their DataSets, which is how the caller sees
            // the edited rows.
            bdsMaster = _bdsMaster;                        //将传入的参数进行再传递
            bdsHUMAS = _bdsHUMAS;
            bdsFiles = _bdsFiles;
            bdsC_AWOKE = _bdsC_AWOKE;
        }

        #region 重写事件
        /// <summary>
        /// 从数据库获取所有数据 不执行
        /// </summary>
        protected override void GetAllRecord()
        {
        }
        /// <summary>
        /// Master数据取消
        /// </summary>
        protected override void DoMasterCancel()
        {
            // After the base cancel, the filter is set back to this entry's key so the form stays
            // on its row.
            base.DoMasterCancel();
            bdsMaster.Filter = "SCHE800 = '" + sGuid + "'";
        }
        #endregion


        /// <summary>
        /// Pairs with ResumeUpdate; UpdateForm and UpdateIntervalControls wrap their control writes
        /// in the pair.
        /// </summary>
        protected void SuspendUpdate()
        {
            suspendUpdateCount++;
        }
        protected void ResumeUpdate()
        {
            // A ResumeUpdate without a matching SuspendUpdate is ignored, so the count never goes
            // below zero.
            if (suspendUpdateCount > 0)
                suspendUpdateCount--;
        }
        /// <summary>
        /// Shows the subject and the all-day flag first, then the date, time and reminder controls.
        /// </summary>
        private void UpdateForm()
        {
            SuspendUpdate();
            try
            {
                this.edtSCHE001.Text = controller.Subject;
                edtSCHE008.Checked = controller.AllDay;
            }
            finally
            {
                ResumeUpdate();
            }
            // Called after ResumeUpdate, because UpdateIntervalControls returns at once while
            // updates are suspended.
            this.UpdateIntervalControls();
        }

        /// <summary>
        /// Fills the date, time, label, status and reminder controls from controller or apt. It
        /// suspends updates itself so a nested call returns at once. Because of the empty catch,
        /// any exception leaves the remaining controls as they were, with no message.
        /// </summary>
        protected virtual void UpdateIntervalControls()
        {
            if (IsUpdateSuspended)
                return;
            SuspendUpdate();
            try
            {
                try
                {
                    // When the controller has no stored start and end, or holds the series' own
                    // for a single occurrence (type 2), the times come from the appointment
                    // itself, formatted as "HH:mm" for the combos.
                    if ((controller.SCHE002 == null && controller.SCHE004 == null) || iAppointmentTypeEvent == (int)AppointmentType.Occurrence)
                    {
                        edtSCHE002.Value = apt.Start;
                        edtSCHE004.Value = apt.End;
                        edtSCHE003.Text = apt.Start.ToString("HH:mm"); //取得开始时间
                        edtSCHE005.Text = apt.End.ToString("HH:mm");   //取得结束时间
                    }
                    else
                    {
                        edtSCHE002.Value = DataLib.ObjectToDateTime(controller.SCHE002);
                        edtSCHE004.Value = DataLib.ObjectToDateTime(controller.SCHE004);
                        edtSCHE003.Text = controller.SCHE003.ToString();
                        edtSCHE005.Text = controller.SCHE005.ToString();
                    }
                    // Label and status are item indexes. Save writes SelectedIndex back to SCHE010
                    // and SCHE019, so the stored value is the index, and index 0 of edtSCHE010 is
                    // the empty item.
                    edtSCHE008.Checked = controller.AllDay;
                    edtSCHE010.SelectedIndex = controller.LabelId;
                    edtSCHE019.SelectedIndex = controller.StatusId;

                    // Edit mode shows the stored lead days and the reminder time in short time
                    // format.
                    if (MyMasterState == Lib.SystemLib.SysLib.MasterState.Edit)
                    {
                        edtSCHE006.Text = DataLib.ObjectToString(controller.SCHE006);  //取得提前
                        edtSCHE007.Text = DataLib.ObjectToDateTime(controller.SCHE007).ToShortTimeString();  //取得提醒时间
                    }
                    // A new entry starts with zero lead days and the reminder at the start time.
                    if (MyMasterState == Lib.SystemLib.SysLib.MasterState.Append)
                    {
                        edtSCHE006.Text = "0";
                        edtSCHE007.Text = edtSCHE003.Text;
                        if (edtSCHE008.Checked)           //如果是全天，获取这个时间不是整点就变成半点，是半点也不改变
                        {
                            string[] sTime = System.DateTime.Now.ToShortTimeString().Split(new char[] { ':' });
                            // Example: at 14:45 the reminder becomes 14:30; at 14:20, and also at
                            // exactly 14:30, it becomes 14:00.
                            if (DataLib.ObjectToInt(sTime[1]) > 30)
                                edtSCHE007.Text = sTime[0] + ":30";
                            else
                                edtSCHE007.Text = sTime[0] + ":00";
                        }
                    }
                }
                catch (Exception) { }
            }
            finally
            {
                ResumeUpdate();
            }
        }

        /// <summary>
        /// Appointment storage of the scheduler passed to the constructor.
        /// </summary>
        protected AppointmentStorage Appointments
        {
            get
            {
                return control.Storage.Appointments;
            }
        }

        #region 事件

        /// <summary>
        /// Runs before the base saves the master row. The checks come first; each failure shows a
        /// message, focuses the control and calls UtilLib.Abort. Then the repeat end, the all-day
        /// times and the date order are settled. Then the control values are written into the
        /// current row by mode, and last the base reminder row is rebuilt.
        /// </summary>
        private void frmSchedule_OnMasterBeforeSave(DataRowView ADataRowView)
        {
            //需要验证的条件
            if (this.edtSCHE001.Text.Trim() == "")
            {
                base.ShowMsg("主题不能为空，请输入！");
                UtilLib.Abort();
            }

            // A time counts as well formed when it contains a colon: 9:00 passes and 900 fails. An
            // empty reminder time is allowed.
            if (edtSCHE007.Text != "" && edtSCHE007.Text.Replace(":", "").Length == edtSCHE007.Text.Length)
            {
                base.ShowMsg("时间格式不对，请重新输入");
                edtSCHE007.Focus();
                UtilLib.Abort();
            }
            // Start and end times may be empty or have no colon only for an all-day entry; the
            // defaults below then fill them.
            if (edtSCHE003.Text == "" || edtSCHE003.Text.Replace(":", "").Length == edtSCHE003.Text.Length)
            {
                if (!edtSCHE008.Checked)
                {
                    base.ShowMsg("时间格式不对，请重新输入");
                    edtSCHE003.Focus();
                    UtilLib.Abort();
                }
            }
            if (edtSCHE005.Text == "" || edtSCHE005.Text.Replace(":", "").Length == edtSCHE005.Text.Length)
            {
                if (!edtSCHE008.Checked)
                {
                    base.ShowMsg("时间格式不对，请重新输入");
                    edtSCHE005.Focus();
                    UtilLib.Abort();
                }
            }

            // The yearly weekday rule needs a week choice. With DropDownList the text is empty
            // only when no item is selected.
            if (rdYearWeek.Checked && comboBox4.Text == "")
            {
                base.ShowMsg("请选择第几个星期，请重新输入");
                comboBox4.Focus();
                UtilLib.Abort();
            }

            #region 控件改变
            // In end-date mode an end before the start refuses the save.
            if (rdRepeatDate.Checked)               //判断是否截止日期
            {
                if (edtPERI017.Value < edtPERI014.Value)
                { //截至时间不能小于开始时间
                    base.ShowMsg("截止日不能小于开始日！");
                    edtPERI017.Focus();
                    UtilLib.Abort();
                }
            }
            else
            { //重复次数时截止日不小于开始日
                // In count mode the end is moved to the day after the start instead, so the End
                // written into the XML still follows the Start.
                if (edtPERI017.Value < edtPERI014.Value)
                    edtPERI017.Value = edtPERI014.Value.AddDays(1);
            }
            // These defaults run after the format checks, which let empty times pass for all-day
            // entries.
            if (edtSCHE008.Checked)              //判断是否为全天，时间由默认值
            {
                if (edtSCHE003.Text.Trim() == "")
                {
                    edtSCHE003.Text = "00:00";
                }
                if (edtSCHE005.Text.Trim() == "")
                {
                    edtSCHE005.Text = "00:00";
                }
            }
            // Dates are compared without the time of day; a same-day entry is then checked by its
            // time strings.
            if (edtSCHE004.Value.Date < edtSCHE002.Value.Date)   //截止日小于开始日提示
            {
                base.ShowMsg("截止日不能小于开始日！");
                edtSCHE004.Focus();
                UtilLib.Abort();
            }
            // Example: on a single day, a start of 14:00 and an end of 13:30 parse so the start is
            // later, and the save is refused.
            if (edtSCHE004.Value.Date == edtSCHE002.Value.Date && 
                DataLib.ObjectToDateTime(edtSCHE003.Text)>DataLib.ObjectToDateTime(edtSCHE005.Text))
            {
                base.ShowMsg("截止日不能小于开始日！");
                edtSCHE004.Focus();
                UtilLib.Abort();
            }
            #endregion
            // A changed occurrence keeps the SCHE011, SCHE021, SCHE022 and SCHE023 values Load
            // gave it, so only times, reminder, label, status and the repeat flag are written.
            if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence)           //简单window的数据
            {
                ((DataRowView)bdsMaster.Current).Row["SCHE002"] = edtSCHE002.Value.ToShortDateString() + " " + edtSCHE003.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE004"] = edtSCHE004.Value.ToShortDateString() + " " + edtSCHE005.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE003"] = edtSCHE003.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE005"] = edtSCHE005.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE006"] = DataLib.ObjectToInt(edtSCHE006.Text);
                ((DataRowView)bdsMaster.Current).Row["SCHE007"] = edtSCHE007.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE008"] = edtSCHE008.Checked;
                ((DataRowView)bdsMaster.Current).Row["SCHE010"] = edtSCHE010.SelectedIndex;
                ((DataRowView)bdsMaster.Current).Row["SCHE019"] = edtSCHE019.SelectedIndex;
                ((DataRowView)bdsMaster.Current).Row["SCHE017"] = edtSCHE017.Checked;
            }
            else if (iAppointmentTypeEvent == (int)AppointmentType.Pattern)        //重复周期的数据
            {
                //删除原有的c_awoke数据
                DataRow[] d = ((DataSet)bdsMaster.DataSource).Tables["s_scher"].Select(string.Format("SCHE022 = '{0}' and SCHE023 >= 0", recurrenceId)); // delete the related elements
                // The selected rows are changed occurrences of this series. Load's occurrence path
                // writes the series id as SCHE022 and the occurrence index as SCHE023, while
                // normal save writes -1 there and the select takes only 0 or more, so the series
                // row itself is left alone. Each occurrence loses its first reminder row, every
                // attachment and person row, and then itself, so saving the series drops every
                // separately edited occurrence.
                foreach (DataRow row in d)
                {
                    DataRow[] CawokeData = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Select(string.Format("AWOE700='{0}'", row["SCHE800"]));   //删掉重复表中对应的c_AWOE数据
                    // Only the first matching reminder row is deleted for each occurrence.
                    if (CawokeData.Length > 0)
                        CawokeData[0].Delete();
                    DataRow[] DataFiles = ((DataSet)bdsFiles.DataSource).Tables["c_files"].Select(string.Format("FILE700='{0}'", row["SCHE800"]));   //删掉附件
                    foreach (DataRow dr in DataFiles)
                    {
                        dr.Delete();
                    }
                    DataRow[] DataHumas = ((DataSet)bdsHUMAS.DataSource).Tables["h_humas"].Select(string.Format("HUMS700='{0}'", row["SCHE800"]));  //删掉链接人员的表
                    foreach (DataRow dr in DataHumas)
                    {
                        dr.Delete();
                    }
                    row.Delete();         //删掉重复表对应的数据
                }
                //主表数据保存
                // The times, reminder, label and status are written with repeat on or off.
                ((DataRowView)bdsMaster.Current).Row["SCHE002"] = edtSCHE002.Value.ToShortDateString() + " " + edtSCHE003.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE004"] = edtSCHE004.Value.ToShortDateString() + " " + edtSCHE005.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE003"] = edtSCHE003.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE005"] = edtSCHE005.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE006"] = DataLib.ObjectToInt(edtSCHE006.Text);
                ((DataRowView)bdsMaster.Current).Row["SCHE007"] = edtSCHE007.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE008"] = edtSCHE008.Checked;
                ((DataRowView)bdsMaster.Current).Row["SCHE010"] = edtSCHE010.SelectedIndex;
                ((DataRowView)bdsMaster.Current).Row["SCHE019"] = edtSCHE019.SelectedIndex;
                // With repeat off, the entry goes back to a normal one with no XML; SCHE022 keeps
                // whatever value it had.
                if (!edtSCHE017.Checked)            //没有选择重复 
                {
                    ((DataRowView)bdsMaster.Current).Row["SCHE017"] = 0;
                    ((DataRowView)bdsMaster.Current).Row["SCHE011"] = (int)AppointmentType.Normal;
                    ((DataRowView)bdsMaster.Current).Row["SCHE021"] = "";
                }
                else     //选择重复
                {
                    ((DataRowView)bdsMaster.Current).Row["SCHE017"] = 1;
                    ((DataRowView)bdsMaster.Current).Row["SCHE011"] = (int)AppointmentType.Pattern;
                    ((DataRowView)bdsMaster.Current).Row["SCHE022"] = recurrenceId;
                    // Type is 0, 1, 2 or 3 for day, week, month or year. Range is 1 when a count
                    // is chosen and 2 for an end date. Start and End join the repeat start or end
                    // date with the start or end time and ":00", so a start time of 9:30 gives a
                    // Start ending in 9:30:00. This branch keeps the series id set in Load.
                    string s = "<RecurrenceInfo ";          //创建一个Recurrence的XML格式
                    s += string.Format("AllDay = \"{0}\" ", "False");
                    if (rdDay.Checked)
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString()+" "+edtSCHE003.Text+":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("Periodicity = \"{0}\" ", edtPERI003.Value);
                        s += string.Format("Type = \"{0}\" ", 0);
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                    }
                    else if (rdWeek.Checked)
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("Periodicity = \"{0}\" ", edtWeekNum.Value);
                        s += string.Format("Type = \"{0}\" ", 1);
                        // WeekDays is the sum of day flags from GetWeekDayStr, for example 10 for
                        // Monday and Wednesday.
                        s += string.Format("WeekDays = \"{0}\" ", GetWeekDayStr());
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                    }
                    else if (rdMonth.Checked)
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("Type = \"{0}\" ", 2);
                        // DayNumber is written in both monthly modes. ShowRecurrenceInfo tells the
                        // modes apart by WeekOfMonth, which is 0 for the day rule.
                        s += string.Format("DayNumber = \"{0}\" ", edtPERI006.Value);
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                        if (rdMDay.Checked)
                        {
                            s += string.Format("Periodicity = \"{0}\" ", edtMonthNum.Value);
                            s += string.Format("WeekOfMonth = \"{0}\" ", 0);
                        }
                        else if (rdMWeek.Checked)
                        {
                            s += string.Format("Periodicity = \"{0}\" ", numericUpDown5.Value);
                            // One weekday flag from comboBox2, and the week of month as index + 1,
                            // so the fifth item gives 5.
                            s += string.Format("WeekDays = \"{0}\" ", GetWeekDayInt(comboBox2.SelectedIndex));
                            s += string.Format("WeekOfMonth = \"{0}\" ", comboBox1.SelectedIndex + 1);
                        }
                    }
                    else
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("DayNumber = \"{0}\" ", numericUpDown7.Value);
                        s += string.Format("Type = \"{0}\" ", 3);
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                        // The day rule takes its month from comboBox5 and the weekday rule from
                        // comboBox6; both add 1 to the index, so the first item is month 1.
                        if (rdYearDay.Checked)
                        {
                            s += string.Format("WeekOfMonth = \"{0}\" ", 0);
                            s += string.Format("Month = \"{0}\" ", comboBox5.SelectedIndex + 1);
                        }
                        else if (rdYearWeek.Checked)
                        {
                            s += string.Format("WeekDays = \"{0}\" ", GetWeekDayInt(comboBox3.SelectedIndex));
                            s += string.Format("WeekOfMonth = \"{0}\" ", comboBox4.SelectedIndex + 1);
                            s += string.Format("Month = \"{0}\" ", comboBox6.SelectedIndex + 1);
                        }
                    }
                    // Closes the single RecurrenceInfo element stored in SCHE021.
                    s += "/>";
                    ((DataRowView)bdsMaster.Current).Row["SCHE021"] = s;        //存储的值
                }
            }
            else     //完全window的数据
            {
                ((DataRowView)bdsMaster.Current).Row["SCHE002"] = edtSCHE002.Value.ToShortDateString() + " " + edtSCHE003.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE004"] = edtSCHE004.Value.ToShortDateString() + " " + edtSCHE005.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE003"] = edtSCHE003.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE005"] = edtSCHE005.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE006"] = DataLib.ObjectToInt(edtSCHE006.Text);
                ((DataRowView)bdsMaster.Current).Row["SCHE007"] = edtSCHE007.Text;
                ((DataRowView)bdsMaster.Current).Row["SCHE008"] = edtSCHE008.Checked;
                ((DataRowView)bdsMaster.Current).Row["SCHE010"] = edtSCHE010.SelectedIndex;
                ((DataRowView)bdsMaster.Current).Row["SCHE019"] = edtSCHE019.SelectedIndex;
                ((DataRowView)bdsMaster.Current).Row["SCHE017"] = edtSCHE017.Checked;
                ((DataRowView)bdsMaster.Current).Row["SCHE011"] = (int)AppointmentType.Normal;
                ((DataRowView)bdsMaster.Current).Row["SCHE022"] = "";
                ((DataRowView)bdsMaster.Current).Row["SCHE023"] = -1;
                // With repeat on, the entry becomes a series pattern, and its XML is built the
                // same way as in the pattern branch.
                if (edtSCHE017.Checked)
                {
                    ((DataRowView)bdsMaster.Current).Row["SCHE011"] = (int)AppointmentType.Pattern;
                    // A normal entry gets a new series id at each save with repeat on; pattern
                    // mode keeps the appointment's id.
                    this.recurrenceId = Guid.NewGuid();
                    ((DataRowView)bdsMaster.Current).Row["SCHE022"] = this.recurrenceId;
                    string s = "<RecurrenceInfo ";
                    s += string.Format("AllDay = \"{0}\" ", "False");
                    if (rdDay.Checked)
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("Periodicity = \"{0}\" ", edtPERI003.Value);
                        s += string.Format("Type = \"{0}\" ", 0);
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                    }
                    else if (rdWeek.Checked)
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("Periodicity = \"{0}\" ", edtWeekNum.Value);
                        s += string.Format("Type = \"{0}\" ", 1);
                        s += string.Format("WeekDays = \"{0}\" ", GetWeekDayStr());
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                    }
                    else if (rdMonth.Checked)
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("Type = \"{0}\" ", 2);
                        s += string.Format("DayNumber = \"{0}\" ", edtPERI006.Value);
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                        if (rdMDay.Checked)
                        {
                            s += string.Format("Periodicity = \"{0}\" ", edtMonthNum.Value);
                            s += string.Format("WeekOfMonth = \"{0}\" ", 0);
                        }
                        else if (rdMWeek.Checked)
                        {
                            s += string.Format("Periodicity = \"{0}\" ", numericUpDown5.Value);
                            s += string.Format("WeekDays = \"{0}\" ", GetWeekDayInt(comboBox2.SelectedIndex));
                            s += string.Format("WeekOfMonth = \"{0}\" ", comboBox1.SelectedIndex + 1);
                        }
                    }
                    else
                    {
                        s += string.Format("Start = \"{0}\" ", edtPERI014.Value.ToShortDateString() + " " + edtSCHE003.Text + ":00");
                        s += string.Format("End = \"{0}\" ", edtPERI017.Value.ToShortDateString() + " " + edtSCHE005.Text + ":00");
                        s += string.Format("DayNumber = \"{0}\" ", numericUpDown7.Value);
                        s += string.Format("Type = \"{0}\" ", 3);
                        s += string.Format("Range = \"{0}\" ", rdRepeatNum.Checked ? 1 : 2);
                        s += string.Format("OccurrenceCount = \"{0}\" ", edtPERI016.Value);
                        s += string.Format("Id = \"{0}\" ", this.recurrenceId);
                        if (rdYearDay.Checked)
                        {
                            s += string.Format("WeekOfMonth = \"{0}\" ", 0);
                            s += string.Format("Month = \"{0}\" ", comboBox5.SelectedIndex + 1);
                        }
                        else if (rdYearWeek.Checked)
                        {
                            s += string.Format("WeekDays = \"{0}\" ", GetWeekDayInt(comboBox3.SelectedIndex));
                            s += string.Format("WeekOfMonth = \"{0}\" ", comboBox4.SelectedIndex + 1);
                            s += string.Format("Month = \"{0}\" ", comboBox6.SelectedIndex + 1);
                        }
                    }
                    s += "/>";
                    ((DataRowView)bdsMaster.Current).Row["SCHE021"] = s;
                }
            }

            ((DataRowView)bdsMaster.Current).Row["SCHE024"] = edtSCHE024.Text;

            // Runs after the row values are written and before SysApplyUpdates; Recurrence later
            // copies the reminder row made here once for each repeat date.
            UpdateC_AWOKE();    //保存次表的数据
        }

        /// <summary>
        /// Turns a weekday item index into its single flag, 2 to the power of the index: index 0,
        /// the Sunday item, gives 1, and index 3 gives 8.
        /// </summary>
        private int GetWeekDayInt(int i)
        {
            return DataLib.ObjectToInt(Math.Pow(2, i));
        }

        /// <summary>
        /// Sums one flag per checked day, from Sunday 1 up to Saturday 64, as text. Monday,
        /// Wednesday and Friday give 2 + 8 + 32 = 42, and no checked day gives 0.
        /// </summary>
        private string GetWeekDayStr()
        {
            int intWeek = 0;
            if (edtSunday.Checked) intWeek = 1;
            if (edtMonday.Checked) intWeek += 2;
            if (edtTuesday.Checked) intWeek += 4;
            if (edtWednesday.Checked) intWeek += 8;
            if (edtThursday.Checked) intWeek += 16;
            if (edtFriday.Checked) intWeek += 32;
            if (edtSaturday.Checked) intWeek += 64;

            return intWeek.ToString();
        }

        /// <summary>
        /// Keeps c_awoke in step with the entry. For a single occurrence it updates one existing
        /// reminder row in place. Otherwise it deletes the entry's reminder rows and adds one base
        /// row, which Recurrence copies for each repeat date.
        /// </summary>
        private void UpdateC_AWOKE()
        {
            if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence)           //预定义事件得操作
            {
                // Scans every reminder row and stops at the first match.
                foreach (DataRow row in ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Rows)  //查找对应的主键
                {
                    if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence && MyMasterState == Lib.SystemLib.SysLib.MasterState.Append)    //新增
                    {
                        bool rowCompare;  //编辑比较值
                        // The row belongs to the series when AWOE700 equals the SCHE800 of the
                        // pattern. rowCompare is false only for a row of that series for the same
                        // occurrence date (AWOE008).
                        if (row["AWOE700"].ToString() == apt.RecurrencePattern.CustomFields["SCHE800"].ToString())          
                        {
                            rowCompare = DataLib.ObjectToDateTime(row["AWOE008"]).ToShortDateString() != DataLib.ObjectToDateTime(apt.Start).ToShortDateString();     //不比较
                        }
                        else
                        {
                            rowCompare = true;        //比较
                        }
                        if (rowCompare == false)
                        {
                            // The series' reminder for this date now belongs to the new occurrence
                            // row, so the series no longer owns it.
                            row["AWOE700"] = sGuid;
                            // The reminder is edtSCHE006 days before the occurrence, as in the
                            // branch below.
                            row["AWOE002"] = apt.Start.AddDays(-DataLib.ObjectToInt(edtSCHE006.Text)).ToShortDateString();
                            row["AWOE003"] = edtSCHE007.Text;
                            row["AWOE004"] = edtSCHE001.Text;          //给表格中主键为空的AWOE附上值
                            row["AWOE005"] = edtSCHE010.Text;
                            row["AWOE006"] = edtSCHE013.Text;
                            row["AWOE007"] = edtSCHE012.Text;
                            row["AWOE008"] = apt.Start.ToShortDateString();
                            row["AWOE009"] = 1;
                            break;
                        }
                    }
                    else if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence && MyMasterState == Lib.SystemLib.SysLib.MasterState.Edit)
                    {
                        // Editing a changed occurrence updates the reminder row it already owns,
                        // and AWOE008 follows the edited start date.
                        if (row["AWOE700"].ToString() == sGuid)
                        {
                            row["AWOE002"] = apt.Start.AddDays(-DataLib.ObjectToInt(edtSCHE006.Text)).ToShortDateString();            //更改值
                            row["AWOE003"] = edtSCHE007.Text;
                            row["AWOE004"] = edtSCHE001.Text;
                            row["AWOE005"] = edtSCHE010.Text;
                            row["AWOE006"] = edtSCHE013.Text;
                            row["AWOE007"] = edtSCHE012.Text;
                            row["AWOE008"] = edtSCHE002.Value.ToShortDateString();
                            row["AWOE009"] = 1;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Existing rows for this entry are deleted first, so saving again never leaves two
                // base rows.
                DataRow[] d = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Select(string.Format("AWOE700 = '{0}'", sGuid));
                foreach (DataRow row in d)
                {
                    row.Delete();
                }
                if (iAppointmentTypeEvent != (int)AppointmentType.Occurrence)
                {
                    // In the base row, AWOE002 is the start date less the lead days (a start on
                    // the 15th with 3 days gives the 12th), AWOE008 is the start date, AWOE001 is
                    // 0 and AWOE009 is 1.
                    DataRow newRow = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].NewRow();
                    newRow["AWOE800"] = Guid.NewGuid();
                    newRow["AWOE700"] = sGuid;
                    newRow["AWOE001"] = 0;
                    newRow["AWOE002"] = edtSCHE002.Value.AddDays(-DataLib.ObjectToInt(edtSCHE006.Text)).ToShortDateString();
                    newRow["AWOE003"] = edtSCHE007.Text;
                    newRow["AWOE004"] = edtSCHE001.Text;
                    newRow["AWOE005"] = edtSCHE010.Text;
                    newRow["AWOE006"] = edtSCHE013.Text;
                    newRow["AWOE007"] = edtSCHE012.Text;
                    newRow["AWOE008"] = edtSCHE002.Value.ToShortDateString();
                    newRow["AWOE009"] = 1;
                    ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Rows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Saving goes through SysApplyUpdates; its return value is not used here.
        /// </summary>
        protected override void DoMasterSave()
        {
            SysApplyUpdates();
        }

        /// <summary>
        /// Commits the four sources, adds the repeat reminders, hands each dataset to SaveXmlData
        /// and copies the saved row into controller. Setting the state to Browse at the end lets
        /// FormClosing skip its reject step.
        /// </summary>
        protected override bool SysApplyUpdates()
        {
            // EndEdit comes first, so pending control edits reach the rows before the changes are
            // accepted.
            bdsMaster.EndEdit();
            bdsFiles.EndEdit();
            bdsHUMAS.EndEdit();
            bdsC_AWOKE.EndEdit();

            #region test
            ((DataSet)bdsMaster.DataSource).Tables[bdsMaster.DataMember].AcceptChanges();
            ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].AcceptChanges();
            ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].AcceptChanges();
            ((DataSet)bdsC_AWOKE.DataSource).Tables[bdsC_AWOKE.DataMember].AcceptChanges();
            #endregion

            // Runs after the accepts above, so rows deleted before save are already removed from
            // their tables, and only the new reminder copies are pending.
            Recurrence();

            // The master file is named after _ServiceType, and the other three use fixed names.
            // Each table is accepted again after its save.
            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsMaster.DataSource, Lib.SystemLib.GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", _ServiceType.ToString()));
            ((DataSet)bdsMaster.DataSource).Tables[bdsMaster.DataMember].AcceptChanges();

            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsFiles.DataSource, Lib.SystemLib.GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "C_FILES"));
            ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].AcceptChanges();

            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsHUMAS.DataSource, Lib.SystemLib.GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "H_HUMAS"));
            ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].AcceptChanges();

            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsC_AWOKE.DataSource, Lib.SystemLib.GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "C_AWOKE"));
            ((DataSet)bdsC_AWOKE.DataSource).Tables[bdsC_AWOKE.DataMember].AcceptChanges();

            //保存主表行数据，以供返回父调用
            controller.Subject = ((DataRowView)bdsMaster.Current).Row["SCHE001"].ToString();
            // Everything is read back from the saved row, so controller holds the stored text and
            // values, not the control contents.
            controller.AllDay = DataLib.ObjectToBoolean(((DataRowView)bdsMaster.Current).Row["SCHE008"]);
            controller.Start = DataLib.ObjectToDateTime(((DataRowView)bdsMaster.Current).Row["SCHE002"]);
            // Any exception while setting End is ignored, and End keeps its old value.
            try
            {
                controller.End = DataLib.ObjectToDateTime(((DataRowView)bdsMaster.Current).Row["SCHE004"]);
            }
            catch
            { }
            controller.SCHE006 = DataLib.ObjectToInt(((DataRowView)bdsMaster.Current).Row["SCHE006"]);
            controller.SCHE007 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE007"]);
            controller.SCHE012 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE012"]);
            controller.SCHE014 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE014"]);
            controller.SCHE016 = DataLib.ObjectToBoolean(((DataRowView)bdsMaster.Current).Row["SCHE016"]);
            controller.SCHE017 = DataLib.ObjectToBoolean(((DataRowView)bdsMaster.Current).Row["SCHE017"]);
            controller.SCHE018 = DataLib.ObjectToInt(((DataRowView)bdsMaster.Current).Row["SCHE018"]);
            controller.SCHE700 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE700"]);
            controller.SCHE800 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE800"]);
            controller.SCHE020 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE020"]);
            controller.SCHE002 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE002"]);
            controller.SCHE004 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE004"]);

            controller.SCHE005 = DataLib.ObjectToString(((DataRowView)bdsMaster.Current).Row["SCHE005"]);
            controller.SCHE023 = DataLib.ObjectToInt(((DataRowView)bdsMaster.Current).Row["SCHE023"]);
            controller.SCHE024 = DataLib.ObjectToInt(((DataRowView)bdsMaster.Current).Row["SCHE024"]);

            SetStatus(Lib.SystemLib.SysLib.MasterState.Browse);
            return true;
        }
        /// <summary>
        /// Sets the input language, hooks new s_scher rows, takes the append or edit path, then
        /// fills the form. The order matters: the hook must exist before btnAppend runs, and
        /// GetAllHuman must run before GetManData, which reads dsH_INFOS.
        /// </summary>
        private void frmSchedule_Load(object sender, System.EventArgs e)
        {
            //设置为跟随上一窗体的输入法状态输入
            for (int i = InputLanguage.InstalledInputLanguages.Count - 1; i >= 0; i--)
            {
                // Scans from the last installed input language and switches to the first whose
                // culture name contains the tested text; if none matches, the current language
                // stays.
                if (InputLanguage.InstalledInputLanguages[i].Culture.DisplayName.Contains("中文"))
                {
                    Application.CurrentInputLanguage = InputLanguage.InstalledInputLanguages[i];
                    break;
                }
            }
            ((DataSet)this.bdsMaster.DataSource).Tables["s_scher"].TableNewRow += new DataTableNewRowEventHandler(s_scherTable_New_Row);

            // In pattern mode the form edits the appointment's own series, so its id and rule
            // replace the defaults.
            if (iAppointmentTypeEvent == (int)AppointmentType.Pattern)
            {
                this.recurrenceId = apt.RecurrenceInfo.Id;     //取得当前Guid
                this.rInfo = apt.RecurrenceInfo;
            }

            if (MyMasterState == Lib.SystemLib.SysLib.MasterState.Append)   //进入新增状态
            {
                // btnAppend runs after the hook above, so an s_scher row it creates gets its key
                // from s_scherTable_New_Row; the code below uses sGuid as the new row's key.
                btnAppend.PerformClick();
                SetStatus(this.MyMasterState);
                if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence) //预定义改值
                {
                    // A new changed occurrence starts as a copy of the clicked occurrence's
                    // values.
                    edtSCHE001.Text = apt.Subject;
                    edtSCHE009.Text = apt.Location;  //地点改值
                    edtSCHE002.Value = apt.Start;
                    edtSCHE003.Text = apt.Start.ToString("HH:mm");
                    edtSCHE004.Value = apt.End;
                    edtSCHE005.Text = apt.End.ToString("HH:mm");
                    edtSCHE008.Checked = apt.AllDay;

                    edtSCHE006.Text = DataLib.ObjectToString(apt.CustomFields["SCHE006"]);
                    edtSCHE007.Text = apt.CustomFields["SCHE007"].ToString();
                    edtSCHE010.SelectedIndex = apt.LabelId;
                    edtSCHE019.SelectedIndex = apt.StatusId;
                    edtSCHE012.Text = apt.CustomFields["SCHE012"].ToString();
                    edtSCHE013.Text = apt.Description;
                    edtSCHE014.Text = apt.CustomFields["SCHE014"].ToString();
                    edtSCHE024.Text = DataLib.ObjectToString(apt.CustomFields["SCHE024"]);

                    ((DataRowView)bdsMaster.Current).Row["SCHE011"] = (int)AppointmentType.ChangedOccurrence;
                    // Marks the row as a changed occurrence. The XML, SCHE022 and SCHE023 carry
                    // the series id and the occurrence index, which are the values the pattern
                    // save later searches for when it clears changed occurrences.
                    string s = "<RecurrenceInfo ";
                    s += string.Format("Id = \"{0}\" ", apt.RecurrenceInfo.Id);
                    s += string.Format("Index = \"{0}\" ", apt.RecurrenceIndex);
                    s += "/>";
                    ((DataRowView)bdsMaster.Current).Row["SCHE021"] = s;
                    ((DataRowView)bdsMaster.Current).Row["SCHE022"] = apt.RecurrenceInfo.Id;
                    ((DataRowView)bdsMaster.Current).Row["SCHE023"] = apt.RecurrenceIndex;
                                                                               
                    // People linked to the series row are copied into new rows owned by sGuid.
                    DataRow[] temp = ((DataSet)bdsHUMAS.DataSource).Tables["h_humas"].Select(string.Format("HUMS700='{0}'", apt.CustomFields["SCHE800"]));  //取得链接人物的表
                    if (temp.Length > 0)
                    {
                        foreach (DataRow row in temp)
                        {
                            DataRow drNew = ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].NewRow();
                            drNew["HUMS800"] = Guid.NewGuid();
                            drNew["HUMS700"] = sGuid;
                            drNew["HUMS001"] = row["HUMS001"];
                            drNew["HUMS002"] = 1;
                            ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].Rows.Add(drNew);
                        }
                        addHumanItem();     //用人物进入到日程的中间

                    }
                    // Attachments are copied the same way. This runs before GetFileData hooks
                    // c_files_TableNewRow, so the handler does not overwrite the copied values.
                    DataRow[] datarow = ((DataSet)bdsFiles.DataSource).Tables["c_files"].Select(string.Format("FILE700='{0}'", apt.CustomFields["SCHE800"]));//取得附件表
                    if (datarow.Length > 0)
                    {
                        foreach (DataRow row in datarow)
                        {
                            DataRow tempRow = ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].NewRow();
                            tempRow["FILE800"] = Guid.NewGuid();
                            tempRow["FILE700"] = sGuid;
                            tempRow["FILE001"] = row["FILE001"];
                            tempRow["FILE002"] = row["FILE002"];
                            tempRow["FILE003"] = row["FILE003"];
                            tempRow["FILE004"] = row["FILE004"];
                            tempRow["FILE005"] = row["FILE005"];
                            tempRow["FILE006"] = row["FILE006"];
                            ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].Rows.Add(tempRow);
                            
                        }
                    }
                }
                else        //初始值为默认
                {
                    // For a new normal entry, the reminder is set to the start time and every rule
                    // combo to item 0, so each SelectedIndex + 1 written on save is at least 1.
                    edtSCHE007.Text = edtSCHE003.Text;
                    comboBox5.SelectedIndex = 0;
                    comboBox4.SelectedIndex = 0;
                    comboBox3.SelectedIndex = 0;
                    comboBox6.SelectedIndex = 0;
                    comboBox1.SelectedIndex = 0;
                    comboBox2.SelectedIndex = 0;
                    edtSCHE024.SelectedIndex = 0;
                }
            }
            else    //编辑的对象
            {
                // Edit path: the key comes from the appointment. Setting edtSCHE017 here raises
                // its handler whenever the value changes, which updates NewRepeat.
                btnEdit.PerformClick();
                SetStatus(this.MyMasterState);
                sGuid = apt.CustomFields["SCHE800"].ToString();
                edtSCHE017.Checked = DataLib.ObjectToBoolean(apt.CustomFields["SCHE017"]);
                edtSCHE024.Text = DataLib.ObjectToString(apt.CustomFields["SCHE024"]);

                edtSCHE009.Text = apt.Location;

                // In edit mode the form shows only the row whose SCHE800 matches the appointment.
                // DoMasterCancel puts back the same filter using sGuid. Position goes to the first
                // row first: Mono, unlike .NET, keeps a Position past the end of the filtered list.
                bdsMaster.Position = 0;
                bdsMaster.Filter = "SCHE800 = '" + apt.CustomFields["SCHE800"] + "'";   //对应的主键
            }
            SuspendUpdate();
            ResumeUpdate();
            // ShowRecurrenceInfo runs last, so the stored rule overrides the control defaults.
            UpdateForm();
            GetAllHuman();              //获取表数据
            GetFileData();
            GetManData();
            ShowRecurrenceInfo();
        }

        /// <summary>
        /// Loads the contact table from the schema and user XML files each time the form loads,
        /// then accepts it so its rows count as unchanged.
        /// </summary>
        private void GetAllHuman()                //获取人物表数据
        {
            dsH_INFOS = new DataSet();
            string SchemaPath = WelreLix.Lib.SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "\\h_infos.xml";
            string vPath = WelreLix.Lib.SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "h_infos.xml";
            dsH_INFOS = WelreLix.Interface.ServiceProvider.GetSysDataService().GetXmlEncryptData(SchemaPath, vPath);
            dsH_INFOS.AcceptChanges();
        }

        /// <summary>
        /// Shows only this entry's attachments and hooks the new-row handler on the shared c_files
        /// table; FormClosing removes that handler.
        /// </summary>
        private void GetFileData()    //附件的数据
        {
            //新增主表的Guid
            bdsFiles.Filter = string.Format(" FILE700='{0}'", sGuid);
            this.dgvFile.DataSource = bdsFiles;
            ((DataSet)bdsFiles.DataSource).Tables["c_files"].TableNewRow += new DataTableNewRowEventHandler(c_files_TableNewRow);
        }

        /// <summary>
        /// Fills the people list from this entry's h_humas rows. Each item shows the contact's
        /// name, keeps the h_humas key as Tag, and takes an image index from the gender text: 1 or
        /// 2 for the two values tested, 0 otherwise.
        /// </summary>
        private void GetManData()        //获取关联人
        {
            bdsHUMAS.Filter = string.Format(" HUMS700 = '{0}'", sGuid);     //根据Guid从关联人表进行查找
            DataRow[] dr = ((DataSet)bdsHUMAS.DataSource).Tables["h_humas"].Select(string.Format(" HUMS700 = '{0}'", sGuid));
            if (dr.Length > 0)
            {
                foreach (DataRow d in dr)
                {
                    DataRow[] temp = dsH_INFOS.Tables["h_infos"].Select(string.Format(" INFO800 = '{0}'", d["HUMS001"]));    //查找关联人
                    int tag;
                    if (temp[0]["INFO024"].ToString() == "男") tag = 1; else if (temp[0]["INFO024"].ToString() == "女") tag = 2; else tag = 0;
                    ListViewItem item = new ListViewItem("", tag);
                    item.Text = dsH_INFOS.Tables["h_infos"].Select(string.Format(" INFO800 = '{0}'", d["HUMS001"]))[0]["INFO001"].ToString();    //取得关联人的姓名添加到item
                    item.Tag = d["HUMS800"];
                    listView1.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Runs for every new c_files row while hooked. The row gets a new key, this entry as
        /// owner, source 1, the current time, and the staged name, extension and path.
        /// </summary>
        void c_files_TableNewRow(object sender, DataTableNewRowEventArgs e)    //附件新增事件 填充信息
        {
            e.Row["FILE800"] = Guid.NewGuid();
            e.Row["FILE700"] = sGuid;
            e.Row["FILE001"] = 1;
            e.Row["FILE002"] = FILE002;     //文件
            e.Row["FILE003"] = FILE003;     //类型
            e.Row["FILE004"] = DateTime.Now;  //添加时间
            e.Row["FILE005"] = FILE005;     //路径
        }

        /// <summary>
        /// Each click creates a new dialog. After OK, the file's name, extension and full path are
        /// staged, and a new attachment row is added.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e) //附件的添加
        {
            ofDialogFile = new OpenFileDialog();
            ofDialogFile.RestoreDirectory = true;
            DialogResult dr = ofDialogFile.ShowDialog();         //弹出浏览文件的对话框并获取数值
            if (dr == DialogResult.OK)
            {
                // The name is the text after the last backslash: for a path ending in \report.doc
                // the name is report.doc, and FILE003 is .doc.
                FILE002 = ofDialogFile.FileName.Substring(ofDialogFile.FileName.LastIndexOf("\\") + 1);    //文件的名子  
                FILE003 = System.IO.Path.GetExtension(ofDialogFile.FileName);      //类型
                FILE005 = ofDialogFile.FileName;      //路径
                // AddNew raises the new-row event, so c_files_TableNewRow fills the row from the
                // staged fields, which must therefore be set first; Position then moves to the new
                // row.
                bdsFiles.Position = bdsFiles.IndexOf(bdsFiles.AddNew());              //添加事件
            }
        }

        /// <summary>
        /// Gives each new s_scher row a fresh key, copied into masterGuid and sGuid, the login
        /// account as owner, and zero flags.
        /// </summary>
        void s_scherTable_New_Row(object sender, DataTableNewRowEventArgs e)   //主表新增事件触发填充主表中的信息
        {
            masterGuid = Guid.NewGuid();
            sGuid = masterGuid.ToString();
            e.Row["SCHE800"] = masterGuid;
            e.Row["SCHE700"] = GlobalVar.LoginInfo.LoginUserAccount;
            e.Row["SCHE018"] = 0;
            e.Row["SCHE016"] = 0;
            e.Row["SCHE017"] = 0;
            e.Row["SCHE020"] = "";
            e.Row["SCHE008"] = 0;
        }

        /// <summary>
        /// Deletes the selected attachment after a Yes. AcceptChanges commits the delete at once,
        /// so CancelUpdates and FormClosing cannot bring it back.
        /// </summary>
        private void btnDelFile_Click(object sender, EventArgs e)
        {
            if (bdsFiles.Current == null)
            {
                base.ShowMsg("请选择要删除的记录！");
            }
            else
            {
                if (base.ShowMsg(MsgType.MsgButton4YesNo, "您确定要删除该笔记录？") == DialogResult.No) return;

                bdsFiles.RemoveCurrent();       // a file not yet saved is dropped, a saved one deleted
                ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].AcceptChanges();
            }
        }

        /// <summary>
        /// Adds a reminder copy for each repeat date after the first, following the chosen rule,
        /// and returns at once in occurrence mode or when repeat is off. Count mode stops at the
        /// count. End-date mode uses the day span as the loop bound and stops at the first date
        /// past the end. UpdateC_AWOKE must already have made the base row, because every copy is
        /// cloned from it.
        /// </summary>
        private void Recurrence()   //次表数据保存
        {
            if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence) return;           //如果是预定事件窗体则不执行 
            if (NewRepeat == false) //更改之后 不选择重复 
            {
                return;     //结束这个方法
            }
            else    //在此之前应该更新了主表的Guid
            {
                //新增次表的数据
                MGuid = sGuid;    //录入主表的Guid
                // Example: every 3 days from day 1 to day 10 by end date gives a loop bound of 10
                // and copies on days 4, 7 and 10, since day 13 is past the end. In count mode, a
                // count of 10 with period 2 gives 9 copies, 2 to 18 days after the start.
                if (rdDay.Checked)          //每天得操作
                {
                    int repectTime = 0;
                    DateTime dtNext;
                    if (rdRepeatNum.Checked)   //非截止日期得情况
                        repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                    else
                    {
                        // Adding 1 counts both ends of the span.
                        repectTime = (edtPERI017.Value - edtPERI014.Value).Days + 1;
                    }
                    // The base row already covers the start date, so the first copy is one period
                    // later and the loop runs one time fewer.
                    dtNext = edtPERI014.Value.AddDays(DataLib.ObjectToDouble(edtPERI003.Value));      //重复开始的值 开始日期+重复的天数
                    for (int i = 0; i < repectTime - 1; i++)      //小于（重复次数-1）就进固定的循环
                    {
                        if (rdRepeatDate.Checked)            //判断是否是结束日期得情况
                        {
                            if (dtNext.Date > edtPERI017.Value.Date) //重复天数+开始时间》=结束时间 循环推出
                            {
                                break;
                            }
                        }
                        RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);       //录入次表的数据
                        dtNext = dtNext.Date.AddDays(DataLib.ObjectToInt(edtPERI003.Value));   //循环增加重复的日期（天）
                    }
                }
                else if (rdWeek.Checked)
                {
                    int repectTime = 0;
                    DateTime dtNext;

                    // In count mode the count is of reminders: each week adds at least one, so
                    // as many weeks are enough, and iCount stops them at the count.
                    int iCount = 0;
                    if (rdRepeatNum.Checked)
                        repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                    else
                    {
                        // In end-date mode the day span is only an upper bound; the date checks
                        // end the loop.
                        repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                    }
                    dtNext = edtPERI014.Value;
                    Hashtable ht = new Hashtable();//选择每周几进行重复，全部循环，满足每周几进行添加，且在结束时间结束
                    // Only the keys matter, because HasDateOfWeek tests them by day name.
                    if (edtMonday.Checked) ht.Add("Monday", 1);
                    if (edtTuesday.Checked) ht.Add("Tuesday", 2);
                    if (edtWednesday.Checked) ht.Add("Wednesday", 3);
                    if (edtThursday.Checked) ht.Add("Thursday", 4);
                    if (edtFriday.Checked) ht.Add("Friday", 5);
                    if (edtSaturday.Checked) ht.Add("Saturday", 6);
                    if (edtSunday.Checked) ht.Add("Sunday", 7);
                    for (int i = 0; i < repectTime; i++)
                    {
                        if (rdRepeatDate.Checked)
                        {
                            if (dtNext.Date > edtPERI017.Value.Date)
                            {
                                break;
                            }
                        }
                        // Example: every 2 weeks on Monday and Thursday, count 3, from a Monday.
                        // The first scan adds Monday and Thursday; the skip then jumps to the
                        // Monday two weeks on, which adds the third; every later scan stops at
                        // once.
                        for (int n = 0; n < 7; n++)   //7天  按周重复
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            else if (iCount >= repectTime)
                                break;
                            if (HasDateOfWeek(dtNext, ht))        //每周的几天 到达周几  返回条记录
                            {
                                RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                                iCount++;
                                dtNext = dtNext.Date.AddDays(1);
                            }
                            else
                            {
                                dtNext = dtNext.Date.AddDays(1);
                            }
                        }
                        if (DataLib.ObjectToInt(edtWeekNum.Value) > 1)      //重复的周数
                        {
                            dtNext = dtNext.Date.AddDays((DataLib.ObjectToInt(edtWeekNum.Value) - 1) * 7);   //第二周的开始时间
                        }
                    }
                }
                else if (rdMonth.Checked)
                {
                    if (rdMDay.Checked)
                    {
                        int repectTime = 0;
                        if (rdRepeatNum.Checked)
                            repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                        else
                        {
                            repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                        }
                        DateTime dtNext;
                        // If the chosen day number is still ahead in the start month, the first
                        // date is in that month. Otherwise the first date is in the next month.
                        // The day is capped at the length of the month it falls in. For example,
                        // 31 in April becomes 30, and 31 from January 31 becomes February 28.
                        if (edtPERI014.Value.Day < DataLib.ObjectToInt(edtPERI006.Text))     //开始时间小于选择时间  月份不变
                        {
                            dtNext = DateTimeLib.DayOfMonth(edtPERI014.Value, DataLib.ObjectToInt(edtPERI006.Text));
                        }
                        else
                        {
                            // December rolls over to January of the next year, because
                            // AddMonths(1).Month gives 1 there.
                            if (edtPERI014.Value.Month == 12)       //月份为12的情况 月份为1
                            {
                                dtNext = DateTimeLib.DayOfMonth(DataLib.ObjectToDateTime((edtPERI014.Value.Year + 1).ToString() + "-" + edtPERI014.Value.AddMonths(1).Month.ToString() + "-1"), DataLib.ObjectToInt(edtPERI006.Text));
                            }
                            else
                            {       //月份+1
                                dtNext = DateTimeLib.DayOfMonth(DataLib.ObjectToDateTime(edtPERI014.Value.Year.ToString() + "-" + edtPERI014.Value.AddMonths(1).Month.ToString() + "-1"), DataLib.ObjectToInt(edtPERI006.Text));
                            }
                        }
                        for (int i = 0; i < repectTime; i++)
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                            // Each later date adds edtMonthNum months to the previous date, and
                            // the chosen day is put back where a short month had capped it.
                            dtNext = DateTimeLib.DayOfMonth(dtNext.Date.AddMonths(DataLib.ObjectToInt(edtMonthNum.Value)), DataLib.ObjectToInt(edtPERI006.Text));
                        }
                    }
                    else if (rdMWeek.Checked)
                    {
                        // Monthly weekday rule: dates are found month by month, starting from the
                        // first of the start month.
                        int repectTime = 0;

                        if (rdRepeatNum.Checked)
                            repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                        else
                        {
                            repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                        }
                        DateTime tempDate;      //开始时间所在月的第一天
                        DateTime dtNext;
                        tempDate = DataLib.ObjectToDateTime(edtPERI014.Value.Year.ToString() + "-" + edtPERI014.Value.Month.ToString() + "-1");
                        // The weekday goes to GetDateByWeekTh as index + 1, with 1 for the first
                        // item (Sunday), not as the flag written in the XML.
                        dtNext = DateTimeLib.GetDateByWeekTh(tempDate, comboBox1.SelectedIndex + 1,comboBox2.SelectedIndex + 1); //计算该月的第几个星期几的日期
                        for (int i = 0; i < repectTime; i++)
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            // A date before the start is skipped, uncounted.
                            if (dtNext.Date >= edtPERI014.Value.Date)
                                RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                            else
                                i--;
                            // Steps the month anchor, not the found date, so each month's date is
                            // found afresh.
                            tempDate = tempDate.Date.AddMonths(DataLib.ObjectToInt(numericUpDown5.Value));        //每月重复一些次，选定的每月的几天加上设定的
                            dtNext = DateTimeLib.GetDateByWeekTh(tempDate, comboBox1.SelectedIndex + 1, comboBox2.SelectedIndex + 1);
                        }
                    }
                    else
                    {
                        // Last-day rule: runs when neither rdMDay nor rdMWeek is checked.
                        int repectTime = 0;
                        if (rdRepeatNum.Checked)
                            repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                        else
                        {
                            repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                        }
                        DateTime dtNext = DateTimeLib.MonthLastDate(edtPERI014.Value);   //开始时间的一月的最后一天
                        for (int i = 0; i < repectTime; i++)
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                            // Each next date comes from the month after the previous date.
                            dtNext = DateTimeLib.MonthLastDate(dtNext.Date.AddMonths(1));
                        }
                    }
                }
                else
                {
                    // Yearly day rule: one date per year, from the chosen month and day.
                    if (rdYearDay.Checked)
                    {
                        int repectTime = 0;
                        if (rdRepeatNum.Checked)
                            repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                        else
                        {
                            repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                        }
                        // Built from the start year, the month in comboBox5 and the day in
                        // numericUpDown7, capped at the month's length: April 31 gives April 30.
                        DateTime dtNext = DateTimeLib.DayOfMonth(DataLib.ObjectToDateTime((edtPERI014.Value.Year.ToString() + "-" + (comboBox5.SelectedIndex + 1) + "-1")), DataLib.ObjectToInt(numericUpDown7.Value));
                        for (int i = 0; i < repectTime; i++)
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            // A date before the start is skipped, uncounted.
                            if (dtNext.Date >= edtPERI014.Value.Date)
                                RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                            else
                                i--;
                            // AddYears keeps the day, except that 29 February becomes 28 February
                            // in a non-leap year.
                            dtNext = dtNext.Date.AddYears(1);
                        }
                    }
                    else if (rdYearWeek.Checked)
                    {
                        // Yearly weekday rule: the anchor is the first of the chosen month in the
                        // start year, and it moves one year per pass.
                        int repectTime = 0;

                        if (rdRepeatNum.Checked)
                            repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                        else
                        {
                            repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                        }
                        DateTime tempDate;
                        DateTime dtNext;
                        tempDate = DataLib.ObjectToDateTime(edtPERI014.Value.Year.ToString() + "-" + (comboBox6.SelectedIndex + 1) + "-1");
                        dtNext = DateTimeLib.GetDateByWeekTh(tempDate, comboBox4.SelectedIndex + 1, comboBox3.SelectedIndex + 1);
                        for (int i = 0; i < repectTime; i++)
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            // A date before the start is skipped, uncounted.
                            if (dtNext.Date >= edtPERI014.Value.Date)
                                RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                            else
                                i--;
                            tempDate = tempDate.Date.AddYears(1);
                            dtNext = DateTimeLib.GetDateByWeekTh(tempDate, comboBox4.SelectedIndex + 1, comboBox3.SelectedIndex + 1);
                        }
                    }
                    else
                    {
                        // Runs when neither yearly radio is checked; it steps one month at a time
                        // from the last day of the start month.
                        int repectTime = 0;
                        if (rdRepeatNum.Checked)
                            repectTime = DataLib.ObjectToInt(edtPERI016.Value);
                        else
                        {
                            repectTime = (edtPERI017.Value - edtPERI014.Value).Days;
                        }
                        DateTime dtNext = DateTimeLib.MonthLastDate(edtPERI014.Value);
                        for (int i = 0; i < repectTime; i++)
                        {
                            if (rdRepeatDate.Checked)
                            {
                                if (dtNext.Date > edtPERI017.Value.Date)
                                {
                                    break;
                                }
                            }
                            RecurrenceC_AWOKE(dtNext.ToShortDateString(), edtSCHE007.Text);
                            dtNext = DateTimeLib.MonthLastDate(dtNext.Date.AddMonths(1));
                        }
                    }
                }
                // Pushes any pending edit on the reminder source into its table.
                bdsC_AWOKE.EndEdit();
            }
        }

        /// <summary>
        /// Copies the first reminder row found for MGuid and gives the copy the date dt, reminded
        /// edtSCHE006 days before it, and the time time. If no reminder row exists yet for MGuid,
        /// nothing is added, so UpdateC_AWOKE must run first to create the base row.
        /// </summary>
        private void RecurrenceC_AWOKE(string dt, string time)
        {
            // Selects this entry's reminder rows; the first one is used as the template.
            DataRow[] DRow = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Select(string.Format("AWOE700='{0}'", MGuid));     //取得更改之前的值
            if (DRow.Length > 0)     //进入情况
            {
                DataRow editRow = DRow[0];    //录入到编辑的行中
                DataRow newRow = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].NewRow();   //新添加行的数据
                newRow["AWOE800"] = Guid.NewGuid();
                newRow["AWOE700"] = MGuid;
                newRow["AWOE001"] = editRow["AWOE001"];
                // Example: a date on the 20th with 2 lead days gives a reminder date on the 18th.
                newRow["AWOE002"] = DataLib.ObjectToDateTime(dt).AddDays(-DataLib.ObjectToInt(edtSCHE006.Text)).ToShortDateString();   //提前的天数
                newRow["AWOE003"] = time;
                newRow["AWOE004"] = editRow["AWOE004"];
                newRow["AWOE005"] = editRow["AWOE005"];
                newRow["AWOE006"] = editRow["AWOE006"];
                newRow["AWOE007"] = editRow["AWOE007"];
                newRow["AWOE008"] = dt;
                newRow["AWOE009"] = 1;
                ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Rows.Add(newRow);    //录入新添加的行
            }
        }

        /// <summary>
        /// Returns true when the day name of dt is a key in ht; the stored values are not used.
        /// </summary>
        private bool HasDateOfWeek(DateTime dt, Hashtable ht)      //每周的几天 到达周几  返回条记录
        {
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    if (ht.Contains("Friday")) return true;
                    return false;
                case DayOfWeek.Monday:
                    if (ht.Contains("Monday")) return true;
                    return false;
                case DayOfWeek.Saturday:
                    if (ht.Contains("Saturday")) return true;
                    return false;
                case DayOfWeek.Sunday:
                    if (ht.Contains("Sunday")) return true;
                    return false;
                case DayOfWeek.Thursday:
                    if (ht.Contains("Thursday")) return true;
                    return false;
                case DayOfWeek.Tuesday:
                    if (ht.Contains("Tuesday")) return true;
                    return false;
                case DayOfWeek.Wednesday:
                    if (ht.Contains("Wednesday")) return true;
                    return false;
                // DayOfWeek has only the seven named values, so this branch is not reached for a
                // valid date.
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Walks every nested control and binds each TextBox named edt plus a column to that column
        /// of bdsMaster, such as edtSCHE013 to SCHE013. Combos, date pickers and checkboxes are not
        /// bound here; save writes them by hand. Any exception silently ends the walk at that
        /// level.
        /// </summary>
        protected override void SetDataBinding(Control MCtrl)                  //绑定数据
        {
            try
            {
                foreach (Control c in MCtrl.Controls)
                {
                    if (c is TextBox)
                    {
                        if (c.Name.Substring(0, 3).ToLower() == "edt")
                        {
                            c.DataBindings.Add(new System.Windows.Forms.Binding("Text", bdsMaster, c.Name.Substring(3, c.Name.Length - 3), true));
                        }
                    }
                    // Recursion reaches the controls inside tab pages, group boxes and panels.
                    SetDataBinding(c);
                }
            }
            catch (Exception) { }
        }
        #endregion

        private void edtSCHE017_CheckedChanged(object sender, EventArgs e)
        {
            // 判斷「重復」的checkbox是不是checked，如果是的話顯示重複設定的groupBox
            NewRepeat = edtSCHE017.Checked;
            if (edtSCHE017.Checked)
            {
                groupBox4.Visible = true;
                groupBox5.Visible = true;
                // Turning repeat on starts the repeat range at the entry's start date.
                edtPERI014.Value = edtSCHE002.Value;
            }
            else
            {
                groupBox4.Visible = false;
                groupBox5.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes what depends on check states: the repeat groups, the panel of the chosen
        /// repeat kind, and the time combos, which are hidden for all-day entries.
        /// </summary>
        protected override void SetTextBoxStatus(SysLib.MasterState AState)     //设置编辑状态
        {
            base.SetTextBoxStatus(AState);     //父类的设置
            groupBox4.Visible = edtSCHE017.Checked;
            groupBox5.Visible = edtSCHE017.Checked;
            plDay.Visible = rdDay.Checked;
            plMonth.Visible = rdMonth.Checked;
            plWeek.Visible = rdWeek.Checked;
            plYear.Visible = rdYear.Checked;
            edtSCHE003.Visible = !edtSCHE008.Checked;        //如果没有全天则能看见
            edtSCHE005.Visible = !edtSCHE008.Checked;
        }

        /// <summary>
        /// Shared by the four repeat-kind radios: shows the matching panel and sets the rule type
        /// kept in rInfo. It also runs for the radio being unchecked, which repeats the same
        /// result.
        /// </summary>
        private void rdDay_CheckedChanged(object sender, EventArgs e)
        {
            plDay.Visible = rdDay.Checked;
            plMonth.Visible = rdMonth.Checked;
            plWeek.Visible = rdWeek.Checked;
            plYear.Visible = rdYear.Checked;
            if (rdDay.Checked)
            {
                rInfo.Type = RecurrenceType.Daily;
            }
            else if (rdWeek.Checked)
            {
                rInfo.Type = RecurrenceType.Weekly;
            }
            else if (rdMonth.Checked)
            {
                rInfo.Type = RecurrenceType.Monthly;
            }
            else if (rdYear.Checked)
            {
                rInfo.Type = RecurrenceType.Yearly;
            }
        }

        /// <summary>
        /// The tables belong to the caller's sources and outlive the form, so both new-row handlers
        /// are removed here; otherwise rows added later would still get this form's values. When
        /// the form closes unsaved, edits to the entry, its attachments and its people are
        /// cancelled and rejected, and row errors are cleared.
        /// </summary>
        private void frmSchedule_FormClosing(object sender, FormClosingEventArgs e)          //截止日期得处理
        {
            ((DataSet)this.bdsMaster.DataSource).Tables["s_scher"].TableNewRow -= new DataTableNewRowEventHandler(s_scherTable_New_Row);
            ((DataSet)bdsFiles.DataSource).Tables["c_files"].TableNewRow -= new DataTableNewRowEventHandler(c_files_TableNewRow);
            if (this.MyMasterState != SysLib.MasterState.Browse)
            {
                bdsMaster.CancelEdit();
                DataTable bindTemp = DataLib.GetDataTable(this.bdsMaster);
                bindTemp.RejectChanges();
                if (bdsMaster.Current != null)
                    ((DataRowView)bdsMaster.Current).Row.RowError = System.String.Empty;

                bdsFiles.CancelEdit();
                bindTemp = DataLib.GetDataTable(this.bdsFiles);
                bindTemp.RejectChanges();
                dgvFile.CancelEdit();
                if (bdsFiles.Current != null)
                    ((DataRowView)bdsFiles.Current).Row.RowError = System.String.Empty;

                bdsHUMAS.CancelEdit();
                bindTemp = DataLib.GetDataTable(this.bdsHUMAS);
                bindTemp.RejectChanges();
                if (bdsHUMAS.Current != null)
                    ((DataRowView)bdsHUMAS.Current).Row.RowError = System.String.Empty;
            }
        }

        /// <summary>
        /// Hides the time combos for an all-day entry; save then sets empty times to 00:00.
        /// </summary>
        private void edtSCHE008_CheckedChanged(object sender, EventArgs e)
        {
            edtSCHE003.Visible = !edtSCHE008.Checked;
            edtSCHE005.Visible = !edtSCHE008.Checked;
            // Switching off all-day for a new one-day appointment proposes a half-hour slot
            // starting from the current time. For example, 9:40 gives 9:30 to 10:00. After :30 the
            // end hour adds 1, so 23:45 gives an end of "0:00" on the end day.
            if (edtSCHE008.Checked == false && base.MasterState == Lib.SystemLib.SysLib.MasterState.Append && apt.Duration.Days == 1)
            {
                string[] sTime = System.DateTime.Now.ToShortTimeString().Split(new char[] { ':' });
                if (DataLib.ObjectToInt(sTime[1]) > 30)
                {
                    edtSCHE003.Text = sTime[0] + ":30";
                    edtSCHE005.Text = ((DataLib.ObjectToInt(sTime[0]) + 1) % 24).ToString() + ":00";
                }
                else
                {
                    edtSCHE003.Text = sTime[0] + ":00";
                    edtSCHE005.Text = sTime[0] + ":30";
                }
            }
        }

        /// <summary>
        /// Picks a .wav file from the Wave folder under the program folder into edtSCHE012, which
        /// SetDataBinding binds to SCHE012. The dialog settings are applied on each click because
        /// btnAddFile_Click replaces ofDialogFile.
        /// </summary>
        private void btnSelectMusic_Click(object sender, EventArgs e)       //设置提示音
        {
            ofDialogFile.InitialDirectory = Application.StartupPath + @"\Wave\";
            ofDialogFile.Filter = "音频文件(*.wav)|*.wav";
            ofDialogFile.FileName = "";
            ofDialogFile.RestoreDirectory = true;

            if (ofDialogFile.ShowDialog() == DialogResult.OK)
            {
                edtSCHE012.Text = ofDialogFile.FileName;
            }
        }

        /// <summary>
        /// The chooser gets the people source, the contact table and this entry's key; the list is
        /// rebuilt after it closes, whatever it changed.
        /// </summary>
        private void btnAddMan_Click(object sender, EventArgs e)     //用人物添加
        {
            FChooseHumanCalendar Fmls = new FChooseHumanCalendar();
            Fmls.getBdsAndGuid(this.bdsHUMAS, dsH_INFOS, sGuid);
            Fmls.ShowDialog();
            addHumanItem();
        }

        /// <summary>
        /// Rebuilds the contact list from this appointment's rows (sGuid) of the HUMAS dataset, in
        /// the order of the filtered bdsHUMAS. Contacts missing from h_infos are skipped.
        /// </summary>
        private void addHumanItem()      //人物添加 listBox中显示人物
        {
            // Clearing first keeps items from an earlier build out of the new list.
            if (listView1.Items.Count > 0) listView1.Items.Clear();
            foreach (DataRow dr in ((DataSet)bdsHUMAS.DataSource).Tables[0].Select(string.Format(" HUMS700 = '{0}'", sGuid)))         //查找关联人
            {
                DataRow[] temp = dsH_INFOS.Tables["h_infos"].Select(string.Format("INFO800 = '{0}'", dr["HUMS001"]));
                if (temp.Length > 0)
                {
                    int tag;
                    if (temp[0]["INFO024"].ToString() == "男") tag = 1; else if (temp[0]["INFO024"].ToString() == "女") tag = 2; else tag = 0;
                    ListViewItem item = new ListViewItem("", tag);
                    item.Text = temp[0]["INFO001"].ToString();   //关联人的名字
                    item.Tag = dr["HUMS800"];                         //关联人表的Guid
                    listView1.Items.Add(item);       //添加到listBox框中
                }
            }
        }

        /// <summary>
        /// Deletes the person row at bdsHUMAS.Current, which listView1_SelectedIndexChanged moved
        /// to the selected item, and commits the delete at once so a later cancel cannot restore
        /// it.
        /// </summary>
        private void btnDelMan_Click(object sender, EventArgs e)       //删掉关联人
        {
            if (listView1.SelectedItems.Count == 0)
            {
                base.ShowMsg("请选择要删除的记录！");
            }
            else
            {
                if (base.ShowMsg(MsgType.MsgButton4YesNo, "您确定要删除该笔记录？") == DialogResult.No) return;

                ((DataRowView)bdsHUMAS.Current).Row.Delete();    //找到要删除的那个的Guid
                ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].AcceptChanges();
                // The list item is removed after the row, keeping the list order in step with the
                // filtered source.
                listView1.SelectedItems[0].Remove();      //listBox中得对应的那条删除
                bdsHUMAS.EndEdit();
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)            //listView内容变化事件（相当于选择的改变值）
        {
            // Assumes the list order matches the filtered binding order of bdsHUMAS, because the
            // list position is used as the binding position.
            // Removing the focused item (btnDelMan_Click) leaves no item to follow.
            if (listView1.FocusedItem == null) return;
            bdsHUMAS.Position = listView1.FocusedItem.Index;              //改变为当前的数据
        }

        /// <summary>
        /// Shows the stored repeat rule of a recurring appointment, mapping each value back the way
        /// save wrote it.
        /// </summary>
        private void ShowRecurrenceInfo()
        {                                                     //根据获取的数据给类似下拉列表赋值
            if (apt.IsRecurring)      //相当于返回一个bool值，如果是重复事件的(查找一下)
            {
                try
                {
                    // Start and end are set in a try, so a value the pickers reject leaves them as
                    // they were.
                    edtPERI014.Value = rInfo.Start;
                    edtPERI017.Value = rInfo.End;
                }
                catch (Exception) { }

                edtPERI016.Value = rInfo.OccurrenceCount;
                // Range selects count or end-date mode; the radio handlers then enable the
                // matching control.
                rdRepeatNum.Checked = rInfo.Range == RecurrenceRange.OccurrenceCount;         //枚举的相等判断
                rdRepeatDate.Checked = rInfo.Range == RecurrenceRange.EndByDate;

                if (rInfo.Type == RecurrenceType.Daily)            //重复选择框中的天数
                {
                    rdDay.Checked = true;
                    edtPERI003.Value = rInfo.Periodicity;
                }
                else if (rInfo.Type == RecurrenceType.Weekly)      //每周
                {
                    rdWeek.Checked = true;
                    edtWeekNum.Value = rInfo.Periodicity;
                    // Each day box is checked when GetWeekPow's result for WeekDays contains that
                    // day's flag, using the same flags GetWeekDayStr sums.
                    edtSunday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(1);
                    edtMonday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(2);
                    edtTuesday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(4);
                    edtWednesday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(8);
                    edtThursday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(16);
                    edtFriday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(32);
                    edtSaturday.Checked = DateTimeLib.GetWeekPow(DataLib.ObjectToInt(rInfo.WeekDays)).Contains(64);
                }
                else if (rInfo.Type == RecurrenceType.Monthly)        //每月
                {
                    rdMonth.Checked = true;
                    // WeekOfMonth None means the day rule; any other value means the weekday rule.
                    rdMDay.Checked = (rInfo.WeekOfMonth == WeekOfMonth.None) ? true : false;
                    rdMWeek.Checked = (rInfo.WeekOfMonth == WeekOfMonth.None) ? false : true;
                    edtPERI006.Value = rInfo.DayNumber;
                    edtMonthNum.Value = rInfo.Periodicity;
                    if (rdMWeek.Checked)
                    {
                        // Reverses save: WeekOfMonth less 1 is the week item, and the base-2
                        // logarithm of the single weekday flag is the day item, so 8 gives index
                        // 3.
                        comboBox1.SelectedIndex = DataLib.ObjectToInt(rInfo.WeekOfMonth) - 1;
                        comboBox2.SelectedIndex = DataLib.ObjectToInt(Math.Log(DataLib.ObjectToInt(rInfo.WeekDays), 2));
                        numericUpDown5.Value = rInfo.Periodicity;
                    }
                }
                else     //每年
                {
                    rdYear.Checked = true;
                    // WeekOfMonth 0 means the yearly day rule, and a value above 0 means the
                    // weekday rule.
                    rdYearDay.Checked = (DataLib.ObjectToInt(rInfo.WeekOfMonth) == 0) ? true : false;
                    rdYearWeek.Checked = (DataLib.ObjectToInt(rInfo.WeekOfMonth) > 0) ? true : false;
                    if (rdYearDay.Checked)
                    {
                        // Month less 1 is the month item, reversing the + 1 added on save.
                        comboBox5.SelectedIndex = rInfo.Month - 1;
                        numericUpDown7.Value = rInfo.DayNumber;
                    }
                    else
                    {
                        comboBox4.SelectedIndex = DataLib.ObjectToInt(rInfo.WeekOfMonth) - 1;
                        comboBox3.SelectedIndex = DataLib.ObjectToInt(Math.Log(DataLib.ObjectToInt(rInfo.WeekDays), 2));
                        comboBox6.SelectedIndex = rInfo.Month - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Both range radios call RepeatNum, so a switch runs it twice with the same result.
        /// </summary>
        private void rdRepeatNum_CheckedChanged(object sender, EventArgs e)          //判断重复几次
        {
            RepeatNum();
        }

        /// <summary>
        /// While repeat is on, the repeat start follows the entry start, and an end date before the
        /// start is moved up to it.
        /// </summary>
        private void edtSCHE002_ValueChanged(object sender, EventArgs e)       //开始时间选择日期后得事件
        {
            if (edtSCHE017.Checked)
                edtPERI014.Value = edtSCHE002.Value;     //开始时间选择后赋值
            if (edtSCHE004.Value.Date < edtSCHE002.Value.Date)   //截止日小于开始日提示
            {
                edtSCHE004.Value = edtSCHE002.Value;
            }
        }

        private void rdRepeatDate_CheckedChanged(object sender, EventArgs e)
        {
            RepeatNum();
        }

        /// <summary>
        /// Enables the count in count mode and the end date otherwise, and moves an end date before
        /// the start to one week after it.
        /// </summary>
        private void RepeatNum()       //单/截止时间的选择（小于开始日期不执行）
        {
            if (rdRepeatNum.Checked)
            {
                edtPERI016.Enabled = true;
                edtPERI017.Enabled = false;
            }
            else
            {
                edtPERI016.Enabled = false;
                edtPERI017.Enabled = true;
            }
            if (edtPERI017.Value < edtPERI014.Value)
            {
                edtPERI017.Value = (edtPERI014.Value).AddDays(7);
            }
        }

        //按钮相关
        protected override void SetButtonStatus(SysLib.MasterState AState)
        {
            // The attachment, people and sound buttons work only in Edit or Append.
            base.SetButtonStatus(AState);
            btnSelectMusic.Enabled = AState == SysLib.MasterState.Edit || AState == SysLib.MasterState.Append;
            btnDelFile.Enabled = AState == SysLib.MasterState.Edit || AState == SysLib.MasterState.Append;
            btnAddFile.Enabled = AState == SysLib.MasterState.Edit || AState == SysLib.MasterState.Append;
            btnAddMan.Enabled = AState == SysLib.MasterState.Edit || AState == SysLib.MasterState.Append;
            btnDelMan.Enabled = AState == SysLib.MasterState.Edit || AState == SysLib.MasterState.Append;
        }
        /// <summary>
        /// Besides the base cancel, rejects changes to attachments and people, clears their row
        /// errors and rebuilds the people list; deletions already accepted stay deleted.
        /// </summary>
        protected override void CancelUpdates()
        {
            base.CancelUpdates();

            bdsFiles.CancelEdit();
            DataTable bindTemp = DataLib.GetDataTable(this.bdsFiles);
            bindTemp.RejectChanges();
            dgvFile.CancelEdit();
            if (bdsFiles.Current != null)
                ((DataRowView)bdsFiles.Current).Row.RowError = System.String.Empty;

            bdsHUMAS.CancelEdit();
            bindTemp = DataLib.GetDataTable(this.bdsHUMAS);
            bindTemp.RejectChanges();
            if (bdsHUMAS.Current != null)
                ((DataRowView)bdsHUMAS.Current).Row.RowError = System.String.Empty;
            addHumanItem();
        }

        /// <summary>
        /// While repeat is on, the entry start follows the repeat start. With
        /// edtSCHE002_ValueChanged the pair settles, because the value copied back equals the one
        /// already set.
        /// </summary>
        private void edtPERI014_ValueChanged(object sender, EventArgs e)
        {
            if (edtSCHE017.Checked)
            {
                edtSCHE002.Value = edtPERI014.Value;
            }
        }

        /// <summary>
        /// Selects the whole row of the current cell; the empty catch covers a grid with no current
        /// row.
        /// </summary>
        private void dgvFile_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                this.dgvFile.Rows[dgvFile.CurrentRow.Index].Selected = true;
            }
            catch { }
        }

        /// <summary>
        /// Opens an attachment's stored path through Process.Start with its registered program;
        /// clicks on the header row, index -1, are ignored.
        /// </summary>
        private void dgvFile_CellDoubleClick(object sender, DataGridViewCellEventArgs e)             //打开附件
        {
            if (e.RowIndex < 0) return;
            string path = dgvFile.Rows[e.RowIndex].Cells["colFILE005"].Value.ToString();
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                // Only a failure whose message equals this text gets a notice; any other failure
                // is ignored.
                if (ex.Message == "没有应用程序与此操作的指定文件有关联。")
                {
                    base.ShowMsg("该文件没有所对应的应用程序打开，请手动操作");
                }
            }
        }
    }

}
