/*
 * Lays out the form's group tree, search tab, contact list and detail tabs, and hooks up each
 * control's events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WelreLix.DAL;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors.Controls;
namespace WelreLix.ZalveVoApp
{
    public partial class frmHuman : BaseForm.frmBaseM
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// Layout stays suspended until every control is configured, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHuman));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("分组");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewHuman = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuBigIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelectTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGroupTree = new System.Windows.Forms.TabPage();
            this.pl2 = new System.Windows.Forms.Panel();
            this.pl1 = new System.Windows.Forms.Panel();
            this.tvGroup = new System.Windows.Forms.TreeView();
            this.treeman = new System.Windows.Forms.ImageList(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExpand = new System.Windows.Forms.Button();
            this.btnNewGroup = new System.Windows.Forms.Button();
            this.lvLabel = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnLabel = new System.Windows.Forms.Button();
            this.btnUnit = new System.Windows.Forms.Button();
            this.btnJob = new System.Windows.Forms.Button();
            this.btnGrade = new System.Windows.Forms.Button();
            this.btnLocation = new System.Windows.Forms.Button();
            this.btnContact = new System.Windows.Forms.Button();
            this.tpQuery = new System.Windows.Forms.TabPage();
            this.btnSearch = new System.Windows.Forms.Button();
            this.comboxSelect = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radiobtnAll = new System.Windows.Forms.RadioButton();
            this.radiobtnInfo = new System.Windows.Forms.RadioButton();
            this.radiobutLocation = new System.Windows.Forms.RadioButton();
            this.radiobtnJob = new System.Windows.Forms.RadioButton();
            this.radiobtnUnit = new System.Windows.Forms.RadioButton();
            this.radiobtnEmail = new System.Windows.Forms.RadioButton();
            this.radiobtnTelNum = new System.Windows.Forms.RadioButton();
            this.radiobtnName = new System.Windows.Forms.RadioButton();
            this.txtSelect = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.name = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.telphone = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ctelphone = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.jibie = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.email = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonA = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonB = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonC = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonD = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonE = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonF = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonI = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonJ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonK = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonM = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonN = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonO = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonS = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonU = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonV = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonW = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonX = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonY = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZ = new System.Windows.Forms.ToolStripButton();
            this.button8 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.edtINFO034 = new System.Windows.Forms.TextBox();
            this.edtINFO032 = new System.Windows.Forms.TextBox();
            this.edtINFO030 = new System.Windows.Forms.TextBox();
            this.edtINFO028 = new System.Windows.Forms.TextBox();
            this.edtINFO023 = new System.Windows.Forms.TextBox();
            this.edtINFO019 = new System.Windows.Forms.TextBox();
            this.edtINFO017 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.edtINFO004 = new System.Windows.Forms.TextBox();
            this.edtINFO003 = new System.Windows.Forms.TextBox();
            this.edtINFO001 = new System.Windows.Forms.TextBox();
            this.edtINFO036 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.edtINFO035 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.edtINFO033 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.edtINFO031 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.edtINFO029 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.edtINFO027 = new System.Windows.Forms.TextBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.edtINFO020 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.edtINFO018 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.edtINFO013 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.edtINFO009 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.edtINFO006 = new System.Windows.Forms.TextBox();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.edtINFO024 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvLink = new System.Windows.Forms.DataGridView();
            this.colLINK800 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.colLINK700 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.colLINK001 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.colLINK002 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.colLINK003 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.colLINK004 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lvHumas = new System.Windows.Forms.ListView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lvPictrues = new System.Windows.Forms.ListView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgvFiles = new System.Windows.Forms.DataGridView();
            this.dgvFILE002 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILE005 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILE006 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILE800 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILE700 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILE001 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFILE003 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFILE004 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlMainBtns.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpGroupTree.SuspendLayout();
            this.pl2.SuspendLayout();
            this.pl1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpQuery.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLink)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainBtns
            // 
            this.pnlMainBtns.Controls.Add(this.toolStrip1);
            this.pnlMainBtns.Size = new System.Drawing.Size(863, 38);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(863, 565);
            this.splitContainer1.SplitterDistance = 204;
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
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewHuman,
            this.toolStripSeparator1,
            this.btnDelete,
            this.toolStripDropDownButton1,
            this.toolStripSeparator2,
            this.toolSelectTxt,
            this.toolStripDropDownButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(863, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewHuman
            // 
            this.btnNewHuman.AutoSize = false;
            this.btnNewHuman.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewHuman.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewHuman.Image = ((System.Drawing.Image)(resources.GetObject("btnNewHuman.Image")));
            this.btnNewHuman.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewHuman.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewHuman.Name = "btnNewHuman";
            this.btnNewHuman.Size = new System.Drawing.Size(50, 35);
            this.btnNewHuman.Text = "新人脉";
            this.btnNewHuman.ToolTipText = "新增人脉";
            this.btnNewHuman.Click += new System.EventHandler(this.btnNewHuman_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = false;
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(50, 35);
            this.btnDelete.Text = "删除";
            this.btnDelete.ToolTipText = "删除人脉";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBigIcon,
            this.menuSmallIcon,
            this.menuTable,
            this.menuDetail});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(60, 35);
            this.toolStripDropDownButton1.Text = "查看";
            // 
            // menuBigIcon
            // 
            this.menuBigIcon.Name = "menuBigIcon";
            this.menuBigIcon.Size = new System.Drawing.Size(122, 22);
            this.menuBigIcon.Text = "大图标";
            this.menuBigIcon.Click += new System.EventHandler(this.menuBigIcon_Click);
            // 
            // menuSmallIcon
            // 
            this.menuSmallIcon.Name = "menuSmallIcon";
            this.menuSmallIcon.Size = new System.Drawing.Size(122, 22);
            this.menuSmallIcon.Text = "小图标";
            this.menuSmallIcon.Click += new System.EventHandler(this.menuSmallIcon_Click);
            // 
            // menuTable
            // 
            this.menuTable.Name = "menuTable";
            this.menuTable.Size = new System.Drawing.Size(122, 22);
            this.menuTable.Text = "列表";
            this.menuTable.Click += new System.EventHandler(this.menuTable_Click);
            // 
            // menuDetail
            // 
            this.menuDetail.Name = "menuDetail";
            this.menuDetail.Size = new System.Drawing.Size(122, 22);
            this.menuDetail.Text = "详细信息";
            this.menuDetail.Click += new System.EventHandler(this.menuDetail_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolSelectTxt
            // 
            this.toolSelectTxt.Name = "toolSelectTxt";
            this.toolSelectTxt.Size = new System.Drawing.Size(100, 38);
            this.toolSelectTxt.Text = "搜索人脉";
            this.toolSelectTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolSelectTxt_KeyPress);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(73, 35);
            this.toolStripDropDownButton2.Text = "搜索  ";
            this.toolStripDropDownButton2.Click += new System.EventHandler(this.selectHumantool);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGroupTree);
            this.tabControl1.Controls.Add(this.tpQuery);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(204, 565);
            this.tabControl1.TabIndex = 0;
            // 
            // tpGroupTree
            // 
            this.tpGroupTree.Controls.Add(this.pl2);
            this.tpGroupTree.Controls.Add(this.panel1);
            this.tpGroupTree.Location = new System.Drawing.Point(4, 21);
            this.tpGroupTree.Name = "tpGroupTree";
            this.tpGroupTree.Padding = new System.Windows.Forms.Padding(3);
            this.tpGroupTree.Size = new System.Drawing.Size(196, 540);
            this.tpGroupTree.TabIndex = 0;
            this.tpGroupTree.Text = "查看";
            this.tpGroupTree.UseVisualStyleBackColor = true;
            // 
            // pl2
            // 
            this.pl2.Controls.Add(this.pl1);
            this.pl2.Controls.Add(this.lvLabel);
            this.pl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl2.Location = new System.Drawing.Point(3, 3);
            this.pl2.Name = "pl2";
            this.pl2.Size = new System.Drawing.Size(190, 355);
            this.pl2.TabIndex = 5;
            // 
            // pl1
            // 
            this.pl1.AutoScroll = true;
            this.pl1.Controls.Add(this.tvGroup);
            this.pl1.Controls.Add(this.panel4);
            this.pl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl1.Location = new System.Drawing.Point(0, 0);
            this.pl1.Name = "pl1";
            this.pl1.Size = new System.Drawing.Size(190, 355);
            this.pl1.TabIndex = 7;
            // 
            // tvGroup
            // 
            this.tvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGroup.HideSelection = false;
            this.tvGroup.ImageIndex = 0;
            this.tvGroup.ImageList = this.treeman;
            this.tvGroup.LabelEdit = true;
            this.tvGroup.Location = new System.Drawing.Point(0, 28);
            this.tvGroup.Name = "tvGroup";
            treeNode1.Name = "Root";
            treeNode1.Tag = "00";
            treeNode1.Text = "分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGroup.SelectedImageIndex = 0;
            this.tvGroup.Size = new System.Drawing.Size(190, 327);
            this.tvGroup.TabIndex = 4;
            this.tvGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvGroup_AfterLabelEdit);
            this.tvGroup.DoubleClick += new System.EventHandler(this.tvGroup_DoubleClick);
            this.tvGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGroup_AfterSelect);
            this.tvGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvGroup_MouseDown);
            this.tvGroup.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvGroup_AfterLabelEdit);
            // 
            // treeman
            // 
            this.treeman.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeman.ImageStream")));
            this.treeman.TransparentColor = System.Drawing.Color.Transparent;
            this.treeman.Images.SetKeyName(0, "user_group.ico");
            this.treeman.Images.SetKeyName(1, "png-1735.ico");
            this.treeman.Images.SetKeyName(2, "png-1472.ico");
            this.treeman.Images.SetKeyName(3, "png-1475.ico");
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnExpand);
            this.panel4.Controls.Add(this.btnNewGroup);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(190, 28);
            this.panel4.TabIndex = 5;
            // 
            // btnExpand
            // 
            this.btnExpand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExpand.Location = new System.Drawing.Point(131, 3);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(56, 21);
            this.btnExpand.TabIndex = 1;
            this.btnExpand.Text = "展开";
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnNewGroup.Image")));
            this.btnNewGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewGroup.Location = new System.Drawing.Point(7, 4);
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(56, 21);
            this.btnNewGroup.TabIndex = 0;
            this.btnNewGroup.Text = "新组";
            this.btnNewGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewGroup.UseVisualStyleBackColor = true;
            this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
            // 
            // lvLabel
            // 
            this.lvLabel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabel.Location = new System.Drawing.Point(0, 0);
            this.lvLabel.Name = "lvLabel";
            this.lvLabel.Size = new System.Drawing.Size(190, 355);
            this.lvLabel.TabIndex = 0;
            this.lvLabel.UseCompatibleStateImageBehavior = false;
            this.lvLabel.View = System.Windows.Forms.View.Details;
            this.lvLabel.Click += new System.EventHandler(this.lvLabel_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "标签";
            this.columnHeader1.Width = 200;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGroup);
            this.panel1.Controls.Add(this.btnLabel);
            this.panel1.Controls.Add(this.btnUnit);
            this.panel1.Controls.Add(this.btnJob);
            this.panel1.Controls.Add(this.btnGrade);
            this.panel1.Controls.Add(this.btnLocation);
            this.panel1.Controls.Add(this.btnContact);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 358);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 179);
            this.panel1.TabIndex = 2;
            // 
            // btnGroup
            // 
            this.btnGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGroup.Location = new System.Drawing.Point(0, 4);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(190, 25);
            this.btnGroup.TabIndex = 6;
            this.btnGroup.Text = "分  组";
            this.btnGroup.UseVisualStyleBackColor = true;
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnLabel
            // 
            this.btnLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLabel.Location = new System.Drawing.Point(0, 29);
            this.btnLabel.Name = "btnLabel";
            this.btnLabel.Size = new System.Drawing.Size(190, 25);
            this.btnLabel.TabIndex = 5;
            this.btnLabel.Text = "标  签";
            this.btnLabel.UseVisualStyleBackColor = true;
            this.btnLabel.Click += new System.EventHandler(this.btnLabel_Click);
            // 
            // btnUnit
            // 
            this.btnUnit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnUnit.Location = new System.Drawing.Point(0, 54);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(190, 25);
            this.btnUnit.TabIndex = 4;
            this.btnUnit.Text = "单  位";
            this.btnUnit.UseVisualStyleBackColor = true;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // btnJob
            // 
            this.btnJob.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnJob.Location = new System.Drawing.Point(0, 79);
            this.btnJob.Name = "btnJob";
            this.btnJob.Size = new System.Drawing.Size(190, 25);
            this.btnJob.TabIndex = 3;
            this.btnJob.Text = "职  务";
            this.btnJob.UseVisualStyleBackColor = true;
            this.btnJob.Click += new System.EventHandler(this.btnJob_Click);
            // 
            // btnGrade
            // 
            this.btnGrade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGrade.Location = new System.Drawing.Point(0, 104);
            this.btnGrade.Name = "btnGrade";
            this.btnGrade.Size = new System.Drawing.Size(190, 25);
            this.btnGrade.TabIndex = 2;
            this.btnGrade.Text = "星  级";
            this.btnGrade.UseVisualStyleBackColor = true;
            this.btnGrade.Click += new System.EventHandler(this.btnGrade_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLocation.Location = new System.Drawing.Point(0, 129);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(190, 25);
            this.btnLocation.TabIndex = 1;
            this.btnLocation.Text = "位  置";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // btnContact
            // 
            this.btnContact.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnContact.Location = new System.Drawing.Point(0, 154);
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(190, 25);
            this.btnContact.TabIndex = 0;
            this.btnContact.Text = "联系记录";
            this.btnContact.UseVisualStyleBackColor = true;
            this.btnContact.Click += new System.EventHandler(this.btnContact_Click);
            // 
            // tpQuery
            // 
            this.tpQuery.AutoScroll = true;
            this.tpQuery.Controls.Add(this.btnSearch);
            this.tpQuery.Controls.Add(this.comboxSelect);
            this.tpQuery.Controls.Add(this.radioButton1);
            this.tpQuery.Controls.Add(this.radiobtnAll);
            this.tpQuery.Controls.Add(this.radiobtnInfo);
            this.tpQuery.Controls.Add(this.radiobutLocation);
            this.tpQuery.Controls.Add(this.radiobtnJob);
            this.tpQuery.Controls.Add(this.radiobtnUnit);
            this.tpQuery.Controls.Add(this.radiobtnEmail);
            this.tpQuery.Controls.Add(this.radiobtnTelNum);
            this.tpQuery.Controls.Add(this.radiobtnName);
            this.tpQuery.Controls.Add(this.txtSelect);
            this.tpQuery.Controls.Add(this.label1);
            this.tpQuery.Location = new System.Drawing.Point(4, 21);
            this.tpQuery.Name = "tpQuery";
            this.tpQuery.Padding = new System.Windows.Forms.Padding(3);
            this.tpQuery.Size = new System.Drawing.Size(119, 345);
            this.tpQuery.TabIndex = 1;
            this.tpQuery.Text = "搜索";
            this.tpQuery.UseVisualStyleBackColor = true;
            this.tpQuery.Click += new System.EventHandler(this.tpQuery_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(31, 338);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "搜 索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // comboxSelect
            // 
            this.comboxSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxSelect.FormattingEnabled = true;
            this.comboxSelect.Items.AddRange(new object[] {
            "昵称",
            "属相",
            "血型",
            "专业"});
            this.comboxSelect.Location = new System.Drawing.Point(51, 302);
            this.comboxSelect.Name = "comboxSelect";
            this.comboxSelect.Size = new System.Drawing.Size(113, 20);
            this.comboxSelect.TabIndex = 11;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(31, 305);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(14, 13);
            this.radioButton1.TabIndex = 10;
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radiobtnAll
            // 
            this.radiobtnAll.AutoSize = true;
            this.radiobtnAll.Location = new System.Drawing.Point(31, 280);
            this.radiobtnAll.Name = "radiobtnAll";
            this.radiobtnAll.Size = new System.Drawing.Size(47, 16);
            this.radiobtnAll.TabIndex = 9;
            this.radiobtnAll.TabStop = true;
            this.radiobtnAll.Text = "所有";
            this.radiobtnAll.UseVisualStyleBackColor = true;
            // 
            // radiobtnInfo
            // 
            this.radiobtnInfo.AutoSize = true;
            this.radiobtnInfo.Location = new System.Drawing.Point(31, 255);
            this.radiobtnInfo.Name = "radiobtnInfo";
            this.radiobtnInfo.Size = new System.Drawing.Size(71, 16);
            this.radiobtnInfo.TabIndex = 8;
            this.radiobtnInfo.TabStop = true;
            this.radiobtnInfo.Text = "备注信息";
            this.radiobtnInfo.UseVisualStyleBackColor = true;
            // 
            // radiobutLocation
            // 
            this.radiobutLocation.AutoSize = true;
            this.radiobutLocation.Location = new System.Drawing.Point(31, 230);
            this.radiobutLocation.Name = "radiobutLocation";
            this.radiobutLocation.Size = new System.Drawing.Size(71, 16);
            this.radiobutLocation.TabIndex = 7;
            this.radiobutLocation.TabStop = true;
            this.radiobutLocation.Text = "地理位置";
            this.radiobutLocation.UseVisualStyleBackColor = true;
            // 
            // radiobtnJob
            // 
            this.radiobtnJob.AutoSize = true;
            this.radiobtnJob.Location = new System.Drawing.Point(31, 205);
            this.radiobtnJob.Name = "radiobtnJob";
            this.radiobtnJob.Size = new System.Drawing.Size(71, 16);
            this.radiobtnJob.TabIndex = 6;
            this.radiobtnJob.TabStop = true;
            this.radiobtnJob.Text = "部门职务";
            this.radiobtnJob.UseVisualStyleBackColor = true;
            // 
            // radiobtnUnit
            // 
            this.radiobtnUnit.AutoSize = true;
            this.radiobtnUnit.Location = new System.Drawing.Point(31, 180);
            this.radiobtnUnit.Name = "radiobtnUnit";
            this.radiobtnUnit.Size = new System.Drawing.Size(71, 16);
            this.radiobtnUnit.TabIndex = 5;
            this.radiobtnUnit.TabStop = true;
            this.radiobtnUnit.Text = "工作单位";
            this.radiobtnUnit.UseVisualStyleBackColor = true;
            // 
            // radiobtnEmail
            // 
            this.radiobtnEmail.AutoSize = true;
            this.radiobtnEmail.Location = new System.Drawing.Point(31, 155);
            this.radiobtnEmail.Name = "radiobtnEmail";
            this.radiobtnEmail.Size = new System.Drawing.Size(71, 16);
            this.radiobtnEmail.TabIndex = 4;
            this.radiobtnEmail.TabStop = true;
            this.radiobtnEmail.Text = "电子邮件";
            this.radiobtnEmail.UseVisualStyleBackColor = true;
            // 
            // radiobtnTelNum
            // 
            this.radiobtnTelNum.AutoSize = true;
            this.radiobtnTelNum.Location = new System.Drawing.Point(31, 130);
            this.radiobtnTelNum.Name = "radiobtnTelNum";
            this.radiobtnTelNum.Size = new System.Drawing.Size(71, 16);
            this.radiobtnTelNum.TabIndex = 3;
            this.radiobtnTelNum.TabStop = true;
            this.radiobtnTelNum.Text = "电话号码";
            this.radiobtnTelNum.UseVisualStyleBackColor = true;
            // 
            // radiobtnName
            // 
            this.radiobtnName.AutoSize = true;
            this.radiobtnName.Location = new System.Drawing.Point(31, 105);
            this.radiobtnName.Name = "radiobtnName";
            this.radiobtnName.Size = new System.Drawing.Size(47, 16);
            this.radiobtnName.TabIndex = 2;
            this.radiobtnName.TabStop = true;
            this.radiobtnName.Text = "姓名";
            this.radiobtnName.UseVisualStyleBackColor = true;
            // 
            // txtSelect
            // 
            this.txtSelect.Location = new System.Drawing.Point(31, 63);
            this.txtSelect.Name = "txtSelect";
            this.txtSelect.Size = new System.Drawing.Size(100, 21);
            this.txtSelect.TabIndex = 1;
            this.txtSelect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelect_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入搜索内容：";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Controls.Add(this.toolStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(655, 165);
            this.panel2.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.name,
            this.telphone,
            this.ctelphone,
            this.jibie,
            this.email});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.LargeImageList = this.manImageList;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(655, 140);
            this.listView1.SmallImageList = this.smallManList;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader9
            // 
            this.columnHeader9.DisplayIndex = 5;
            this.columnHeader9.Width = 0;
            // 
            // name
            // 
            this.name.DisplayIndex = 0;
            this.name.Text = "姓名";
            this.name.Width = 120;
            // 
            // telphone
            // 
            this.telphone.DisplayIndex = 1;
            this.telphone.Text = "电话";
            this.telphone.Width = 120;
            // 
            // ctelphone
            // 
            this.ctelphone.DisplayIndex = 2;
            this.ctelphone.Text = "办公电话";
            this.ctelphone.Width = 120;
            // 
            // jibie
            // 
            this.jibie.DisplayIndex = 3;
            this.jibie.Text = "重要级别";
            this.jibie.Width = 100;
            // 
            // email
            // 
            this.email.DisplayIndex = 4;
            this.email.Text = "电子邮件";
            this.email.Width = 120;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAll,
            this.toolStripButtonA,
            this.toolStripButtonB,
            this.toolStripButtonC,
            this.toolStripButtonD,
            this.toolStripButtonE,
            this.toolStripButtonF,
            this.toolStripButtonG,
            this.toolStripButtonH,
            this.toolStripButtonI,
            this.toolStripButtonJ,
            this.toolStripButtonK,
            this.toolStripButtonL,
            this.toolStripButtonM,
            this.toolStripButtonN,
            this.toolStripButtonO,
            this.toolStripButtonP,
            this.toolStripButtonQ,
            this.toolStripButtonR,
            this.toolStripButtonS,
            this.toolStripButtonT,
            this.toolStripButtonU,
            this.toolStripButtonV,
            this.toolStripButtonW,
            this.toolStripButtonX,
            this.toolStripButtonY,
            this.toolStripButtonZ});
            this.toolStrip2.Location = new System.Drawing.Point(0, 140);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(655, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripBtnAll
            // 
            this.toolStripBtnAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAll.Image")));
            this.toolStripBtnAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAll.Name = "toolStripBtnAll";
            this.toolStripBtnAll.Size = new System.Drawing.Size(35, 22);
            this.toolStripBtnAll.Text = "全部";
            this.toolStripBtnAll.Click += new System.EventHandler(this.toolStripBtnAll_Click);
            // 
            // toolStripButtonA
            // 
            this.toolStripButtonA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonA.Image")));
            this.toolStripButtonA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonA.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonA.Name = "toolStripButtonA";
            this.toolStripButtonA.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonA.Text = "A";
            this.toolStripButtonA.Click += new System.EventHandler(this.toolStripButtonA_Click);
            // 
            // toolStripButtonB
            // 
            this.toolStripButtonB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonB.Image")));
            this.toolStripButtonB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonB.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonB.Name = "toolStripButtonB";
            this.toolStripButtonB.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonB.Text = "B";
            this.toolStripButtonB.Click += new System.EventHandler(this.toolStripButtonB_Click);
            // 
            // toolStripButtonC
            // 
            this.toolStripButtonC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonC.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonC.Image")));
            this.toolStripButtonC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonC.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonC.Name = "toolStripButtonC";
            this.toolStripButtonC.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonC.Text = "C";
            this.toolStripButtonC.Click += new System.EventHandler(this.toolStripButtonC_Click);
            // 
            // toolStripButtonD
            // 
            this.toolStripButtonD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonD.Image")));
            this.toolStripButtonD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonD.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonD.Name = "toolStripButtonD";
            this.toolStripButtonD.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonD.Text = "D";
            this.toolStripButtonD.Click += new System.EventHandler(this.toolStripButtonD_Click);
            // 
            // toolStripButtonE
            // 
            this.toolStripButtonE.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonE.Image")));
            this.toolStripButtonE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonE.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonE.Name = "toolStripButtonE";
            this.toolStripButtonE.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonE.Text = "E";
            this.toolStripButtonE.Click += new System.EventHandler(this.toolStripButtonE_Click);
            // 
            // toolStripButtonF
            // 
            this.toolStripButtonF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonF.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonF.Image")));
            this.toolStripButtonF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonF.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonF.Name = "toolStripButtonF";
            this.toolStripButtonF.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonF.Text = "F";
            this.toolStripButtonF.Click += new System.EventHandler(this.toolStripButtonF_Click);
            // 
            // toolStripButtonG
            // 
            this.toolStripButtonG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonG.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonG.Image")));
            this.toolStripButtonG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonG.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonG.Name = "toolStripButtonG";
            this.toolStripButtonG.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonG.Text = "G";
            this.toolStripButtonG.Click += new System.EventHandler(this.toolStripButtonG_Click);
            // 
            // toolStripButtonH
            // 
            this.toolStripButtonH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonH.Image")));
            this.toolStripButtonH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonH.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonH.Name = "toolStripButtonH";
            this.toolStripButtonH.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonH.Text = "H";
            this.toolStripButtonH.Click += new System.EventHandler(this.toolStripButtonH_Click);
            // 
            // toolStripButtonI
            // 
            this.toolStripButtonI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonI.Image")));
            this.toolStripButtonI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonI.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonI.Name = "toolStripButtonI";
            this.toolStripButtonI.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonI.Text = "I";
            this.toolStripButtonI.Click += new System.EventHandler(this.toolStripButtonI_Click);
            // 
            // toolStripButtonJ
            // 
            this.toolStripButtonJ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonJ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonJ.Image")));
            this.toolStripButtonJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonJ.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonJ.Name = "toolStripButtonJ";
            this.toolStripButtonJ.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonJ.Text = "J";
            this.toolStripButtonJ.Click += new System.EventHandler(this.toolStripButtonJ_Click);
            // 
            // toolStripButtonK
            // 
            this.toolStripButtonK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonK.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonK.Image")));
            this.toolStripButtonK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonK.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonK.Name = "toolStripButtonK";
            this.toolStripButtonK.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonK.Text = "K";
            this.toolStripButtonK.Click += new System.EventHandler(this.toolStripButtonK_Click);
            // 
            // toolStripButtonL
            // 
            this.toolStripButtonL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonL.Image")));
            this.toolStripButtonL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonL.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonL.Name = "toolStripButtonL";
            this.toolStripButtonL.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonL.Text = "L";
            this.toolStripButtonL.Click += new System.EventHandler(this.toolStripButtonL_Click);
            // 
            // toolStripButtonM
            // 
            this.toolStripButtonM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonM.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonM.Image")));
            this.toolStripButtonM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonM.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonM.Name = "toolStripButtonM";
            this.toolStripButtonM.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonM.Text = "M";
            this.toolStripButtonM.Click += new System.EventHandler(this.toolStripButtonM_Click);
            // 
            // toolStripButtonN
            // 
            this.toolStripButtonN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonN.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonN.Image")));
            this.toolStripButtonN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonN.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonN.Name = "toolStripButtonN";
            this.toolStripButtonN.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonN.Text = "N";
            this.toolStripButtonN.Click += new System.EventHandler(this.toolStripButtonN_Click);
            // 
            // toolStripButtonO
            // 
            this.toolStripButtonO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonO.Image")));
            this.toolStripButtonO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonO.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonO.Name = "toolStripButtonO";
            this.toolStripButtonO.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonO.Text = "O";
            this.toolStripButtonO.Click += new System.EventHandler(this.toolStripButtonO_Click);
            // 
            // toolStripButtonP
            // 
            this.toolStripButtonP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonP.Image")));
            this.toolStripButtonP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonP.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonP.Name = "toolStripButtonP";
            this.toolStripButtonP.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonP.Text = "P";
            this.toolStripButtonP.Click += new System.EventHandler(this.toolStripButtonP_Click);
            // 
            // toolStripButtonQ
            // 
            this.toolStripButtonQ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonQ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQ.Image")));
            this.toolStripButtonQ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQ.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonQ.Name = "toolStripButtonQ";
            this.toolStripButtonQ.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonQ.Text = "Q";
            this.toolStripButtonQ.Click += new System.EventHandler(this.toolStripButtonQ_Click);
            // 
            // toolStripButtonR
            // 
            this.toolStripButtonR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonR.Image")));
            this.toolStripButtonR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonR.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonR.Name = "toolStripButtonR";
            this.toolStripButtonR.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonR.Text = "R";
            this.toolStripButtonR.Click += new System.EventHandler(this.toolStripButtonR_Click);
            // 
            // toolStripButtonS
            // 
            this.toolStripButtonS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonS.Image")));
            this.toolStripButtonS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonS.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonS.Name = "toolStripButtonS";
            this.toolStripButtonS.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonS.Text = "S";
            this.toolStripButtonS.Click += new System.EventHandler(this.toolStripButtonS_Click);
            // 
            // toolStripButtonT
            // 
            this.toolStripButtonT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonT.Image")));
            this.toolStripButtonT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonT.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonT.Name = "toolStripButtonT";
            this.toolStripButtonT.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonT.Text = "T";
            this.toolStripButtonT.Click += new System.EventHandler(this.toolStripButtonT_Click);
            // 
            // toolStripButtonU
            // 
            this.toolStripButtonU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonU.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonU.Image")));
            this.toolStripButtonU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonU.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonU.Name = "toolStripButtonU";
            this.toolStripButtonU.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonU.Text = "U";
            this.toolStripButtonU.Click += new System.EventHandler(this.toolStripButtonU_Click);
            // 
            // toolStripButtonV
            // 
            this.toolStripButtonV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonV.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonV.Image")));
            this.toolStripButtonV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonV.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonV.Name = "toolStripButtonV";
            this.toolStripButtonV.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonV.Text = "V";
            this.toolStripButtonV.Click += new System.EventHandler(this.toolStripButtonV_Click);
            // 
            // toolStripButtonW
            // 
            this.toolStripButtonW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonW.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonW.Image")));
            this.toolStripButtonW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonW.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonW.Name = "toolStripButtonW";
            this.toolStripButtonW.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonW.Text = "W";
            this.toolStripButtonW.Click += new System.EventHandler(this.toolStripButtonW_Click);
            // 
            // toolStripButtonX
            // 
            this.toolStripButtonX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonX.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonX.Image")));
            this.toolStripButtonX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonX.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonX.Name = "toolStripButtonX";
            this.toolStripButtonX.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonX.Text = "X";
            this.toolStripButtonX.Click += new System.EventHandler(this.toolStripButtonX_Click);
            // 
            // toolStripButtonY
            // 
            this.toolStripButtonY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonY.Image")));
            this.toolStripButtonY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonY.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonY.Name = "toolStripButtonY";
            this.toolStripButtonY.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonY.Text = "Y";
            this.toolStripButtonY.Click += new System.EventHandler(this.toolStripButtonY_Click);
            // 
            // toolStripButtonZ
            // 
            this.toolStripButtonZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZ.Image")));
            this.toolStripButtonZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZ.Margin = new System.Windows.Forms.Padding(-2, 1, -2, 2);
            this.toolStripButtonZ.Name = "toolStripButtonZ";
            this.toolStripButtonZ.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZ.Text = "Z";
            this.toolStripButtonZ.Click += new System.EventHandler(this.toolStripButtonZ_Click);
            // 
            // button8
            // 
            this.button8.Dock = System.Windows.Forms.DockStyle.Top;
            this.button8.Location = new System.Drawing.Point(0, 0);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(655, 16);
            this.button8.TabIndex = 1;
            this.button8.Text = "∧";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl2);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 165);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(655, 400);
            this.panel3.TabIndex = 2;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 16);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(655, 384);
            this.tabControl2.TabIndex = 2;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.edtINFO034);
            this.tabPage1.Controls.Add(this.edtINFO032);
            this.tabPage1.Controls.Add(this.edtINFO030);
            this.tabPage1.Controls.Add(this.edtINFO028);
            this.tabPage1.Controls.Add(this.edtINFO023);
            this.tabPage1.Controls.Add(this.edtINFO019);
            this.tabPage1.Controls.Add(this.edtINFO017);
            this.tabPage1.Controls.Add(this.textBox17);
            this.tabPage1.Controls.Add(this.edtINFO004);
            this.tabPage1.Controls.Add(this.edtINFO003);
            this.tabPage1.Controls.Add(this.edtINFO001);
            this.tabPage1.Controls.Add(this.edtINFO036);
            this.tabPage1.Controls.Add(this.textBox13);
            this.tabPage1.Controls.Add(this.textBox48);
            this.tabPage1.Controls.Add(this.edtINFO035);
            this.tabPage1.Controls.Add(this.textBox12);
            this.tabPage1.Controls.Add(this.textBox47);
            this.tabPage1.Controls.Add(this.edtINFO033);
            this.tabPage1.Controls.Add(this.textBox11);
            this.tabPage1.Controls.Add(this.textBox46);
            this.tabPage1.Controls.Add(this.edtINFO031);
            this.tabPage1.Controls.Add(this.textBox10);
            this.tabPage1.Controls.Add(this.textBox45);
            this.tabPage1.Controls.Add(this.edtINFO029);
            this.tabPage1.Controls.Add(this.textBox9);
            this.tabPage1.Controls.Add(this.textBox44);
            this.tabPage1.Controls.Add(this.edtINFO027);
            this.tabPage1.Controls.Add(this.textBox43);
            this.tabPage1.Controls.Add(this.edtINFO020);
            this.tabPage1.Controls.Add(this.textBox8);
            this.tabPage1.Controls.Add(this.textBox42);
            this.tabPage1.Controls.Add(this.edtINFO018);
            this.tabPage1.Controls.Add(this.textBox7);
            this.tabPage1.Controls.Add(this.textBox41);
            this.tabPage1.Controls.Add(this.edtINFO013);
            this.tabPage1.Controls.Add(this.textBox6);
            this.tabPage1.Controls.Add(this.textBox40);
            this.tabPage1.Controls.Add(this.edtINFO009);
            this.tabPage1.Controls.Add(this.textBox5);
            this.tabPage1.Controls.Add(this.textBox39);
            this.tabPage1.Controls.Add(this.edtINFO006);
            this.tabPage1.Controls.Add(this.textBox38);
            this.tabPage1.Controls.Add(this.edtINFO024);
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(647, 359);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常用信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // edtINFO034
            // 
            this.edtINFO034.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO034.Location = new System.Drawing.Point(70, 300);
            this.edtINFO034.Name = "edtINFO034";
            this.edtINFO034.ReadOnly = true;
            this.edtINFO034.Size = new System.Drawing.Size(252, 21);
            this.edtINFO034.TabIndex = 10;
            // 
            // edtINFO032
            // 
            this.edtINFO032.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO032.Location = new System.Drawing.Point(70, 271);
            this.edtINFO032.Name = "edtINFO032";
            this.edtINFO032.ReadOnly = true;
            this.edtINFO032.Size = new System.Drawing.Size(252, 21);
            this.edtINFO032.TabIndex = 9;
            // 
            // edtINFO030
            // 
            this.edtINFO030.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO030.Location = new System.Drawing.Point(70, 242);
            this.edtINFO030.Name = "edtINFO030";
            this.edtINFO030.ReadOnly = true;
            this.edtINFO030.Size = new System.Drawing.Size(252, 21);
            this.edtINFO030.TabIndex = 8;
            // 
            // edtINFO028
            // 
            this.edtINFO028.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO028.Location = new System.Drawing.Point(70, 213);
            this.edtINFO028.Name = "edtINFO028";
            this.edtINFO028.ReadOnly = true;
            this.edtINFO028.Size = new System.Drawing.Size(252, 21);
            this.edtINFO028.TabIndex = 7;
            // 
            // edtINFO023
            // 
            this.edtINFO023.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO023.Location = new System.Drawing.Point(70, 184);
            this.edtINFO023.Name = "edtINFO023";
            this.edtINFO023.ReadOnly = true;
            this.edtINFO023.Size = new System.Drawing.Size(252, 21);
            this.edtINFO023.TabIndex = 6;
            // 
            // edtINFO019
            // 
            this.edtINFO019.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO019.Location = new System.Drawing.Point(70, 155);
            this.edtINFO019.Name = "edtINFO019";
            this.edtINFO019.ReadOnly = true;
            this.edtINFO019.Size = new System.Drawing.Size(252, 21);
            this.edtINFO019.TabIndex = 5;
            // 
            // edtINFO017
            // 
            this.edtINFO017.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO017.Location = new System.Drawing.Point(70, 126);
            this.edtINFO017.Name = "edtINFO017";
            this.edtINFO017.ReadOnly = true;
            this.edtINFO017.Size = new System.Drawing.Size(252, 21);
            this.edtINFO017.TabIndex = 4;
            // 
            // textBox17
            // 
            this.textBox17.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox17.Location = new System.Drawing.Point(70, 97);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(252, 21);
            this.textBox17.TabIndex = 3;
            // 
            // edtINFO004
            // 
            this.edtINFO004.AcceptsTab = true;
            this.edtINFO004.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO004.Location = new System.Drawing.Point(70, 68);
            this.edtINFO004.Name = "edtINFO004";
            this.edtINFO004.ReadOnly = true;
            this.edtINFO004.Size = new System.Drawing.Size(252, 21);
            this.edtINFO004.TabIndex = 2;
            // 
            // edtINFO003
            // 
            this.edtINFO003.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO003.Location = new System.Drawing.Point(70, 39);
            this.edtINFO003.Name = "edtINFO003";
            this.edtINFO003.ReadOnly = true;
            this.edtINFO003.Size = new System.Drawing.Size(252, 21);
            this.edtINFO003.TabIndex = 1;
            // 
            // edtINFO001
            // 
            this.edtINFO001.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO001.Location = new System.Drawing.Point(70, 10);
            this.edtINFO001.Name = "edtINFO001";
            this.edtINFO001.ReadOnly = true;
            this.edtINFO001.Size = new System.Drawing.Size(252, 21);
            this.edtINFO001.TabIndex = 0;
            // 
            // edtINFO036
            // 
            this.edtINFO036.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO036.Location = new System.Drawing.Point(70, 329);
            this.edtINFO036.Name = "edtINFO036";
            this.edtINFO036.ReadOnly = true;
            this.edtINFO036.Size = new System.Drawing.Size(571, 21);
            this.edtINFO036.TabIndex = 22;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(3, 329);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(68, 21);
            this.textBox13.TabIndex = 0;
            this.textBox13.TabStop = false;
            this.textBox13.Text = "备注";
            // 
            // textBox48
            // 
            this.textBox48.Location = new System.Drawing.Point(323, 300);
            this.textBox48.Name = "textBox48";
            this.textBox48.ReadOnly = true;
            this.textBox48.Size = new System.Drawing.Size(71, 21);
            this.textBox48.TabIndex = 0;
            this.textBox48.TabStop = false;
            this.textBox48.Text = "兴趣爱好";
            // 
            // edtINFO035
            // 
            this.edtINFO035.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO035.Location = new System.Drawing.Point(393, 300);
            this.edtINFO035.Name = "edtINFO035";
            this.edtINFO035.ReadOnly = true;
            this.edtINFO035.Size = new System.Drawing.Size(248, 21);
            this.edtINFO035.TabIndex = 21;
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(3, 300);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(68, 21);
            this.textBox12.TabIndex = 0;
            this.textBox12.TabStop = false;
            this.textBox12.Text = "工作经历";
            // 
            // textBox47
            // 
            this.textBox47.Location = new System.Drawing.Point(323, 271);
            this.textBox47.Name = "textBox47";
            this.textBox47.ReadOnly = true;
            this.textBox47.Size = new System.Drawing.Size(71, 21);
            this.textBox47.TabIndex = 0;
            this.textBox47.TabStop = false;
            this.textBox47.Text = "籍贯";
            // 
            // edtINFO033
            // 
            this.edtINFO033.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO033.Location = new System.Drawing.Point(393, 271);
            this.edtINFO033.Name = "edtINFO033";
            this.edtINFO033.ReadOnly = true;
            this.edtINFO033.Size = new System.Drawing.Size(248, 21);
            this.edtINFO033.TabIndex = 20;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(3, 271);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(68, 21);
            this.textBox11.TabIndex = 0;
            this.textBox11.TabStop = false;
            this.textBox11.Text = "专业";
            // 
            // textBox46
            // 
            this.textBox46.Location = new System.Drawing.Point(323, 242);
            this.textBox46.Name = "textBox46";
            this.textBox46.ReadOnly = true;
            this.textBox46.Size = new System.Drawing.Size(71, 21);
            this.textBox46.TabIndex = 0;
            this.textBox46.TabStop = false;
            this.textBox46.Text = "毕业院校";
            // 
            // edtINFO031
            // 
            this.edtINFO031.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO031.Location = new System.Drawing.Point(393, 242);
            this.edtINFO031.Name = "edtINFO031";
            this.edtINFO031.ReadOnly = true;
            this.edtINFO031.Size = new System.Drawing.Size(248, 21);
            this.edtINFO031.TabIndex = 19;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(3, 242);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(68, 21);
            this.textBox10.TabIndex = 0;
            this.textBox10.TabStop = false;
            this.textBox10.Text = "血型";
            // 
            // textBox45
            // 
            this.textBox45.Location = new System.Drawing.Point(323, 213);
            this.textBox45.Name = "textBox45";
            this.textBox45.ReadOnly = true;
            this.textBox45.Size = new System.Drawing.Size(71, 21);
            this.textBox45.TabIndex = 0;
            this.textBox45.TabStop = false;
            this.textBox45.Text = "民族";
            // 
            // edtINFO029
            // 
            this.edtINFO029.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO029.Location = new System.Drawing.Point(393, 213);
            this.edtINFO029.Name = "edtINFO029";
            this.edtINFO029.ReadOnly = true;
            this.edtINFO029.Size = new System.Drawing.Size(248, 21);
            this.edtINFO029.TabIndex = 18;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(3, 213);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(68, 21);
            this.textBox9.TabIndex = 0;
            this.textBox9.TabStop = false;
            this.textBox9.Text = "属相";
            // 
            // textBox44
            // 
            this.textBox44.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox44.Location = new System.Drawing.Point(323, 184);
            this.textBox44.Name = "textBox44";
            this.textBox44.ReadOnly = true;
            this.textBox44.Size = new System.Drawing.Size(71, 21);
            this.textBox44.TabIndex = 0;
            this.textBox44.TabStop = false;
            this.textBox44.Text = "星座";
            // 
            // edtINFO027
            // 
            this.edtINFO027.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO027.Location = new System.Drawing.Point(393, 184);
            this.edtINFO027.Name = "edtINFO027";
            this.edtINFO027.ReadOnly = true;
            this.edtINFO027.Size = new System.Drawing.Size(248, 21);
            this.edtINFO027.TabIndex = 17;
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(323, 155);
            this.textBox43.Name = "textBox43";
            this.textBox43.ReadOnly = true;
            this.textBox43.Size = new System.Drawing.Size(71, 21);
            this.textBox43.TabIndex = 0;
            this.textBox43.TabStop = false;
            this.textBox43.Text = "联系地址";
            // 
            // edtINFO020
            // 
            this.edtINFO020.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO020.Location = new System.Drawing.Point(393, 155);
            this.edtINFO020.Name = "edtINFO020";
            this.edtINFO020.ReadOnly = true;
            this.edtINFO020.Size = new System.Drawing.Size(248, 21);
            this.edtINFO020.TabIndex = 16;
            // 
            // textBox8
            // 
            this.textBox8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox8.Location = new System.Drawing.Point(3, 184);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(68, 21);
            this.textBox8.TabIndex = 0;
            this.textBox8.TabStop = false;
            this.textBox8.Text = "昵称";
            // 
            // textBox42
            // 
            this.textBox42.Location = new System.Drawing.Point(323, 126);
            this.textBox42.Name = "textBox42";
            this.textBox42.ReadOnly = true;
            this.textBox42.Size = new System.Drawing.Size(71, 21);
            this.textBox42.TabIndex = 0;
            this.textBox42.TabStop = false;
            this.textBox42.Text = "省份";
            // 
            // edtINFO018
            // 
            this.edtINFO018.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO018.Location = new System.Drawing.Point(393, 126);
            this.edtINFO018.Name = "edtINFO018";
            this.edtINFO018.ReadOnly = true;
            this.edtINFO018.Size = new System.Drawing.Size(248, 21);
            this.edtINFO018.TabIndex = 15;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(3, 155);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(68, 21);
            this.textBox7.TabIndex = 0;
            this.textBox7.TabStop = false;
            this.textBox7.Text = "城市";
            // 
            // textBox41
            // 
            this.textBox41.Location = new System.Drawing.Point(323, 97);
            this.textBox41.Name = "textBox41";
            this.textBox41.ReadOnly = true;
            this.textBox41.Size = new System.Drawing.Size(71, 21);
            this.textBox41.TabIndex = 0;
            this.textBox41.TabStop = false;
            this.textBox41.Text = "电子邮件";
            // 
            // edtINFO013
            // 
            this.edtINFO013.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO013.Location = new System.Drawing.Point(393, 97);
            this.edtINFO013.Name = "edtINFO013";
            this.edtINFO013.ReadOnly = true;
            this.edtINFO013.Size = new System.Drawing.Size(248, 21);
            this.edtINFO013.TabIndex = 14;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(3, 126);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(68, 21);
            this.textBox6.TabIndex = 0;
            this.textBox6.TabStop = false;
            this.textBox6.Text = "国家";
            // 
            // textBox40
            // 
            this.textBox40.Location = new System.Drawing.Point(323, 68);
            this.textBox40.Name = "textBox40";
            this.textBox40.ReadOnly = true;
            this.textBox40.Size = new System.Drawing.Size(71, 21);
            this.textBox40.TabIndex = 0;
            this.textBox40.TabStop = false;
            this.textBox40.Text = "移动电话";
            // 
            // edtINFO009
            // 
            this.edtINFO009.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO009.Location = new System.Drawing.Point(393, 68);
            this.edtINFO009.Name = "edtINFO009";
            this.edtINFO009.ReadOnly = true;
            this.edtINFO009.Size = new System.Drawing.Size(248, 21);
            this.edtINFO009.TabIndex = 13;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(3, 97);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(68, 21);
            this.textBox5.TabIndex = 0;
            this.textBox5.TabStop = false;
            this.textBox5.Text = "联系时间";
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(323, 39);
            this.textBox39.Name = "textBox39";
            this.textBox39.ReadOnly = true;
            this.textBox39.Size = new System.Drawing.Size(71, 21);
            this.textBox39.TabIndex = 0;
            this.textBox39.TabStop = false;
            this.textBox39.Text = "职务";
            // 
            // edtINFO006
            // 
            this.edtINFO006.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO006.Location = new System.Drawing.Point(393, 39);
            this.edtINFO006.Name = "edtINFO006";
            this.edtINFO006.ReadOnly = true;
            this.edtINFO006.Size = new System.Drawing.Size(248, 21);
            this.edtINFO006.TabIndex = 12;
            // 
            // textBox38
            // 
            this.textBox38.Location = new System.Drawing.Point(323, 10);
            this.textBox38.Name = "textBox38";
            this.textBox38.ReadOnly = true;
            this.textBox38.Size = new System.Drawing.Size(71, 21);
            this.textBox38.TabIndex = 0;
            this.textBox38.TabStop = false;
            this.textBox38.Text = "性别";
            // 
            // edtINFO024
            // 
            this.edtINFO024.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.edtINFO024.Location = new System.Drawing.Point(393, 10);
            this.edtINFO024.Name = "edtINFO024";
            this.edtINFO024.ReadOnly = true;
            this.edtINFO024.Size = new System.Drawing.Size(248, 21);
            this.edtINFO024.TabIndex = 11;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(3, 68);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(68, 21);
            this.textBox4.TabIndex = 0;
            this.textBox4.TabStop = false;
            this.textBox4.Text = "重要级别";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(3, 39);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(68, 21);
            this.textBox3.TabIndex = 0;
            this.textBox3.TabStop = false;
            this.textBox3.Text = "单位";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(3, 10);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(68, 21);
            this.textBox2.TabIndex = 0;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "姓名";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.dgvLink);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(399, 164);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "联系记录";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvLink
            // 
            this.dgvLink.AllowUserToAddRows = false;
            this.dgvLink.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dgvLink.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLink.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgvLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLINK800,
            this.colLINK700,
            this.colLINK001,
            this.colLINK002,
            this.colLINK003,
            this.colLINK004});
            this.dgvLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLink.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvLink.Location = new System.Drawing.Point(3, 3);
            this.dgvLink.Name = "dgvLink";
            this.dgvLink.ReadOnly = true;
            this.dgvLink.RowHeadersVisible = false;
            this.dgvLink.RowTemplate.Height = 23;
            this.dgvLink.Size = new System.Drawing.Size(393, 158);
            this.dgvLink.TabIndex = 2;
            this.dgvLink.VirtualMode = true;
            // 
            // colLINK800
            // 
            this.colLINK800.DataPropertyName = "LINK800";
            this.colLINK800.HeaderText = "LINK800";
            this.colLINK800.Name = "colLINK800";
            this.colLINK800.ReadOnly = true;
            this.colLINK800.Visible = false;
            // 
            // colLINK700
            // 
            this.colLINK700.DataPropertyName = "LINK700";
            this.colLINK700.HeaderText = "LINK700";
            this.colLINK700.Name = "colLINK700";
            this.colLINK700.ReadOnly = true;
            this.colLINK700.Visible = false;
            // 
            // colLINK001
            // 
            this.colLINK001.DataPropertyName = "LINK001";
            this.colLINK001.HeaderText = "联系日期";
            this.colLINK001.Name = "colLINK001";
            this.colLINK001.ReadOnly = true;
            // 
            // colLINK002
            // 
            this.colLINK002.DataPropertyName = "LINK002";
            this.colLINK002.HeaderText = "联系时间";
            this.colLINK002.Name = "colLINK002";
            this.colLINK002.ReadOnly = true;
            this.colLINK002.Width = 150;
            // 
            // colLINK003
            // 
            this.colLINK003.DataPropertyName = "LINK003";
            this.colLINK003.HeaderText = "联系类型";
            this.colLINK003.Name = "colLINK003";
            this.colLINK003.ReadOnly = true;
            // 
            // colLINK004
            // 
            this.colLINK004.DataPropertyName = "LINK004";
            this.colLINK004.HeaderText = "活动描述";
            this.colLINK004.Name = "colLINK004";
            this.colLINK004.ReadOnly = true;
            this.colLINK004.Width = 500;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.lvHumas);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(647, 359);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "人脉圈";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lvHumas
            // 
            this.lvHumas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHumas.LargeImageList = this.manImageList;
            this.lvHumas.Location = new System.Drawing.Point(3, 3);
            this.lvHumas.Name = "lvHumas";
            this.lvHumas.Size = new System.Drawing.Size(641, 353);
            this.lvHumas.TabIndex = 0;
            this.lvHumas.UseCompatibleStateImageBehavior = false;
            this.lvHumas.DoubleClick += new System.EventHandler(this.lvHumas_DoubleClick);
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.lvPictrues);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(399, 164);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "照片";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lvPictrues
            // 
            this.lvPictrues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPictrues.LargeImageList = this.imageList1;
            this.lvPictrues.Location = new System.Drawing.Point(3, 3);
            this.lvPictrues.MultiSelect = false;
            this.lvPictrues.Name = "lvPictrues";
            this.lvPictrues.Size = new System.Drawing.Size(393, 158);
            this.lvPictrues.TabIndex = 0;
            this.lvPictrues.UseCompatibleStateImageBehavior = false;
            this.lvPictrues.DoubleClick += new System.EventHandler(this.lvPictrues_DoubleClick);
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.dgvFiles);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(399, 164);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "附件";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvFILE002,
            this.FILE005,
            this.FILE006,
            this.FILE800,
            this.FILE700,
            this.FILE001,
            this.dgvFILE003,
            this.dgvFILE004});
            this.dgvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFiles.GridColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvFiles.Location = new System.Drawing.Point(3, 3);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.ReadOnly = true;
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowTemplate.Height = 23;
            this.dgvFiles.Size = new System.Drawing.Size(393, 158);
            this.dgvFiles.TabIndex = 2;
            this.dgvFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFiles_CellDoubleClick);
            // 
            // dgvFILE002
            // 
            this.dgvFILE002.DataPropertyName = "FILE002";
            this.dgvFILE002.HeaderText = "内容";
            this.dgvFILE002.Name = "dgvFILE002";
            this.dgvFILE002.ReadOnly = true;
            this.dgvFILE002.Width = 450;
            // 
            // FILE005
            // 
            this.FILE005.DataPropertyName = "FILE005";
            this.FILE005.HeaderText = "FILE005";
            this.FILE005.Name = "FILE005";
            this.FILE005.ReadOnly = true;
            this.FILE005.Visible = false;
            // 
            // FILE006
            // 
            this.FILE006.DataPropertyName = "FILE006";
            this.FILE006.HeaderText = "FILE006";
            this.FILE006.Name = "FILE006";
            this.FILE006.ReadOnly = true;
            this.FILE006.Visible = false;
            // 
            // FILE800
            // 
            this.FILE800.DataPropertyName = "FILE800";
            this.FILE800.HeaderText = "FILE800";
            this.FILE800.Name = "FILE800";
            this.FILE800.ReadOnly = true;
            this.FILE800.Visible = false;
            // 
            // FILE700
            // 
            this.FILE700.DataPropertyName = "FILE700";
            this.FILE700.HeaderText = "FILE700";
            this.FILE700.Name = "FILE700";
            this.FILE700.ReadOnly = true;
            this.FILE700.Visible = false;
            // 
            // FILE001
            // 
            this.FILE001.DataPropertyName = "FILE001";
            this.FILE001.HeaderText = "FILE001";
            this.FILE001.Name = "FILE001";
            this.FILE001.ReadOnly = true;
            this.FILE001.Visible = false;
            // 
            // dgvFILE003
            // 
            this.dgvFILE003.DataPropertyName = "FILE003";
            this.dgvFILE003.HeaderText = "类型";
            this.dgvFILE003.Name = "dgvFILE003";
            this.dgvFILE003.ReadOnly = true;
            // 
            // dgvFILE004
            // 
            this.dgvFILE004.DataPropertyName = "FILE004";
            this.dgvFILE004.HeaderText = "创建时间";
            this.dgvFILE004.Name = "dgvFILE004";
            this.dgvFILE004.ReadOnly = true;
            this.dgvFILE004.Width = 150;
            // 
            // frmHuman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(863, 603);
            this.Name = "frmHuman";
            this.Text = "人脉维护";
            this.Load += new System.EventHandler(this.frmHuman_Load);
            this.pnlMainBtns.ResumeLayout(false);
            this.pnlMainBtns.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpGroupTree.ResumeLayout(false);
            this.pl2.ResumeLayout(false);
            this.pl1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tpQuery.ResumeLayout(false);
            this.tpQuery.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLink)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
