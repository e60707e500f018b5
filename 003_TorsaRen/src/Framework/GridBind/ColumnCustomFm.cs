/*
 * Lets the user edit column settings in the inherited Grid; the grid binding is created on Load
 * from the column attributes of ColumnCfg.
 */
using System;
using TorsaRen.CtlExtend.SelectForm;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 定制表格显示的列
    /// </summary>
    public class ColumnCustomFm : SelectBaseFm
    {
        /// <summary>
        /// Starts as an empty manager, so a form loaded without Value being set binds an empty
        /// list.
        /// </summary>
        private ColumnCfgMng value = new ColumnCfgMng();
        private ExGridViewBind<ColumnCfg> Bind;

        public ColumnCustomFm()
        {
            this.Text = "定制显示的列";
            this.Load += new EventHandler(ColumnCustomFm_Load);
        }

        /// <summary>
        /// 列配置，按显示顺序；表格中修改的是其中的列
        /// </summary>
        public ColumnCfgMng Value
        {
            get
            {
                // Commits any cell still in edit, so the returned list includes the change.
                Grid.EndEdit();
                return value;
            }
            set
            {
                this.value = value;
                // 窗体加载前只保存，加载时再绑定
                if (Bind != null)
                    Bind.Binding(value);
            }
        }

        private void ColumnCustomFm_Load(object sender, EventArgs e)
        {
            // The binding needs the Grid created and the form loading, so it is made here, not in
            // the constructor.
            Bind = new ExGridViewBind<ColumnCfg>(Grid, new ColumnPropertyMng<ColumnCfg>().GetColumnProperties());
            Bind.Binding(value);
        }
    }
}
