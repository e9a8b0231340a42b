/*
 * A single-table edit form built on frmBaseB0 puts append, edit, save and cancel buttons into the
 * inherited button panel and switches their enabling with the master state. Append and edit only
 * change the state, and append also adds and selects a new row. Save and cancel hand off to the
 * base class, where a cancel, or a save that completes, returns the form to Browse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreLix.Lib.SystemLib;

namespace WelreLix.BaseForm
{
    /// <summary>
    /// 單檔編輯窗體: append, edit, save and cancel buttons above the body panel.
    /// </summary>
    public class FBaseB1 : frmBaseB0
    {
        protected Panel pnlBody;
        protected ToolStrip tsMainBtns;
        protected ToolStripButton btnAppend;
        protected ToolStripButton btnEdit;
        protected ToolStripButton btnSave;
        protected ToolStripButton btnCancel;

        public FBaseB1()
        {
            this.pnlBody = new Panel();
            this.tsMainBtns = new ToolStrip();
            this.btnAppend = new ToolStripButton("新增");
            this.btnEdit = new ToolStripButton("修改");
            this.btnSave = new ToolStripButton("保存");
            this.btnCancel = new ToolStripButton("取消");
            this.pnlMainBtns.SuspendLayout();
            this.SuspendLayout();
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Click += new EventHandler(this.btnAppend_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.tsMainBtns.Dock = DockStyle.Fill;
            this.tsMainBtns.Font = new Font("宋体", 10.5F);
            this.tsMainBtns.Items.AddRange(new ToolStripItem[] { this.btnAppend, this.btnEdit, this.btnSave, this.btnCancel });
            this.tsMainBtns.Name = "tsMainBtns";
            this.pnlMainBtns.Controls.Add(this.tsMainBtns);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(0, 39);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new Size(600, 361);
            this.pnlBody.TabIndex = 1;
            this.Controls.Add(this.pnlBody);
            // Moving pnlBody to the front makes Windows Forms dock it last, so it fills the space
            // left under the top button panel instead of lying behind it.
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlMainBtns.ResumeLayout(false);
            this.pnlMainBtns.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The state is set before base.OnLoad loads and binds the data and raises Load, so the
            // edt* boxes start read-only and Load handlers see Browse.
            SetStatus(SysLib.MasterState.Browse);
            base.OnLoad(e);
        }

        private void btnAppend_Click(object sender, EventArgs e)
        {
            // The new row becomes current, as .NET does and Mono's AddNew does not.
            bdsMaster.Position = bdsMaster.IndexOf(bdsMaster.AddNew());
            SetStatus(SysLib.MasterState.Append);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetStatus(SysLib.MasterState.Edit);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A handler of OnMasterBeforeSave that aborts leaves the form in Append or Edit,
            // because only a completed save returns it to Browse.
            SaveMaster();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoMasterCancel();
        }

        protected override void SetButtonStatus(SysLib.MasterState AState)
        {
            // Browse enables only append and edit, while Append and Edit enable only save and
            // cancel, so a second append cannot start until the first is saved or cancelled.
            bool bBrowse = AState == SysLib.MasterState.Browse;
            btnAppend.Enabled = bBrowse;
            btnEdit.Enabled = bBrowse;
            btnSave.Enabled = !bBrowse;
            btnCancel.Enabled = !bBrowse;
        }
    }
}
