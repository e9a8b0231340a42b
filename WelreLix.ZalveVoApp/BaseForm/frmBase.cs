/*
 * Base form that shows the program's message boxes, all titled "提示".
 */
using System.Windows.Forms;
using WelreLix.Components;

namespace WelreLix.BaseForm
{
    /// <summary>
    /// 基礎窗體: the program's message boxes.
    /// </summary>
    public class frmBase : Form
    {
        public DialogResult ShowMsg(string AMsg)
        {
            return MessageBox.Show(AMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult ShowMsg(MsgType AMsgType, string AMsg)
        {
            switch (AMsgType)
            {
                case MsgType.YesNoCancel:
                    return MessageBox.Show(AMsg, "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                case MsgType.MsgQuestion:
                    return MessageBox.Show(AMsg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // YesNo and MsgButton4YesNo both land here and show Yes and No buttons, while the
                // other types return OK/Cancel or Yes/No/Cancel results.
                default:
                    return MessageBox.Show(AMsg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }
    }
}
