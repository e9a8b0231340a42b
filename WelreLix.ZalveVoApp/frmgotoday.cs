/*
 * A modal date dialog. OK copies the picked day, with its time cut off, into the public field
 * gtday and closes with DialogResult.OK. Cancel or Escape closes with DialogResult.Cancel and
 * leaves gtday as it was. Until OK is pressed gtday holds today's date, so the caller should read
 * it after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreLix.BaseForm;

namespace WelreLix.ZalveVoApp
{
    /// <summary>
    /// 转到日期: the date chosen, read back through gtday after OK.
    /// </summary>
    public class frmgotoday : frmBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the constructor can seed the
        /// picker with this value.
        /// </summary>
        public DateTime gtday = DateTime.Today;

        private DateTimePicker dtpDay;
        private Button btnOK;
        private Button btnCancel;

        public frmgotoday()
        {
            this.dtpDay = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.dtpDay.Location = new Point(12, 14);
            this.dtpDay.Name = "dtpDay";
            this.dtpDay.Size = new Size(200, 21);
            this.dtpDay.Value = gtday;
            this.btnOK.Location = new Point(56, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(137, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            // Enter presses OK and Escape presses Cancel.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(224, 84);
            this.Controls.AddRange(new Control[] { this.dtpDay, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmgotoday";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "转到日期";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps only the date part. Picking a day at 14:30 gives midnight of that day.
            gtday = dtpDay.Value.Date;
            this.DialogResult = DialogResult.OK;
        }
    }
}
