/*
 * The main window offers two buttons, one for the contacts window and one for the calendar. Each
 * click creates and shows a new modeless window, so repeated clicks open further independent
 * copies and the main window stays usable. Because Program runs this form with Application.Run,
 * closing it ends the message loop and with it the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreLix.ZalveVoApp
{
    /// <summary>
    /// 主窗口: opens the contacts book and the calendar.
    /// </summary>
    public class frmMain : Form
    {
        private Button btnHuman;
        private Button btnCalendar;

        public frmMain()
        {
            this.btnHuman = new Button();
            this.btnCalendar = new Button();
            this.SuspendLayout();
            this.btnHuman.Font = new Font("宋体", 12F);
            this.btnHuman.Location = new Point(24, 24);
            this.btnHuman.Name = "btnHuman";
            this.btnHuman.Size = new Size(120, 60);
            this.btnHuman.Text = "人脉";
            this.btnHuman.Click += new EventHandler(this.btnHuman_Click);
            this.btnCalendar.Font = new Font("宋体", 12F);
            this.btnCalendar.Location = new Point(164, 24);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new Size(120, 60);
            this.btnCalendar.Text = "日程";
            this.btnCalendar.Click += new EventHandler(this.btnCalendar_Click);
            this.ClientSize = new Size(308, 108);
            this.Controls.Add(this.btnHuman);
            this.Controls.Add(this.btnCalendar);
            // A fixed border and no maximize box keep the 308 by 108 layout at its set size.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WelreLix";
            this.ResumeLayout(false);
        }

        private void btnHuman_Click(object sender, EventArgs e)
        {
            // The new window is shown with Show rather than ShowDialog and no reference to it is
            // kept.
            new frmHuman().Show();
        }

        private void btnCalendar_Click(object sender, EventArgs e)
        {
            new frmCalendar().Show();
        }
    }
}
