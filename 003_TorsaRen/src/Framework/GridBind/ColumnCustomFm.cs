using System.Windows.Forms;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 定制表格显示的列
    /// </summary>
    public partial class ColumnCustomFm : Form
    {
        private ColumnCfgMng value = new ColumnCfgMng();
        private ExGridViewBind<ColumnCfg> Bind;

        public ColumnCustomFm()
        {
            InitializeComponent();
            Bind = new ExGridViewBind<ColumnCfg>(Grid, new ColumnPropertyMng<ColumnCfg>().GetColumnProperties());
        }

        /// <summary>
        /// 列配置，按显示顺序；表格中修改的是其中的列
        /// </summary>
        public ColumnCfgMng Value
        {
            get
            {
                Grid.EndEdit();
                return value;
            }
            set
            {
                this.value = value;
                Bind.Binding(value);
            }
        }
    }
}
