/*
 * A dialog that lists the contacts of the h_infos table as check boxes and, on OK, adds a row to
 * the caller's linking table for each ticked contact. The caller must build the form, then call
 * getBdsAndGuid with three things: the binding source over the linking table, the data set holding
 * h_infos, and the appointment Guid. Only then should it show the form, because btnOK_Click reads
 * the fields that call stores. OK closes the dialog with DialogResult.OK even when nothing is
 * ticked. Cancel or Escape closes it with DialogResult.Cancel and leaves the table untouched.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelreLix.BaseForm;

namespace WelreLix.ZalveVoApp
{
    /// <summary>
    /// 选择人脉: the contacts of h_infos; each one ticked becomes an h_humas row of the
    /// appointment sGuid (HUMS002 = 1).
    /// </summary>
    public class FChooseHumanCalendar : frmBase
    {
        /// <summary>
        /// Set only by getBdsAndGuid. btnOK_Click casts its DataSource to DataSet and uses its
        /// DataMember as the table name, so both must be set that way before OK is clicked.
        /// </summary>
        private BindingSource bdsHUMAS;
        private string sGuid;

        private CheckedListBox clbHuman;
        private Button btnOK;
        private Button btnCancel;

        public FChooseHumanCalendar()
        {
            this.clbHuman = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.clbHuman.CheckOnClick = true;
            this.clbHuman.Location = new Point(12, 12);
            this.clbHuman.Name = "clbHuman";
            this.clbHuman.Size = new Size(240, 260);
            this.btnOK.Location = new Point(96, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(177, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(264, 316);
            this.Controls.AddRange(new Control[] { this.clbHuman, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FChooseHumanCalendar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择人脉";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 传入关联人绑定源、人脉数据集和日程Guid
        /// </summary>
        public void getBdsAndGuid(BindingSource bdsHUMAS, DataSet dsH_INFOS, string sGuid)
        {
            this.bdsHUMAS = bdsHUMAS;
            this.sGuid = sGuid;
            clbHuman.DisplayMember = "INFO001";
            // The items are the DataRowView objects themselves, in the order of the table's
            // DefaultView, so any filter or sort on that view decides which contacts appear. The
            // list shows INFO001, and btnOK_Click reads INFO800 back from the ticked items.
            foreach (DataRowView human in dsH_INFOS.Tables["h_infos"].DefaultView)
                clbHuman.Items.Add(human);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An InvalidCastException is thrown here if the binding source is not bound to a
            // DataSet.
            DataTable tHumas = ((DataSet)bdsHUMAS.DataSource).Tables[bdsHUMAS.DataMember];
            foreach (DataRowView human in clbHuman.CheckedItems)
            {
                // A contact already linked to this appointment is not added twice.
                if (tHumas.Select(string.Format("HUMS700='{0}' and HUMS001='{1}'", sGuid, human["INFO800"])).Length > 0) continue;
                DataRow drNew = tHumas.NewRow();
                // Each link row gets a fresh Guid as HUMS800.
                drNew["HUMS800"] = Guid.NewGuid();
                drNew["HUMS700"] = sGuid;
                drNew["HUMS001"] = human["INFO800"];
                drNew["HUMS002"] = 1;
                tHumas.Rows.Add(drNew);
            }
            // The rows are only added to the in-memory table and nothing here writes them further;
            // setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
