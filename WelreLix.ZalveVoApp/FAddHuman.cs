/*
 * A dialog edits one contact's row and the rows linked to it in six other tables, all reached
 * through the BindingSources the caller passes in. Load accepts pending changes, then either
 * builds a detached new row with a fresh GUID or finds the existing row by INFO800 and copies its
 * columns into the editors. Child rows are found by their *700 column holding that GUID. The add
 * and delete buttons change the tables directly, save copies the editors back and writes every
 * changed table, and closing without saving rejects everything changed since Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelreLix.BaseForm;
using WelreLix.Interface;
using WelreLix.Lib.CommonLib;
using WelreLix.Lib.SystemLib;

namespace WelreLix.ZalveVoApp
{
    /// <summary>
    /// 人脉编辑: Insert adds a contact to the group that CRMS022/CRMS021 name, Modify edits the
    /// contact whose INFO800 is masterGuid; with its contact records, circle, pictures,
    /// attachments and reminder. The binding sources are frmHuman's; save writes each table it
    /// changed, and closing without saving rejects the changes.
    /// </summary>
    public class FAddHuman : frmBase
    {
        /// <summary>
        /// Append creates a new contact; any other state edits the existing one that masterGuid
        /// names.
        /// </summary>
        public SysLib.MasterState MyMasterState;
        public string CRMS022;      //分组代码
        public string CRMS021;      //人脉节点代码
        /// <summary>
        /// When editing, the caller sets this before showing the dialog; in Append, Load replaces
        /// it with a new GUID.
        /// </summary>
        public Guid masterGuid;

        private BindingSource bdsMaster, bdsHumas, bdsFiles, bdsPicts, bdsLinks, bdsScher, bdsAwoke;
        private DataSet dsLabel;
        /// <summary>
        /// In Append this row stays detached until save adds it, so a cancelled append never
        /// reaches the table.
        /// </summary>
        private DataRow masterRow;
        /// <summary>
        /// This stays false unless save completes, and in that case OnFormClosed rejects the
        /// changes.
        /// </summary>
        private bool saved = false;

        // 字段: 列名, 标题; INFO004, INFO008 and INFO024 are chosen from a list.
        private static readonly string[,] InfoFields = {
            { "INFO001", "姓名" }, { "INFO024", "性别" }, { "INFO003", "单位" }, { "INFO006", "职务" },
            { "INFO004", "重要级别" }, { "INFO008", "标签" }, { "INFO009", "移动电话" }, { "INFO010", "办公电话" },
            { "INFO013", "电子邮件" }, { "INFO017", "国家" }, { "INFO018", "省份" }, { "INFO019", "城市" },
            { "INFO020", "联系地址" }, { "INFO023", "昵称" }, { "INFO027", "星座" }, { "INFO028", "属相" },
            { "INFO029", "民族" }, { "INFO030", "血型" }, { "INFO031", "毕业院校" }, { "INFO032", "专业" },
            { "INFO033", "籍贯" }, { "INFO034", "工作经历" }, { "INFO035", "兴趣爱好" }, { "INFO036", "备注" } };
        /// <summary>
        /// Maps each column name to its editor; TextBox and ComboBox are both read and written
        /// through Text.
        /// </summary>
        private readonly Dictionary<string, Control> fields = new Dictionary<string, Control>();

        private TabControl tabControl1;
        private DataGridView dgvLink;
        private ComboBox cboHuman;
        private ListView lvHumas, lvPicts, lvFiles;
        private Button btnRemind, btnSave, btnCancel;

        /// <summary>
        /// The binding sources are used as given, so edits made here change the caller's tables.
        /// </summary>
        public FAddHuman(BindingSource master, BindingSource humas, BindingSource files, BindingSource picts, BindingSource links, BindingSource scher, BindingSource awoke, DataSet treeds)
        {
            bdsMaster = master;
            bdsHumas = humas;
            bdsFiles = files;
            bdsPicts = picts;
            bdsLinks = links;
            bdsScher = scher;
            bdsAwoke = awoke;
            InitializeComponent();
        }

        /// <summary>
        /// Editors are laid out in two columns 310 pixels apart and rows 30 apart: entry i = 5
        /// (INFO008) lands in column 1, row 2, so its label sits at (322, 72) and its combo box at
        /// (392, 69). INFO004 is a DropDownList, so only the star levels can be chosen, while
        /// INFO008 and INFO024 also accept typed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tabControl1 = new TabControl();
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";

            //常用信息
            Panel pnlInfo = new Panel();
            pnlInfo.AutoScroll = true;
            for (int i = 0; i < InfoFields.GetLength(0); i++)
            {
                string col = InfoFields[i, 0];
                int x = 12 + (i % 2) * 310, y = 12 + (i / 2) * 30;
                Control edt = col == "INFO004" || col == "INFO008" || col == "INFO024" ? (Control)new ComboBox() : new TextBox();
                edt.Name = "edt" + col;
                edt.Location = new Point(x + 70, y - 3);
                edt.Width = 210;
                fields.Add(col, edt);
                pnlInfo.Controls.Add(new Label { Text = InfoFields[i, 1], AutoSize = true, Location = new Point(x, y) });
                pnlInfo.Controls.Add(edt);
            }
            ((ComboBox)fields["INFO024"]).Items.AddRange(new object[] { "男", "女" });
            ((ComboBox)fields["INFO004"]).Items.AddRange(new object[] { "★", "★★", "★★★", "★★★★", "★★★★★" });
            ((ComboBox)fields["INFO004"]).DropDownStyle = ComboBoxStyle.DropDownList;
            AddPage("常用信息", pnlInfo);

            //联系记录
            this.dgvLink = new DataGridView();
            this.dgvLink.Name = "dgvLink";
            this.dgvLink.Dock = DockStyle.Fill;
            this.dgvLink.AutoGenerateColumns = false;
            this.dgvLink.AllowUserToAddRows = false;
            string[,] linkColumns = { { "LINK001", "联系日期" }, { "LINK002", "联系时间" }, { "LINK003", "联系类型" }, { "LINK004", "活动描述" } };
            for (int i = 0; i < linkColumns.GetLength(0); i++)
                this.dgvLink.Columns.Add(new DataGridViewTextBoxColumn { Name = "col" + linkColumns[i, 0], DataPropertyName = linkColumns[i, 0], HeaderText = linkColumns[i, 1] });
            AddPage("联系记录", this.dgvLink, NewButton("btnAddLink", "添加", btnAddLink_Click), NewButton("btnDelLink", "删除", btnDelLink_Click));

            //人脉圈
            this.cboHuman = new ComboBox();
            this.cboHuman.Name = "cboHuman";
            this.cboHuman.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboHuman.Width = 160;
            this.lvHumas = NewList("lvHumas");
            AddPage("人脉圈", this.lvHumas, this.cboHuman, NewButton("btnAddHuma", "添加", btnAddHuma_Click), NewButton("btnDelHuma", "删除", btnDelHuma_Click));

            //图片
            this.lvPicts = NewList("lvPicts");
            AddPage("照片", this.lvPicts, NewButton("btnAddPict", "添加", btnAddPict_Click), NewButton("btnDelPict", "删除", btnDelPict_Click));

            //附件
            this.lvFiles = NewList("lvFiles");
            AddPage("附件", this.lvFiles, NewButton("btnAddFile", "添加", btnAddFile_Click), NewButton("btnDelFile", "删除", btnDelFile_Click));

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 36;
            this.btnCancel = NewButton("btnCancel", "取消", btnCancel_Click);
            this.btnSave = NewButton("btnSave", "保存", btnSave_Click);
            this.btnRemind = NewButton("btnRemind", "提醒", btnRemind_Click);
            pnlButtons.Controls.AddRange(new Control[] { this.btnCancel, this.btnSave, this.btnRemind });

            this.Controls.Add(this.tabControl1);
            this.Controls.Add(pnlButtons);
            this.ClientSize = new Size(640, 520);
            this.Font = new Font("宋体", 9F);
            this.Name = "FAddHuman";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "人脉";
            this.Load += new EventHandler(this.FAddHuman_Load);
            this.ResumeLayout(false);
        }

        private void AddPage(string text, Control body, params Control[] tools)
        {
            TabPage page = new TabPage(text);
            body.Dock = DockStyle.Fill;
            page.Controls.Add(body);
            if (tools.Length > 0)
            {
                FlowLayoutPanel pnl = new FlowLayoutPanel();
                pnl.Dock = DockStyle.Top;
                pnl.Height = 32;
                pnl.Controls.AddRange(tools);
                // The tool panel is added after the body, so it docks to the top first and the
                // filled body takes the rest of the page.
                page.Controls.Add(pnl);
            }
            this.tabControl1.TabPages.Add(page);
        }

        private static Button NewButton(string name, string text, EventHandler click)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Click += click;
            return btn;
        }

        private static ListView NewList(string name)
        {
            ListView lv = new ListView();
            lv.Name = name;
            lv.View = View.List;
            lv.FullRowSelect = true;
            return lv;
        }

        /// <summary>
        /// Short form of DataLib.GetDataTable, used for every source in this dialog.
        /// </summary>
        private static DataTable Table(BindingSource bds)
        {
            return DataLib.GetDataTable(bds);
        }

        /// <summary>
        /// Lists all seven sources so that Load can accept, and close can reject, every table in
        /// one loop.
        /// </summary>
        private BindingSource[] Sources
        {
            get { return new[] { bdsMaster, bdsLinks, bdsHumas, bdsPicts, bdsFiles, bdsScher, bdsAwoke }; }
        }

        private string Guid800
        {
            // The GUID's default text form is used both as the stored INFO800 value and inside
            // every row filter.
            get { return masterGuid.ToString(); }
        }

        private void FAddHuman_Load(object sender, EventArgs e)
        {
            // Rows read from a data file are accepted here, so that cancel rejects only this
            // dialog's edits.
            foreach (BindingSource bds in Sources)
                Table(bds).AcceptChanges();
            DataTable tMaster = Table(bdsMaster);
            if (MyMasterState == SysLib.MasterState.Append)
            {
                masterGuid = Guid.NewGuid();
                // NewRow leaves the row detached, and the editors start empty.
                masterRow = tMaster.NewRow();
                masterRow["INFO800"] = Guid800;
                masterRow["CRMS021"] = CRMS021;
                masterRow["CRMS022"] = CRMS022;
            }
            else
            {
                // Edit mode expects a row with this INFO800 to exist; Select returns current rows
                // only.
                masterRow = tMaster.Select(string.Format("INFO800='{0}'", Guid800))[0];
                for (int i = 0; i < InfoFields.GetLength(0); i++)
                    fields[InfoFields[i, 0]].Text = masterRow[InfoFields[i, 0]].ToString();
            }

            //标签
            dsLabel = ServiceProvider.GetSysDataService().GetXmlEncryptData(GlobalVar.AppInfo.XmlSchemaPath + "h_labels.xml", GlobalVar.AppInfo.XmlUserDataPath + "h_labels.xml");
            // Stored labels become combo items; a typed label not in the list is added to this
            // table on save.
            foreach (DataRow row in dsLabel.Tables[0].Rows)
                ((ComboBox)fields["INFO008"]).Items.Add(row["LABE001"].ToString());

            //其他人脉
            cboHuman.DisplayMember = "INFO001";
            cboHuman.ValueMember = "INFO800";
            // Every other contact, sorted by name, can be chosen for the circle; in Append the new
            // GUID matches no row, so all contacts are listed.
            cboHuman.DataSource = new DataView(tMaster, string.Format("INFO800 <> '{0}'", Guid800), "INFO001", DataViewRowState.CurrentRows);

            // The DataView is live, so rows that the link buttons add or delete show up in the
            // grid without a refresh.
            dgvLink.DataSource = new DataView(Table(bdsLinks), string.Format("LINK700='{0}'", Guid800), "", DataViewRowState.CurrentRows);
            FillLists();
        }

        private void FillLists()
        {
            DataTable tMaster = Table(bdsMaster);
            // Only rows with HUMS002 = 0 are shown here; each shows the linked contact's INFO001,
            // or the raw HUMS001 when that contact is not in the master table.
            FillList(lvHumas, Table(bdsHumas), string.Format("HUMS700='{0}' and HUMS002=0", Guid800), delegate (DataRow row)
            {
                DataRow[] man = tMaster.Select(string.Format("INFO800='{0}'", row["HUMS001"]));
                return man.Length > 0 ? man[0]["INFO001"].ToString() : row["HUMS001"].ToString();
            });
            FillList(lvPicts, Table(bdsPicts), string.Format("PICT700='{0}'", Guid800), delegate (DataRow row) { return row["PICT002"].ToString(); });
            FillList(lvFiles, Table(bdsFiles), string.Format("FILE700='{0}'", Guid800), delegate (DataRow row) { return row["FILE002"].ToString(); });
        }

        private static void FillList(ListView lv, DataTable table, string filter, Func<DataRow, string> text)
        {
            lv.Items.Clear();
            // Select(filter) skips deleted rows, so refilling after a Delete drops them from the
            // list; Tag keeps the row for DeleteSelected.
            foreach (DataRow row in table.Select(filter))
                lv.Items.Add(new ListViewItem(text(row)) { Tag = row });
        }

        private static void DeleteSelected(ListView lv)
        {
            // Only the first selected item is deleted. Delete marks a stored row as deleted, so
            // RejectChanges can still restore it, and removes a row added since the last
            // AcceptChanges.
            if (lv.SelectedItems.Count == 0) return;
            ((DataRow)lv.SelectedItems[0].Tag).Delete();
        }

        #region 联系记录, 人脉圈, 图片, 附件
        private void btnAddLink_Click(object sender, EventArgs e)
        {
            DataRow row = Table(bdsLinks).NewRow();
            row["LINK800"] = Guid.NewGuid();
            row["LINK700"] = Guid800;
            // A new link defaults to today's date and appears in dgvLink through its live view.
            row["LINK001"] = DateTime.Today;
            Table(bdsLinks).Rows.Add(row);
        }

        private void btnDelLink_Click(object sender, EventArgs e)
        {
            if (dgvLink.CurrentRow == null) return;
            ((DataRowView)dgvLink.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void btnAddHuma_Click(object sender, EventArgs e)
        {
            if (cboHuman.SelectedValue == null) return;
            DataTable tHumas = Table(bdsHumas);
            // A contact already in this circle is not added twice.
            if (tHumas.Select(string.Format("HUMS700='{0}' and HUMS001='{1}' and HUMS002=0", Guid800, cboHuman.SelectedValue)).Length > 0) return;
            DataRow row = tHumas.NewRow();
            row["HUMS800"] = Guid.NewGuid();
            row["HUMS700"] = Guid800;
            row["HUMS001"] = cboHuman.SelectedValue;
            row["HUMS002"] = 0;
            tHumas.Rows.Add(row);
            // The list views hold their own items, so they are rebuilt after each change.
            FillLists();
        }

        private void btnDelHuma_Click(object sender, EventArgs e)
        {
            DeleteSelected(lvHumas);
            FillLists();
        }

        private void btnAddPict_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "图片(*.jpg;*.png;*.bmp;*.gif)|*.jpg;*.png;*.bmp;*.gif|所有文件(*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            DataRow row = Table(bdsPicts).NewRow();
            row["PICT800"] = Guid.NewGuid();
            row["PICT700"] = Guid800;
            // PICT001 keeps the full path and PICT002 the file name; the picture's bytes are not
            // read here.
            row["PICT001"] = dlg.FileName;
            row["PICT002"] = Path.GetFileName(dlg.FileName);
            Table(bdsPicts).Rows.Add(row);
            FillLists();
        }

        private void btnDelPict_Click(object sender, EventArgs e)
        {
            DeleteSelected(lvPicts);
            FillLists();
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            DataRow row = Table(bdsFiles).NewRow();
            row["FILE800"] = Guid.NewGuid();
            row["FILE700"] = Guid800;
            row["FILE001"] = 0;
            row["FILE002"] = Path.GetFileName(dlg.FileName);
            // Path.GetExtension keeps the dot, e.g. ".pdf"; FILE005 keeps the full path and
            // FILE004 the time the file was added.
            row["FILE003"] = Path.GetExtension(dlg.FileName);
            row["FILE004"] = DateTime.Now;
            row["FILE005"] = dlg.FileName;
            Table(bdsFiles).Rows.Add(row);
            FillLists();
        }

        private void btnDelFile_Click(object sender, EventArgs e)
        {
            DeleteSelected(lvFiles);
            FillLists();
        }
        #endregion

        private void btnRemind_Click(object sender, EventArgs e)
        {
            FHumanRemind frmRemind = new FHumanRemind();
            // The name passed is the editor's current text, which may not be saved yet.
            frmRemind.getData((DataSet)bdsScher.DataSource, bdsScher, (DataSet)bdsAwoke.DataSource, bdsAwoke, Guid800, fields["INFO001"].Text);
            frmRemind.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written while the name is blank or only spaces.
            if (fields["INFO001"].Text.Trim() == "")
            {
                ShowMsg("姓名不能为空！");
                return;
            }
            for (int i = 0; i < InfoFields.GetLength(0); i++)
                masterRow[InfoFields[i, 0]] = fields[InfoFields[i, 0]].Text;
            // A new contact's row is added to its table only at this point.
            if (masterRow.RowState == DataRowState.Detached)
                masterRow.Table.Rows.Add(masterRow);

            //新标签加入标签表
            string sLabel = fields["INFO008"].Text.Trim();
            // Quotes are doubled for the filter, so a label such as O'Neil is matched as O''Neil;
            // Rows.Add with one value fills the label table's first column.
            if (sLabel != "" && dsLabel.Tables[0].Select(string.Format("LABE001='{0}'", sLabel.Replace("'", "''"))).Length == 0)
                dsLabel.Tables[0].Rows.Add(sLabel);

            // SaveTable skips tables without changes, so an edit that touches only the contact
            // writes just H_INFOS.XML, plus H_LABELS.XML when a new label was added.
            SaveTable(Table(bdsMaster), "H_INFOS");
            SaveTable(Table(bdsLinks), "H_LINKS");
            SaveTable(Table(bdsHumas), "H_HUMAS");
            SaveTable(Table(bdsPicts), "H_PICTS");
            SaveTable(Table(bdsFiles), "C_FILES");
            SaveTable(Table(bdsScher), "S_SCHER");
            SaveTable(Table(bdsAwoke), "C_AWOKE");
            SaveTable(dsLabel.Tables[0], "H_LABELS");
            // This is set before Close so that OnFormClosed keeps the accepted changes.
            saved = true;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Writes the table's data set to "{name}.XML" when the table has changes.
        /// </summary>
        private static void SaveTable(DataTable table, string sName)
        {
            // GetChanges returns null when nothing was added, changed or deleted.
            if (table.GetChanges() == null) return;
            ServiceProvider.GetSysDataService().SaveXmlData(table.DataSet, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", sName));
            // Accepting after the write means a later RejectChanges keeps what was saved.
            table.AcceptChanges();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Rejection happens in OnFormClosed, which also covers closing with the title-bar
            // button.
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!saved)
            {
                // This undoes adds, edits and deletions made since Load's AcceptChanges; a
                // detached new master row was never in the table, so it is simply dropped.
                foreach (BindingSource bds in Sources)
                    Table(bds).RejectChanges();
            }
            base.OnFormClosed(e);
        }
    }
}
