/*
 * Displays a read-only, scrollable multiline text in a modal dialog.
 */
using System.Windows.Forms;

namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 显示字符串的对话框
    /// </summary>
    public class ShowStrFm : Form
    {
        private TextBox tbInfo;

        public ShowStrFm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbInfo
            // 
            this.tbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbInfo.TabIndex = 0;
            // 
            // ShowStrFm
            // 
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.tbInfo);
            this.Name = "ShowStrFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public static void Show(string title, string info)
        {
            // The using block disposes the form after ShowDialog returns, since a modal form is
            // not disposed when it closes.
            using (ShowStrFm fm = new ShowStrFm())
            {
                fm.Text = title;
                fm.tbInfo.Text = info;
                fm.ShowDialog();
            }
        }
    }
}
