/*
 * Runs a calendar screen on a DevExpress scheduler bound to the inherited bdsMaster rows. Day
 * headers carry lunar-date text, and a side tree lists the reminders for the selected day. Load
 * reads three encrypted XML data sets (c_files, h_humas, c_awoke) into binding sources that are
 * handed to frmSchedule and searched when deleting. Create and edit requests from the toolbar, the
 * context menu, the recurring-edit prompt and the control itself all go through
 * schedulerControl1_EditAppointmentFormShowing, with the iAppointmentTypeEvent field telling it
 * whether a pattern, an occurrence or a normal appointment is edited. Each confirmed delete ends
 * in DeleteRecurring, which removes or retypes master rows, deletes linked child rows keyed by
 * SCHE800, then accepts the changes and writes all four data sets back to XML.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Xml;
using DevExpress.XtraScheduler.UI;

using WelreLix.Interface;
using WelreLix.Lib.CommonLib;
using WelreLix.BaseForm;
using WelreLix.Lib.SystemLib;
using WelreLix.Components;
using System.Windows.Forms.VisualStyles;

namespace WelreLix.ZalveVoApp
{
    //日程表
    public partial class frmCalendar : frmBaseM
    {
        /// <summary>
        /// Bound in GetFileData to the c_files table. Its DataSource must stay a DataSet, because
        /// DeleteRecurring casts it back to one to select and delete rows whose FILE700 equals a
        /// schedule's SCHE800.
        /// </summary>
        private BindingSource bdsFiles = new BindingSource();
        private DataSet dsFiles = null;

        /// <summary>
        /// Bound in GetManData to the h_humas table; rows are linked to a schedule by HUMS700 =
        /// SCHE800 and are deleted together with it.
        /// </summary>
        private BindingSource bdsHUMAS = new BindingSource();
        private DataSet dsMan = null;

        private BindingSource bdsC_PERID = new BindingSource();

        /// <summary>
        /// Bound in GetAllAWOKE to the c_awoke table; rows are linked to a schedule by AWOE700 =
        /// SCHE800. The same rows are also read through dsC_AWOKE directly in SelectionChanged.
        /// </summary>
        private BindingSource bdsC_AWOKE = new BindingSource();
        /// <summary>
        /// Stays null until GetAllAWOKE runs in Load; SelectionChanged checks for that, so a
        /// refresh before then shows only the date root node.
        /// </summary>
        private DataSet dsC_AWOKE = null;

        private HolidayBaseCollection allHolidays = new HolidayBaseCollection();
        protected HolidayBaseCollection AllHolidays { get { return allHolidays; } }

        /// <summary>
        /// State shared between the edit entry points and the edit handler. Callers set Pattern or
        /// Occurrence just before calling schedulerControl1_EditAppointmentFormShowing, which
        /// passes the value to frmSchedule and puts it back to Normal after the dialog, so a later
        /// plain edit is not taken for a series edit.
        /// </summary>
        int iAppointmentTypeEvent = (int)AppointmentType.Normal;
     
        public frmCalendar()
        {
            InitializeComponent();

            // Replaces the 201 pixels set in InitializeComponent, so it has to come after that
            // call.
            this.splitContainer1.SplitterDistance = 130;

            this._ServiceType = DataServiceType.S_SCHER; //指定类型

            // Both the navigator and the scheduler move to today, replacing the fixed start date
            // set in InitializeComponent; btnToday_Click repeats the same pair.
            this.dateNavigator1.DateTime = DateTime.Now.Date;
            this.schedulerControl1.GoToToday();
        }

        #region 载入日程表控件

        /// <summary>
        /// Shows frmSchedule for every edit request, whether the control raises it or another
        /// method calls it with hand-built event args. The master state (Append or Edit) and the
        /// openRecurrenceForm flag come from whether the storage counts the appointment as new and
        /// from iAppointmentTypeEvent.
        /// </summary>
        void schedulerControl1_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            // The standard dialog window should be cancelled for allow the customized dialog window.

            Appointment apt = e.Appointment;

            // True only for an appointment that is both new to the storage and already recurring;
            // any existing appointment, recurring or not, gives false.
            bool openRecurrenceForm = (apt.IsRecurring && schedulerStorage1.Appointments.IsNewAppointment(apt));

            // A new appointment is always handled as Normal, discarding any Pattern or Occurrence
            // value a caller may have set.
            if (schedulerStorage1.Appointments.IsNewAppointment(apt))
            {
                iAppointmentTypeEvent = (int)AppointmentType.Normal;
            }
          
            // frmSchedule gets the same binding-source objects that DeleteRecurring and
            // SelectionChanged read, plus the edit type and the recurrence flag.
            frmSchedule frmSch = new frmSchedule((SchedulerControl)sender, apt, openRecurrenceForm, iAppointmentTypeEvent, bdsMaster, bdsHUMAS, bdsFiles, bdsC_AWOKE);

            //是否为新增或修改
            if (schedulerStorage1.Appointments.IsNewAppointment(apt)) 
                frmSch.MyMasterState = SysLib.MasterState.Append;//新增
            else frmSch.MyMasterState = SysLib.MasterState.Edit;//修改

            // For a single occurrence the state follows SCHE023 and overrides the new-or-existing
            // choice above. -1 gives Append and any other value gives Edit. E.g. an existing
            // occurrence whose SCHE023 reads -1 opens as Append.
            if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence && DataLib.ObjectToInt(apt.CustomFields["SCHE023"]) == -1) 
            {
                frmSch.MyMasterState = SysLib.MasterState.Append;//新增
            }
            else if (iAppointmentTypeEvent == (int)AppointmentType.Occurrence && DataLib.ObjectToInt(apt.CustomFields["SCHE023"]) != -1) 
            {
                frmSch.MyMasterState = SysLib.MasterState.Edit;//修改
            }

            // Modal; the form is disposed right after, so nothing may be read from frmSch past
            // this point.
            frmSch.ShowDialog();
            frmSch.Dispose();

            // Clears any row filter on bdsMaster so the storage bound to it sees every schedule
            // row again.
            this.bdsMaster.Filter = "";//过滤为空

            e.Handled = true;

            // Reset so the next request that does not set the field itself is handled as a normal
            // appointment.
            iAppointmentTypeEvent = (int)AppointmentType.Normal;
            //刷新备忘选择
            schedulerControl1_SelectionChanged(this, null);
        }

        /// <summary>
        /// Runs the inherited record loading first and only then rebinds the storage to bdsMaster.
        /// The column names applied here are the ones InitializeComponent sets for these same
        /// properties.
        /// </summary>
        protected override void GetAllRecord()
        {
            base.GetAllRecord();
            //绑定日程表
            this.schedulerStorage1.Appointments.DataSource = this.bdsMaster;
            this.schedulerStorage1.Appointments.Mappings.Start = "SCHE002"; //开始时间
            this.schedulerStorage1.Appointments.Mappings.End = "SCHE004"; //结束时间
            this.schedulerStorage1.Appointments.Mappings.Description = "SCHE013";//备注
            this.schedulerStorage1.Appointments.Mappings.Subject = "SCHE001"; //主题
            this.schedulerStorage1.Appointments.Mappings.AllDay = "SCHE008";//全天
            this.schedulerStorage1.Appointments.Mappings.Label = "SCHE010";//标签
            this.schedulerStorage1.Appointments.Mappings.Location = "SCHE009";//地点

            this.schedulerStorage1.Appointments.Mappings.Status = "SCHE019";

            // SCHE021 holds the recurrence XML; for a deleted occurrence DeleteRecurring writes a
            // short form of it that carries only the Id and the Index.
            this.schedulerStorage1.Appointments.Mappings.RecurrenceInfo = "SCHE021"; //定期开始信息
        }

        /// <summary>
        /// All four view buttons share this handler and are told apart by Name minus its
        /// three-character prefix: btnWorkWeekView gives WorkWeekView and so
        /// SchedulerViewType.WorkWeek. A name that matches no case falls back to the month view,
        /// and a Name shorter than three characters makes Substring throw.
        /// </summary>
        private void btnViewChange_Click(object sender, EventArgs e)
        {
            string strViewName = ((ToolStripButton)sender).Name.Substring(3);
            switch (strViewName)
            {
                case "DayView":
                    this.schedulerControl1.ActiveViewType = SchedulerViewType.Day;
                    break;
                case "WorkWeekView":
                    schedulerControl1.ActiveViewType = SchedulerViewType.WorkWeek;
                    break;
                case "WeekView":
                    schedulerControl1.ActiveViewType = SchedulerViewType.Week;
                    break;
                case "MonthView":
                    schedulerControl1.ActiveViewType = SchedulerViewType.Month;
                    break;
                default:
                    schedulerControl1.ActiveViewType = SchedulerViewType.Month;
                    break;
            }
        }
        /// <summary>
        /// Replaces the control's go-to-date dialog with frmgotoday. The control moves only when
        /// that dialog returns OK, and then goes to its gtday value.
        /// </summary>
        private void schedulerControl1_GotoDateFormShowing(object sender, GotoDateFormEventArgs e)
        {
            e.Handled = true;

            frmgotoday gtday = new frmgotoday();
            if (gtday.ShowDialog() == DialogResult.OK)
            {
                schedulerControl1.GoToDate(gtday.gtday);
            }
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            this.dateNavigator1.DateTime = DateTime.Now.Date;
            this.schedulerControl1.GoToToday();
        }

        /// <summary>
        /// Order matters here. The custom field mappings are added before any data is loaded, and
        /// the reminder data set must exist before the final SelectionChanged call, which otherwise
        /// shows only the date node.
        /// </summary>
        private void frmCalendar_Load(object sender, EventArgs e)
        {
            AddCustomFieldsMapping(); //设置用户字段

            //获取文件数据
            GetFileData();

            //获取所有人员
            GetManData();

            //获取所有行活动
            GetAllAWOKE(); 

            //获取任务数据
            GetTask();

            schedulerControl1_SelectionChanged(this, null); 
        }

        #region Method

        /// <summary>
        /// Loads c_files from its schema and encrypted user-data file and marks every loaded row
        /// unchanged, so a later AcceptChanges and save reflect only edits made afterwards.
        /// bdsFiles is then bound to the c_files table, which must exist in the result or the
        /// TableName lookup throws.
        /// </summary>
        private void GetFileData()
        {
            this.dsFiles = new DataSet();

            // The schema path gets its own backslash but the user-data path is joined directly, so
            // XmlUserDataPath is expected to end with a separator. DeleteRecurring relies on the
            // same when it saves.
            string strSchemaFileName = GlobalVar.AppInfo.XmlSchemaPath + "\\c_files.xml";
            string strXmlUserDataFile = GlobalVar.AppInfo.XmlUserDataPath + "c_files.xml";

            this.dsFiles = ServiceProvider.GetSysDataService().GetXmlEncryptData(strSchemaFileName, strXmlUserDataFile);
            this.dsFiles.AcceptChanges();

            this.bdsFiles.Add(this.dsFiles);
            this.bdsFiles.DataSource = dsFiles;
            this.bdsFiles.DataMember = this.dsFiles.Tables["c_files"].TableName;
        }

        /// <summary>
        /// Same load-accept-bind sequence as GetFileData, for the h_humas data set and bdsHUMAS.
        /// </summary>
        private void GetManData()
        {
            this.dsMan = new DataSet();

            string strSchemaFileName = GlobalVar.AppInfo.XmlSchemaPath + "\\h_humas.xml";
            string strXmlUserDataFile = GlobalVar.AppInfo.XmlUserDataPath + "h_humas.xml";

           this.dsMan = ServiceProvider.GetSysDataService().GetXmlEncryptData(strSchemaFileName, strXmlUserDataFile);
           this.dsMan.AcceptChanges();

            bdsHUMAS.Add(this.dsMan);
            bdsHUMAS.DataSource = this.dsMan;
            bdsHUMAS.DataMember = this.dsMan.Tables["h_humas"].TableName;
        }
        /// <summary>
        /// Same sequence for c_awoke. Assigning dsC_AWOKE here is what turns on the reminder lookup
        /// in SelectionChanged.
        /// </summary>
        private void GetAllAWOKE()
        {
            this.dsC_AWOKE = new DataSet();

            string strSchemaFileName = GlobalVar.AppInfo.XmlSchemaPath + "\\c_awoke.xml";
            string strXmlUserDataFile = GlobalVar.AppInfo.XmlUserDataPath + "c_awoke.xml";

            this.dsC_AWOKE = ServiceProvider.GetSysDataService().GetXmlEncryptData(strSchemaFileName, strXmlUserDataFile);
            this.dsC_AWOKE.AcceptChanges();

            this.bdsC_AWOKE.Add(this.dsC_AWOKE);
            this.bdsC_AWOKE.DataSource = this.dsC_AWOKE;
            this.bdsC_AWOKE.DataMember = this.dsC_AWOKE.Tables["c_awoke"].TableName;
        }
        private void GetTask()
        {
            DataSet dsT_TASKS;
            string strSchemaFileName = GlobalVar.AppInfo.XmlSchemaPath + "\\t_tasks.xml";
            string strXmlUserDataFile = GlobalVar.AppInfo.XmlUserDataPath + "t_tasks.xml";
            dsT_TASKS = ServiceProvider.GetSysDataService().GetXmlEncryptData(strSchemaFileName, strXmlUserDataFile);
        }
        #region Method to create Data
        /// <summary>
        /// Appends eighteen mappings to the storage, each using one name for both the custom field
        /// and the data column, on top of the thirteen InitializeComponent already added. SCHE800,
        /// SCHE022 and SCHE023 are mapped only here, and that is what lets the edit and delete code
        /// read apt.CustomFields["SCHE800"] and ["SCHE023"].
        /// </summary>
        private void AddCustomFieldsMapping()
        {
            AppointmentCustomFieldMapping mappingGuid = new AppointmentCustomFieldMapping("SCHE800", "SCHE800");
            AppointmentCustomFieldMapping mappingGuid1 = new AppointmentCustomFieldMapping("SCHE700", "SCHE700");
            AppointmentCustomFieldMapping mappingInteger = new AppointmentCustomFieldMapping("SCHE006", "SCHE006");
            AppointmentCustomFieldMapping mappingString = new AppointmentCustomFieldMapping("SCHE007", "SCHE007");
            AppointmentCustomFieldMapping mappingString1 = new AppointmentCustomFieldMapping("SCHE012", "SCHE012");
            AppointmentCustomFieldMapping mappingString2 = new AppointmentCustomFieldMapping("SCHE014", "SCHE014");
            AppointmentCustomFieldMapping mappingBoolean = new AppointmentCustomFieldMapping("SCHE016", "SCHE016");
            AppointmentCustomFieldMapping mappingBoolean1 = new AppointmentCustomFieldMapping("SCHE017", "SCHE017");
            AppointmentCustomFieldMapping mappingDouble = new AppointmentCustomFieldMapping("SCHE018", "SCHE018");
            AppointmentCustomFieldMapping mappingString3 = new AppointmentCustomFieldMapping("SCHE020", "SCHE020");
            AppointmentCustomFieldMapping mappingString4 = new AppointmentCustomFieldMapping("SCHE003", "SCHE003");
            AppointmentCustomFieldMapping mappingString5 = new AppointmentCustomFieldMapping("SCHE004", "SCHE004");
            AppointmentCustomFieldMapping strRecurIndex = new AppointmentCustomFieldMapping("SCHE002", "SCHE002");
            AppointmentCustomFieldMapping strDescription = new AppointmentCustomFieldMapping("SCHE005", "SCHE005");
            AppointmentCustomFieldMapping strRecurId = new AppointmentCustomFieldMapping("SCHE022", "SCHE022");
            AppointmentCustomFieldMapping strRecurrenceInfo = new AppointmentCustomFieldMapping("SCHE023", "SCHE023");
            AppointmentCustomFieldMapping serverversion = new AppointmentCustomFieldMapping("SCHE024", "SCHE024");
            AppointmentCustomFieldMapping skinstyle = new AppointmentCustomFieldMapping("SCHE025", "SCHE025");

            AppointmentCustomFieldMappingCollection fieldMappings = new AppointmentCustomFieldMappingCollection();
            fieldMappings.Add(mappingGuid);
            fieldMappings.Add(mappingGuid1);
            fieldMappings.Add(mappingInteger);
            fieldMappings.Add(mappingString);
            fieldMappings.Add(mappingString1);
            fieldMappings.Add(mappingString2);
            fieldMappings.Add(mappingBoolean);
            fieldMappings.Add(mappingBoolean1);
            fieldMappings.Add(mappingDouble);
            fieldMappings.Add(mappingString3);
            fieldMappings.Add(mappingString4);
            fieldMappings.Add(strDescription); 
            fieldMappings.Add(strRecurId);
            fieldMappings.Add(strRecurrenceInfo);
            fieldMappings.Add(serverversion);
            fieldMappings.Add(skinstyle);
            fieldMappings.Add(strRecurIndex);
            fieldMappings.Add(mappingString5);
            
            schedulerStorage1.Appointments.CustomFieldMappings.AddRange(fieldMappings);
        }

        private void GenerateHolidayAppointments()
        {
            if (!System.IO.File.Exists(Application.StartupPath + "\\SysData\\holidays.xml")) return;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(Application.StartupPath + "\\SysData\\holidays.xml");
            allHolidays = HolidayCollectionXmlPersistenceHelper.ObjectFromXml(doc.OuterXml);
            HolidayBaseCollection holidaysToAdd = GetSelectedHolidays();
            AddHolidaysToScheduler(holidaysToAdd);
            AppointmentBaseCollection appointments;
            appointments = HolidaysHelper.GenerateHolidayAppointments(schedulerStorage1, schedulerControl1.WorkDays);

            schedulerStorage1.BeginUpdate();
            try
            {
                schedulerStorage1.Appointments.Items.AddRange(appointments);
            }
            finally
            {
                schedulerStorage1.EndUpdate();
            }
        }

        private HolidayBaseCollection GetSelectedHolidays()
        {
            HolidayBaseCollection items = new HolidayBaseCollection();
            foreach (Holiday holiday in AllHolidays)
            {
                items.Add(holiday);
            }
            return items;
        }
        private void AddHolidaysToScheduler(HolidayBaseCollection items)
        {
            schedulerControl1.BeginUpdate();
            try
            {
                schedulerControl1.WorkDays.Clear();
                schedulerControl1.WorkDays.Add(WeekDays.WorkDays);
                schedulerControl1.WorkDays.AddRange(items);
            }
            finally
            {
                schedulerControl1.EndUpdate();
            }
        } 

        #endregion
        #endregion

        /// <summary>
        /// Changes only the control's default context menu; other menus stay as DevExpress builds
        /// them. The four built-in create commands are removed, and when an appointment is selected
        /// custom series-edit and delete items are added, with the custom series edit replacing the
        /// built-in one.
        /// </summary>
        private void schedulerControl1_PreparePopupMenu(object sender, PreparePopupMenuEventArgs e)
        {
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringAppointment);

                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAllDayEvent);

                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringEvent);

                // InitializeComponent turns multi-select off, so the selection holds at most one
                // appointment and index 0 is the selected one.
                if (schedulerControl1.SelectedAppointments.Count > 0)
                {
                    DXMenuItem mnuEditSeries = new DXMenuItem("编辑级联", onEditSeriesmClick);
                    mnuEditSeries.BeginGroup = true;
                    // Inserted at position 1, starting a group. It is enabled only when the
                    // selected appointment belongs to a series, because onEditSeriesmClick opens
                    // that appointment's RecurrencePattern.
                    e.Menu.Items.Insert(1, mnuEditSeries);
                    mnuEditSeries.Enabled = schedulerControl1.SelectedAppointments[0].IsRecurring;

                    e.Menu.RemoveMenuItem(SchedulerMenuItemId.EditSeries);

                    DXMenuItem myDele = new DXMenuItem("删除", onDeleteClice);
                    myDele.BeginGroup = true;
                    // Appended at the end; it routes through DeleteApp and its confirmation
                    // prompts.
                    e.Menu.Items.Add(myDele);
                }
            }   
        }

        /// <summary>
        /// Takes the same route as answering Yes in the recurring-edit prompt. It marks the edit as
        /// a Pattern edit and hands the series pattern of the selected appointment to the common
        /// edit handler.
        /// </summary>
        private void onEditSeriesmClick(object sender, EventArgs e)
        {
            AppointmentBaseCollection selAppts = schedulerControl1.SelectedAppointments;
            iAppointmentTypeEvent = (int)AppointmentType.Pattern;
            // The pattern is wrapped, not the selected occurrence. The handler accepts these args
            // because EditRecurrentAppointmentFormEventArgs derives from AppointmentFormEventArgs.
            EditRecurrentAppointmentFormEventArgs ep = new EditRecurrentAppointmentFormEventArgs(selAppts[0].RecurrencePattern);
            schedulerControl1_EditAppointmentFormShowing(this.schedulerControl1, ep);
        }

        /// <summary>
        /// Reached only from the menu item that is added when the selection is non-empty, so index
        /// 0 exists.
        /// </summary>
        private void onDeleteClice(object sender, EventArgs e)
        {
            AppointmentBaseCollection selAppts = schedulerControl1.SelectedAppointments;
            DeleteApp(selAppts[0]);
        }

        /// <summary>
        /// apt 当前选中应用
        /// </summary>
        /// <param name="apt"></param>
        private void DeleteApp(Appointment apt)
        {
           // Cancel leaves dr as neither Yes nor No, so nothing is deleted. For a series, Yes
           // removes every stored row of that series and No records only this occurrence as
           // deleted.
           DialogResult dr;
            if (apt.IsRecurring) //是否循环
            {
                dr = ShowMsg(MsgType.YesNoCancel, " 该日程是定期序列，您是否要删除该序列 \r\n 还是仅删除所选择的日程？\r\n \r\n 是 - 删除此重复序列 \r\n \r\n 否 - 仅删除选择的日程 \r\n \r\n 取消 - 放弃此操作");
                //删除该序列
                if (dr == DialogResult.Yes)
                {
                    DeleteRecurring(apt, true, false);
                }
                else if (dr == DialogResult.No)
                {
                    DeleteRecurring(apt, true, true);
                }
            }
            else
            {
                //不是循环
                dr = ShowMsg(MsgType.YesNo, " 您确定要删除所选择的日程？");
                // A plain appointment is removed by its SCHE800 key, together with its linked
                // child rows.
                if (dr == DialogResult.Yes) DeleteRecurring(apt, false, false);
            }
        }

        /// <summary>
        ///  IsOnlyCurrent 是否仅删除时间点
        /// </summary>
        /// <param name="apt"></param>
        /// <param name="IsRecurre"></param>
        /// <param name="IsOnlyCurrent"></param>
        private void DeleteRecurring(Appointment apt,bool IsRecurre,bool IsOnlyCurrent)
        {
            //删除应用
            if (IsRecurre)//循环
            {
                //完全删除
                if (!IsOnlyCurrent)
                {
                    // Every master row whose SCHE022 equals the series id is removed: the pattern
                    // plus any stored occurrence rows of that series. The filter is built by
                    // string formatting, so the id is compared as quoted text.
                    DataRow[] rows  = ((DataSet)bdsMaster.DataSource).Tables["s_scher"].Select(string.Format("SCHE022='{0}'", apt.RecurrenceInfo.Id));//查找应用
                    foreach (DataRow row in rows)
                    {
                        // Child rows are looked up through the parent's SCHE800 before
                        // row.Delete() runs. Reading a column of a row already marked Deleted
                        // throws DeletedRowInaccessibleException, so this order must be kept.
                        DataRow[] awokRows = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Select(string.Format("AWOE700='{0}'", row["SCHE800"]));
                        foreach (DataRow awokRow in awokRows)
                        {
                            awokRow.Delete();
                        }
                        DataRow[] fileRows = ((DataSet)bdsFiles.DataSource).Tables["c_files"].Select(string.Format("FILE700='{0}'", row["SCHE800"]));
                        foreach (DataRow fileRow in fileRows)
                        {
                            fileRow.Delete();
                        }
                        DataRow[] manRows = ((DataSet)bdsHUMAS.DataSource).Tables["h_humas"].Select(string.Format("HUMS700='{0}'", row["SCHE800"]));
                        foreach (DataRow manRow in manRows)
                        {
                            manRow.Delete();
                        }

                        row.Delete();
                    }
                }
                else//保留
                {
                    // Looks for a stored row for just this occurrence, with the same series id and
                    // SCHE023 equal to its RecurrenceIndex. E.g. an occurrence with
                    // RecurrenceIndex 3 matches a row with SCHE023 = 3.
                    DataRow[] delRows = ((DataSet)bdsMaster.DataSource).Tables["s_scher"].Select(string.Format("SCHE022='{0}' and SCHE023 ={1}", apt.RecurrenceInfo.Id, apt.RecurrenceIndex));//查找
                    if (delRows.Length > 0) //记录存在标志删除
                    {
                        // An existing occurrence row is kept but retyped to DeletedOccurrence in
                        // SCHE011; only the first match is changed.
                        delRows[0]["SCHE011"] = (int)AppointmentType.DeletedOccurrence; 
                    }
                    else //不存在新增
                    {
                        // With no stored row, a new row is built by copying columns from the
                        // pattern. The pattern is the first row of this series whose SCHE011
                        // equals AppointmentType.Pattern.
                        DataRow appRow = ((DataSet)bdsMaster.DataSource).Tables["s_scher"].NewRow();
                        DataRow[] oleRows = ((DataSet)bdsMaster.DataSource).Tables["s_scher"].Select(string.Format("SCHE022='{0}' and SCHE011 ={1}", apt.RecurrenceInfo.Id,(int)AppointmentType.Pattern));
                        //查找Pattern
                        Guid guApp = Guid.NewGuid(); //临时变量
                        // A fresh Guid becomes this row's own SCHE800 key, so the new row shares
                        // no child rows with the pattern.
                        appRow["SCHE800"] = guApp;
                        appRow["SCHE700"] = oleRows[0]["SCHE700"];
                        appRow["SCHE001"] = oleRows[0]["SCHE001"];
                        appRow["SCHE002"] = oleRows[0]["SCHE002"];
                        appRow["SCHE003"] = oleRows[0]["SCHE003"];
                        appRow["SCHE004"] = oleRows[0]["SCHE004"];
                        appRow["SCHE005"] = oleRows[0]["SCHE005"];
                        appRow["SCHE006"] = oleRows[0]["SCHE006"];
                        appRow["SCHE007"] = oleRows[0]["SCHE007"];
                        appRow["SCHE008"] = oleRows[0]["SCHE008"];
                        appRow["SCHE009"] = oleRows[0]["SCHE009"];
                        appRow["SCHE010"] = oleRows[0]["SCHE010"];
                        appRow["SCHE011"] = (int)AppointmentType.DeletedOccurrence;
                        appRow["SCHE014"] = oleRows[0]["SCHE014"];
                        appRow["SCHE015"] = oleRows[0]["SCHE015"];
                        appRow["SCHE016"] = oleRows[0]["SCHE016"];
                        appRow["SCHE017"] = oleRows[0]["SCHE017"];
                        appRow["SCHE018"] = oleRows[0]["SCHE018"];
                        appRow["SCHE019"] = oleRows[0]["SCHE019"];
                        //创建临时特殊requencelnfo
                        string strXmlSetting = "<RecurrenceInfo ";
                        // Builds a minimal recurrence element that carries only the series id and
                        // the index. E.g. id x and index 3 give <RecurrenceInfo Id = "x" Index =
                        // "3" />.
                        strXmlSetting += string.Format("Id = \"{0}\" ", apt.RecurrenceInfo.Id);
                        strXmlSetting += string.Format("Index = \"{0}\" ", apt.RecurrenceIndex);
                        strXmlSetting += "/>";
                        appRow["SCHE021"] = strXmlSetting;
                        // SCHE022 and SCHE023 are filled so the lookup above finds this row if the
                        // same occurrence is deleted again.
                        appRow["SCHE022"] = apt.RecurrenceInfo.Id;
                        appRow["SCHE023"] = apt.RecurrenceIndex;
                        ((DataSet)bdsMaster.DataSource).Tables["s_scher"].Rows.Add(appRow);

                    }

                    // The only reminders removed here are for this appointment on the occurrence's
                    // own date (AWOE008, whatever days ahead it reminds), compared as a short date
                    // string. Reminders on other dates in the series are kept.
                    DataRow[] awokRows = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Select(string.Format("AWOE700='{0}' and AWOE008='{1}'", apt.CustomFields["SCHE800"], apt.Start.ToShortDateString()));
                    foreach (DataRow awokRow in awokRows)
                    {
                        awokRow.Delete();
                    }
                }
            }
            else//未循环
            {
                // Matches the master rows by the appointment's SCHE800 key. The same cascade as in
                // the series branch then removes the linked c_awoke, c_files and h_humas rows
                // before the row itself.
                DataRow[] rows = ((DataSet)bdsMaster.DataSource).Tables["s_scher"].Select(string.Format("SCHE800='{0}'", apt.CustomFields["SCHE800"]));//查找应用
                foreach (DataRow row in rows)
                {
                    DataRow[] awokRows = ((DataSet)bdsC_AWOKE.DataSource).Tables["c_awoke"].Select(string.Format("AWOE700='{0}'", row["SCHE800"]));
                    foreach (DataRow awokRow in awokRows)
                    {
                        awokRow.Delete();
                    }
                    DataRow[] fileRows = ((DataSet)bdsFiles.DataSource).Tables["c_files"].Select(string.Format("FILE700='{0}'", row["SCHE800"]));
                    foreach (DataRow fileRow in fileRows)
                    {
                        fileRow.Delete();
                    }
                    DataRow[] manRows = ((DataSet)bdsHUMAS.DataSource).Tables["h_humas"].Select(string.Format("HUMS700='{0}'", row["SCHE800"]));
                    foreach (DataRow manRow in manRows)
                    {
                        manRow.Delete();
                    }

                    row.Delete();
                }   
            }
            // EndEdit commits any pending edit on each binding source before AcceptChanges.
            // AcceptChanges then drops the rows marked Deleted and turns added or retyped rows
            // into unchanged ones.
            this.bdsMaster.EndEdit();
            this.bdsFiles.EndEdit();
            bdsHUMAS.EndEdit();
            bdsC_AWOKE.EndEdit();
            ((DataSet)bdsMaster.DataSource).Tables[bdsMaster.DataMember].AcceptChanges();
            ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].AcceptChanges();
            ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].AcceptChanges();
            ((DataSet)bdsC_AWOKE.DataSource).Tables[bdsC_AWOKE.DataMember].AcceptChanges();

            // Each data set is written whole to the user-data folder under a fixed upper-case
            // name; e.g. the master set goes to XmlUserDataPath + "S_SCHER.XML". The master set is
            // saved first and the c_awoke set last.
            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsMaster.DataSource, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "S_SCHER"));//保存文件                 
            ((DataSet)bdsMaster.DataSource).Tables[bdsMaster.DataMember].AcceptChanges();

            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsFiles.DataSource, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "C_FILES"));//保存文件                 
            ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].AcceptChanges();

            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsHUMAS.DataSource, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "H_HUMAS"));//保存文件                 
            ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember].AcceptChanges();

            ServiceProvider.GetSysDataService().SaveXmlData((DataSet)bdsC_AWOKE.DataSource, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "C_AWOKE"));//保存文件                 
            ((DataSet)bdsC_AWOKE.DataSource).Tables[bdsC_AWOKE.DataMember].AcceptChanges();   

            //刷新备忘选择
            schedulerControl1_SelectionChanged(this, null);
        }

        /// <summary>
        /// Starts a new appointment over the current selection; e.g. a selected one-hour cell gives
        /// a one-hour appointment at that cell's start. It is not added to the storage here, and
        /// the edit handler chooses Append or Edit from what the storage reports.
        /// </summary>
        private void btnNewScheduler_Click(object sender, EventArgs e)
        {
            Appointment apt = new Appointment(schedulerControl1.SelectedInterval.Start, schedulerControl1.SelectedInterval.Duration);
            EditRecurrentAppointmentFormEventArgs ep = new EditRecurrentAppointmentFormEventArgs(apt);
            schedulerControl1_EditAppointmentFormShowing(this.schedulerControl1, ep);
        }

        private void btnDelScheduler_Click(object sender, EventArgs e)
        {
            AppointmentBaseCollection selAppts = schedulerControl1.SelectedAppointments;
           
            // Does nothing when nothing is selected. Otherwise only the first selected appointment
            // is deleted, the only one there can be with multi-select off.
            if (selAppts.Count == 0) return;

            DeleteApp(selAppts[0]);
        }

        /// <summary>
        /// Replaces the control's series-or-occurrence prompt with a YesNoCancel message: Yes edits
        /// the series pattern, No edits the chosen occurrence, and Cancel does nothing. The edit
        /// type is set just before the shared edit handler runs, because that handler reads it and
        /// then resets it.
        /// </summary>
        private void schedulerControl1_EditRecurrentAppointmentFormShowing(object sender, EditRecurrentAppointmentFormEventArgs e)
        {
            e.Handled = true;
            DialogResult dr = ShowMsg(MsgType.YesNoCancel, " 该日程是定期序列，您想修改该序列日程 \r\n 还是仅修改所选择的日程？\r\n \r\n 是 - 修改此重复序列 \r\n \r\n 否 - 仅修改选择的日程 \r\n \r\n 取消 - 放弃此操作");

            if (dr == DialogResult.Yes)
            {
                iAppointmentTypeEvent = (int)AppointmentType.Pattern;
                EditRecurrentAppointmentFormEventArgs ep = new EditRecurrentAppointmentFormEventArgs(e.Appointment.RecurrencePattern);
                schedulerControl1_EditAppointmentFormShowing(this.schedulerControl1, ep);
            }
            else if (dr == DialogResult.No)
            {
                 iAppointmentTypeEvent = (int)AppointmentType.Occurrence;
                 EditRecurrentAppointmentFormEventArgs ep = new EditRecurrentAppointmentFormEventArgs(e.Appointment);
                 schedulerControl1_EditAppointmentFormShowing(schedulerControl1, ep);
            }
            
            //刷新备忘选择
            schedulerControl1_SelectionChanged(this, null);
        }

        /// <summary>
        /// Rewrites each day header with lunar text from LunarDateLib, and the ref argument strChar
        /// comes back set by the lunar helper. The day view shows the Gregorian short date and the
        /// Chinese-form lunar day; other views show the day number, two spaces and the lunar day,
        /// e.g. 16 followed by that day's lunar text.
        /// </summary>
        private void schedulerControl1_CustomDrawDayHeader(object sender, CustomDrawObjectEventArgs e)
        {

            DayHeader header = (DayHeader)e.ObjectInfo;
            string strChar = "";
            string strLunarDay = LunarDateLib.LunarDay(header.Interval.Start,ref strChar);

            if (schedulerControl1.ActiveViewType == SchedulerViewType.Day)
            {
                string strLunarChDay = LunarDateLib.LunarChineseDay(header.Interval.Start, ref strChar);
                header.Caption = "公历: " + header.Interval.Start.ToShortDateString() + "  " + strLunarChDay;
            }
            else
                header.Caption = header.Interval.Start.Day + "  " + strLunarDay;

            // In the day view, the strChar value from the second lunar call is the one tested.
            // Only the exact value red changes the caption color.
            if (strChar == "red")
            {
                header.CaptionAppearance.ForeColor = System.Drawing.Color.Red; //颜色
            }
        }

        /// <summary>
        /// Renames only a header whose caption is exactly 星期六; every other weekday header is drawn
        /// unchanged.
        /// </summary>
        private void schedulerControl1_CustomDrawDayOfWeekHeader(object sender, CustomDrawObjectEventArgs e)
        {
            SchedulerHeader header = e.ObjectInfo as SchedulerHeader;
            if (header.Caption == "星期六")
            {
                header.Caption = "星期六/星期日";
            }
        }

        /// <summary>
        /// Recurring deletes raised by the control get the same prompt and the same Yes and No
        /// outcomes as DeleteApp. Cancel leaves all data untouched.
        /// </summary>
        private void schedulerControl1_DeleteRecurrentAppointmentFormShowing(object sender, DeleteRecurrentAppointmentFormEventArgs e)
        {
            e.Handled = true;
            Appointment apt = e.Appointment;

            DialogResult dr = ShowMsg(MsgType.YesNoCancel, " 该日程是定期序列，您是否要删除该序列 \r\n 还是仅删除所选择的日程？\r\n \r\n 是 - 删除此重复序列 \r\n \r\n 否 - 仅删除选择的日程 \r\n \r\n 取消 - 放弃此操作");
            if (dr == DialogResult.Yes)//是
            {
                DeleteRecurring(apt, true, false);
            }
            else if (dr == DialogResult.No)
            {
                DeleteRecurring(apt, true, true);
            }    
        }

        /// <summary>
        /// Non-recurring deletes coming from the storage go through DeleteRecurring with the
        /// appointment being deleted. Answering No cancels the deletion in the storage.
        /// </summary>
        private void schedulerStorage1_AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            //不是循环 
            DialogResult dr = ShowMsg(MsgType.YesNo, " 您确定要删除所选择的日程？");
            // Whatever the appointment, Yes runs the non-series branch of DeleteRecurring, which
            // finds master rows by the appointment's SCHE800 and saves all four data sets.
            if (dr == DialogResult.Yes) DeleteRecurring((Appointment)e.Object, false, false);
            else e.Cancel = true;
        }

        /// <summary>
        /// Rebuilds the side tree for the start of the selected interval. A root node carries the
        /// short date and the weekday from DateTimeLib.GetCnWeek, and one child is added per
        /// matching c_awoke row. Other methods call it with a null EventArgs to refresh after edits
        /// and deletes, and neither argument is used.
        /// </summary>
        private void schedulerControl1_SelectionChanged(object sender, EventArgs e)
        {
            // Cleared first so each refresh leaves exactly one root node.
            if (this.treeView1.Nodes.Count > 0) this.treeView1.Nodes.Clear();
            TreeNode root = new TreeNode(schedulerControl1.SelectedInterval.Start.ToShortDateString() + "  " + DateTimeLib.GetCnWeek(schedulerControl1.SelectedInterval.Start), 0, 0);
            this.treeView1.Nodes.Add(root);
            // Before GetAllAWOKE has run, only the root node is shown.
            if (dsC_AWOKE == null) return;
            
            //备忘
            DataRow[] r_M = dsC_AWOKE.Tables["c_awoke"].Select(string.Format("(AWOE001= 0 or AWOE001 = 2) and AWOE008 = '{0}'", schedulerControl1.SelectedInterval.Start.ToShortDateString()));
            // The filter keeps AWOE001 values 0 and 2 and compares AWOE008 as text with the
            // current culture's short date. A row stored in any other date format never matches.
            if (r_M.Length > 0)
            {
                foreach (DataRow row in r_M)
                {
                    // Each child shows AWOE004 with image index 1 from imageList2, while the root
                    // uses index 0.
                    TreeNode nd = new TreeNode(row["AWOE004"].ToString(), 1, 1);
                    root.Nodes.Add(nd);
                }
            }
            // Expanded so the day's children are visible without a click.
            this.treeView1.ExpandAll(); //展开
        }
        #endregion

        /// <summary>
        /// Extends the DevExpress appointment form controller with typed access to the custom SCHE
        /// fields. The unprefixed properties read and write the edited copy the form works on, and
        /// the Source-prefixed ones the original appointment. The int and bool getters unbox, so a
        /// null field or a value of another type throws; the string getters return null for a null
        /// field.
        /// </summary>
        public class MyAppointmentFormController : AppointmentFormController
        {
            public string SCHE800
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE800"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE800"] = value; }
            }

            public string SCHE700
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE700"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE700"] = value; }
            }
            public string SCHE002
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE002"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE002"] = value; }
            }
            public string SCHE004
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE004"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE004"] = value; }
            }
            public int SCHE006
            {
                get { return (int)EditedAppointmentCopy.CustomFields["SCHE006"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE006"] = value; }
            }
            public string SCHE007
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE007"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE007"] = value; }
            }
            public string SCHE012
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE012"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE012"] = value; }
            }
            public string SCHE014
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE014"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE014"] = value; }
            }
            public bool SCHE016
            {
                get { return (bool)EditedAppointmentCopy.CustomFields["SCHE016"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE016"] = value; }
            }
            public bool SCHE017
            {
                get { return (bool)EditedAppointmentCopy.CustomFields["SCHE017"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE017"] = value; }
            }
            public int SCHE018
            {
                get { return (int)EditedAppointmentCopy.CustomFields["SCHE018"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE018"] = value; }
            }
            public string SCHE020
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE020"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE020"] = value; }
            }
            public string SCHE003
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE003"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE003"] = value; }
            }
            public string SCHE005
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE005"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE005"] = value; }
            }
            public int SCHE023
            {
                get { return (int)EditedAppointmentCopy.CustomFields["SCHE023"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE023"] = value; }
            }
            public int SCHE024
            {
                get { return (int)EditedAppointmentCopy.CustomFields["SCHE024"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE024"] = value; }
            }
            public string SCHE025
            {
                get { return (string)EditedAppointmentCopy.CustomFields["SCHE025"]; }
                set { EditedAppointmentCopy.CustomFields["SCHE025"] = value; }
            }

            public string SourceSCHE800
            {
                get { return (string)SourceAppointment.CustomFields["SCHE800"]; }
                set { SourceAppointment.CustomFields["SCHE800"] = value; }
            }
            public string SourceSCHE700
            {
                get { return (string)SourceAppointment.CustomFields["SCHE700"]; }
                set { SourceAppointment.CustomFields["SCHE700"] = value; }
            }

            public int SourceSCHE006
            {
                get { return (int)SourceAppointment.CustomFields["SCHE006"]; }
                set { SourceAppointment.CustomFields["SCHE006"] = value; }
            }
            public string SourceSCHE007
            {
                get { return (string)SourceAppointment.CustomFields["SCHE007"]; }
                set { SourceAppointment.CustomFields["SCHE007"] = value; }
            }
            public string SourceSCHE012
            {
                get { return (string)SourceAppointment.CustomFields["SCHE012"]; }
                set { SourceAppointment.CustomFields["SCHE012"] = value; }
            }
            public string SourceSCHE014
            {
                get { return (string)SourceAppointment.CustomFields["SCHE014"]; }
                set { SourceAppointment.CustomFields["SCHE014"] = value; }
            }
            public bool SourceSCHE016
            {
                get { return (bool)SourceAppointment.CustomFields["SCHE016"]; }
                set { SourceAppointment.CustomFields["SCHE016"] = value; }
            }
            public bool SourceSCHE017
            {
                get { return (bool)SourceAppointment.CustomFields["SCHE017"]; }
                set { SourceAppointment.CustomFields["SCHE017"] = value; }
            }
            public int SourceSCHE018
            {
                get { return (int)SourceAppointment.CustomFields["SCHE018"]; }
                set { SourceAppointment.CustomFields["SCHE018"] = value; }
            }
            public string SourceSCHE020
            {
                get { return (string)SourceAppointment.CustomFields["SCHE020"]; }
                set { SourceAppointment.CustomFields["SCHE020"] = value; }
            }
            public string SourceSCHE002
            {
                get { return (string)SourceAppointment.CustomFields["SCHE002"]; }
                set { SourceAppointment.CustomFields["SCHE002"] = value; }
            }
            public string SourceSCHE004
            {
                get { return (string)SourceAppointment.CustomFields["SCHE004"]; }
                set { SourceAppointment.CustomFields["SCHE004"] = value; }
            }
            public string SourceSCHE003
            {
                get { return (string)SourceAppointment.CustomFields["SCHE003"]; }
                set { SourceAppointment.CustomFields["SCHE003"] = value; }
            }
            public string SourceSCHE005
            {
                get { return (string)SourceAppointment.CustomFields["SCHE005"]; }
                set { SourceAppointment.CustomFields["SCHE005"] = value; }
            }
            public int SourceSCHE023
            {
                get { return (int)SourceAppointment.CustomFields["SCHE023"]; }
                set { SourceAppointment.CustomFields["SCHE023"] = value; }
            }
            public int SourceSCHE024
            {
                get { return (int)SourceAppointment.CustomFields["SCHE024"]; }
                set { SourceAppointment.CustomFields["SCHE024"] = value; }
            }
            public string SourceSCHE025
            {
                get { return (string)SourceAppointment.CustomFields["SCHE025"]; }
                set { SourceAppointment.CustomFields["SCHE025"] = value; }
            }
            /// <summary>
            /// Passes the control and appointment straight to the base controller; no state of its
            /// own is kept.
            /// </summary>
            public MyAppointmentFormController(SchedulerControl control, Appointment apt) : base(control, apt) { }

            /// <summary>
            /// The base comparison decides first. Failing that, twelve custom fields are compared,
            /// with strings by content; SCHE800, SCHE020, SCHE023, SCHE024 and SCHE025 are not
            /// compared here.
            /// </summary>
            public override bool IsAppointmentChanged()
            {
                if (base.IsAppointmentChanged()) return true;

                return (!(SourceSCHE700 == SCHE700) || SourceSCHE006 != SCHE006 ||
                    !(SourceSCHE007 == SCHE007) || !(SourceSCHE012 == SCHE012) || !(SourceSCHE014 == SCHE014) ||
                     SourceSCHE016 != SCHE016 || SourceSCHE017 != SCHE017 ||
                    !(SourceSCHE003 == SCHE003) || !(SourceSCHE005 == SCHE005) ||
                     SourceSCHE018 != SCHE018 ||
                    !(SourceSCHE002 == SCHE002) || !(SourceSCHE004 == SCHE004));
            }
            /// <summary>
            /// The base controller runs this when it applies changes. It copies fourteen fields
            /// from the edited copy back to the source appointment, including the SCHE800 key;
            /// SCHE023, SCHE024 and SCHE025 are not copied.
            /// </summary>
            protected override void ApplyCustomFieldsValues()
            {
                SourceSCHE800 = SCHE800;
                SourceSCHE700 = SCHE700;

                SourceSCHE006 = SCHE006;
                SourceSCHE007 = SCHE007;
                SourceSCHE012 = SCHE012;
                SourceSCHE014 = SCHE014;
                SourceSCHE016 = SCHE016;
                SourceSCHE017 = SCHE017;
                SourceSCHE018 = SCHE018;
                SourceSCHE020 = SCHE020;
                SourceSCHE003 = SCHE003;
                SourceSCHE005 = SCHE005;
                SourceSCHE002 =SCHE002;
                SourceSCHE004 =SCHE004;
            }
        }
    }
}
