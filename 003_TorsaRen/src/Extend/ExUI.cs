/*
 * Shows modal message boxes with fixed Chinese captions for information, errors and yes/no
 * questions, each blocking until the user answers.
 */
using System.Windows.Forms;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class ExUI
    {
        public static void showInfo(string info)
        {
            MessageBox.Show(info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void showErrInfo(string info)
        {
            MessageBox.Show(info, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 确认，选“是”返回true
        /// </summary>
        public static bool confirm(string info)
        {
            // Only the Yes button gives true; No gives false.
            return MessageBox.Show(info, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
