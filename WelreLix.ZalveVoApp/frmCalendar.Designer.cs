namespace WelreLix.ZalveVoApp
{
    partial class frmCalendar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendar));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewScheduler = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelScheduler = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToday = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMonthView = new System.Windows.Forms.ToolStripButton();
            this.btnWeekView = new System.Windows.Forms.ToolStripButton();
            this.btnWorkWeekView = new System.Windows.Forms.ToolStripButton();
            this.btnDayView = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.pnlMainBtns.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBtns
            // 
            this.pnlMainBtns.Controls.Add(this.toolStrip1);
            this.pnlMainBtns.Size = new System.Drawing.Size(628, 39);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.schedulerControl1);
            this.splitContainer1.Size = new System.Drawing.Size(628, 424);
            this.splitContainer1.SplitterDistance = 201;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.dateNavigator1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(201, 147);
            this.panel1.TabIndex = 0;
            // 
            // dateNavigator1
            // 
            this.dateNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateNavigator1.Location = new System.Drawing.Point(0, 0);
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.SchedulerControl = this.schedulerControl1;
            this.dateNavigator1.Size = new System.Drawing.Size(201, 147);
            this.dateNavigator1.TabIndex = 0;
            this.dateNavigator1.View = DevExpress.XtraEditors.Controls.DateEditCalendarViewType.MonthInfo;
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Month;
            this.schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl1.Location = new System.Drawing.Point(0, 0);
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.OptionsBehavior.RecurrentAppointmentEditAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Occurrence;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.schedulerControl1.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsView.NavigationButtons.Visibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl1.ResourceNavigator.Visibility = DevExpress.XtraScheduler.ResourceNavigatorVisibility.Never;
            this.schedulerControl1.Size = new System.Drawing.Size(423, 424);
            this.schedulerControl1.Start = new System.DateTime(2009, 3, 16, 0, 0, 0, 0);
            this.schedulerControl1.Storage = this.schedulerStorage1;
            this.schedulerControl1.TabIndex = 0;
            this.schedulerControl1.Text = "schedulerControl1";
            this.schedulerControl1.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControl1.Views.TimelineView.Enabled = false;
            this.schedulerControl1.Views.TimelineView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl1.Views.TimelineView.ShowMoreButtons = false;
            this.schedulerControl1.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.schedulerControl1.GotoDateFormShowing += new DevExpress.XtraScheduler.GotoDateFormEventHandler(this.schedulerControl1_GotoDateFormShowing);
            this.schedulerControl1.CustomDrawDayHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.schedulerControl1_CustomDrawDayHeader);
            this.schedulerControl1.EditRecurrentAppointmentFormShowing += new DevExpress.XtraScheduler.EditRecurrentAppointmentFormEventHandler(this.schedulerControl1_EditRecurrentAppointmentFormShowing);
            this.schedulerControl1.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(this.schedulerControl1_PreparePopupMenu);
            this.schedulerControl1.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl1_EditAppointmentFormShowing);
            this.schedulerControl1.SelectionChanged += new System.EventHandler(this.schedulerControl1_SelectionChanged);
            this.schedulerControl1.CustomDrawDayOfWeekHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.schedulerControl1_CustomDrawDayOfWeekHeader);
            this.schedulerControl1.DeleteRecurrentAppointmentFormShowing += new DevExpress.XtraScheduler.DeleteRecurrentAppointmentFormEventHandler(this.schedulerControl1_DeleteRecurrentAppointmentFormShowing);
            // 
            // schedulerStorage1
            // 
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE700", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE006", "", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE007", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE012", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE014", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE016", "", DevExpress.XtraScheduler.FieldValueType.Boolean));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE017", "", DevExpress.XtraScheduler.FieldValueType.Boolean));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE018", "", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE020", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE003", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE005", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE024", "", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("SCHE025", "", DevExpress.XtraScheduler.FieldValueType.String));
            this.schedulerStorage1.Appointments.DataSource = this.bdsMaster;
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.SystemColors.Window, "无", "&None"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(190))))), "重要", "&Importance"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(213)))), ((int)(((byte)(255))))), "商务", "&Business"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(244)))), ((int)(((byte)(156))))), "个人", "&Personal"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(228)))), ((int)(((byte)(199))))), "休假", "&Vacation"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(206)))), ((int)(((byte)(147))))), "必须出席", "Must &Attend"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(244)))), ((int)(((byte)(255))))), "旅行需求", "&Travel Required"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(219)))), ((int)(((byte)(152))))), "需要准备", "&Needs Preparation"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(207)))), ((int)(((byte)(233))))), "生日", "&Birthday"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(233)))), ((int)(((byte)(223))))), "周年纪念", "&Anniversary"));
            this.schedulerStorage1.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(165))))), "通话", "Phone &Call"));
            this.schedulerStorage1.Appointments.Mappings.AllDay = "SCHE008";
            this.schedulerStorage1.Appointments.Mappings.Description = "SCHE013";
            this.schedulerStorage1.Appointments.Mappings.End = "SCHE004";
            this.schedulerStorage1.Appointments.Mappings.Label = "SCHE010";
            this.schedulerStorage1.Appointments.Mappings.Location = "SCHE009";
            this.schedulerStorage1.Appointments.Mappings.RecurrenceInfo = "SCHE021";
            this.schedulerStorage1.Appointments.Mappings.Start = "SCHE002";
            this.schedulerStorage1.Appointments.Mappings.Status = "SCHE019";
            this.schedulerStorage1.Appointments.Mappings.Subject = "SCHE001";
            this.schedulerStorage1.Appointments.Mappings.Type = "SCHE011";
            this.schedulerStorage1.AppointmentDeleting += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerStorage1_AppointmentDeleting);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewScheduler,
            this.toolStripSeparator1,
            this.btnDelScheduler,
            this.toolStripSeparator2,
            this.btnToday,
            this.toolStripSeparator3,
            this.btnMonthView,
            this.btnWeekView,
            this.btnWorkWeekView,
            this.btnDayView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(628, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewScheduler
            // 
            this.btnNewScheduler.AutoSize = false;
            this.btnNewScheduler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewScheduler.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewScheduler.Image = ((System.Drawing.Image)(resources.GetObject("btnNewScheduler.Image")));
            this.btnNewScheduler.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewScheduler.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewScheduler.Name = "btnNewScheduler";
            this.btnNewScheduler.Size = new System.Drawing.Size(50, 35);
            this.btnNewScheduler.Text = "新日程";
            this.btnNewScheduler.Click += new System.EventHandler(this.btnNewScheduler_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnDelScheduler
            // 
            this.btnDelScheduler.AutoSize = false;
            this.btnDelScheduler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelScheduler.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelScheduler.Image = ((System.Drawing.Image)(resources.GetObject("btnDelScheduler.Image")));
            this.btnDelScheduler.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelScheduler.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelScheduler.Name = "btnDelScheduler";
            this.btnDelScheduler.Size = new System.Drawing.Size(50, 35);
            this.btnDelScheduler.Text = "删除";
            this.btnDelScheduler.Click += new System.EventHandler(this.btnDelScheduler_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btnToday
            // 
            this.btnToday.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnToday.Image = ((System.Drawing.Image)(resources.GetObject("btnToday.Image")));
            this.btnToday.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnToday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(85, 36);
            this.btnToday.Text = "到今天";
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // btnMonthView
            // 
            this.btnMonthView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMonthView.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnMonthView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMonthView.Name = "btnMonthView";
            this.btnMonthView.Size = new System.Drawing.Size(53, 36);
            this.btnMonthView.Text = "月视图";
            this.btnMonthView.Click += new System.EventHandler(this.btnViewChange_Click);
            // 
            // btnWeekView
            // 
            this.btnWeekView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnWeekView.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnWeekView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWeekView.Name = "btnWeekView";
            this.btnWeekView.Size = new System.Drawing.Size(53, 36);
            this.btnWeekView.Text = "周视图";
            this.btnWeekView.Click += new System.EventHandler(this.btnViewChange_Click);
            // 
            // btnWorkWeekView
            // 
            this.btnWorkWeekView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnWorkWeekView.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnWorkWeekView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWorkWeekView.Name = "btnWorkWeekView";
            this.btnWorkWeekView.Size = new System.Drawing.Size(81, 36);
            this.btnWorkWeekView.Text = "工作周视图";
            this.btnWorkWeekView.Click += new System.EventHandler(this.btnViewChange_Click);
            // 
            // btnDayView
            // 
            this.btnDayView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDayView.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnDayView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDayView.Name = "btnDayView";
            this.btnDayView.Size = new System.Drawing.Size(53, 36);
            this.btnDayView.Text = "日视图";
            this.btnDayView.Click += new System.EventHandler(this.btnViewChange_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "ss.ico");
            this.imageList2.Images.SetKeyName(1, "s1.ico");
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList2;
            this.treeView1.Location = new System.Drawing.Point(0, 147);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(201, 277);
            this.treeView1.TabIndex = 1;
            // 
            // frmCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(628, 463);
            this.Name = "frmCalendar";
            this.Text = "日程表";
            this.Load += new System.EventHandler(this.frmCalendar_Load);
            this.Controls.SetChildIndex(this.pnlMainBtns, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.pnlMainBtns.ResumeLayout(false);
            this.pnlMainBtns.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewScheduler;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnDelScheduler;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnToday;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnDayView;
        private System.Windows.Forms.ToolStripButton btnWorkWeekView;
        private System.Windows.Forms.ToolStripButton btnWeekView;
        private System.Windows.Forms.ToolStripButton btnMonthView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TreeView treeView1;
    }
}
