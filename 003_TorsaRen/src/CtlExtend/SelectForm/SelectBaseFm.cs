/*
 * Subclasses fill the protected Grid; Enter and Esc close the dialog with OK or Cancel.
 */
using System.Windows.Forms;

namespace TorsaRen.CtlExtend.SelectForm
{
    /// <summary>
    /// 选择对话框的基类：表格和确定、取消按钮
    /// </summary>
    public partial class SelectBaseFm : Form
    {
        public SelectBaseFm()
        {
            InitializeComponent();
        }
    }
}
