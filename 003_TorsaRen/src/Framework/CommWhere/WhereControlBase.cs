/*
 * Base for condition-editing user controls: it places the comparison drop-down at a fixed spot,
 * keeps the name of the bound property, and routes each resize to _Resize so subclasses can lay
 * out their own controls. Clear is virtual so subclasses can reset their own inputs as well.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 条件控件基类：绑定的属性名和比较下拉框
    /// </summary>
    public class WhereControlBase : UserControl
    {
        protected ComboBox cbCompare;
        private string bindProperty;

        public WhereControlBase()
        {
            this.cbCompare = new System.Windows.Forms.ComboBox();
            // DropDownList allows only listed items, so SelectedIndex -1 means no comparison is
            // chosen.
            this.cbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompare.Location = new System.Drawing.Point(88, 2);
            this.cbCompare.Name = "cbCompare";
            this.cbCompare.Size = new System.Drawing.Size(80, 20);
            this.Controls.Add(this.cbCompare);
            this.Size = new System.Drawing.Size(175, 25);
        }

        /// <summary>
        /// 条件绑定的实体属性名
        /// </summary>
        [Category("条件")]
        public string BindProperty
        {
            get { return bindProperty; }
            set { bindProperty = value; }
        }

        protected virtual void _Resize()
        {
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Runs after the base handling, so an override already sees the new Size.
            _Resize();
        }

        /// <summary>
        /// 清除条件
        /// </summary>
        public virtual void Clear()
        {
            // Setting -1 removes the selection without changing the list of comparisons.
            cbCompare.SelectedIndex = -1;
        }
    }
}
