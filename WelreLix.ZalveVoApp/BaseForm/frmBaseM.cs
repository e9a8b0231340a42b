/*
 * A master form is laid out with the inherited button panel at the top and a split container
 * filling the rest.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelreLix.BaseForm
{
    /// <summary>
    /// 模組主窗體: the button panel above a split container.
    /// </summary>
    public class frmBaseM : frmBaseB0
    {
        protected SplitContainer splitContainer1;

        public frmBaseM()
        {
            this.splitContainer1 = new SplitContainer();
            this.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(600, 361);
            this.splitContainer1.TabIndex = 1;
            this.Controls.Add(this.splitContainer1);
            // Index 0 makes the split container dock last, so it fills the space under the
            // top-docked button panel.
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.ResumeLayout(false);
        }
    }
}
