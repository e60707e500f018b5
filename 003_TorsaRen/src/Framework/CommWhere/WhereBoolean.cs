/*
 * A boolean where-condition editor built on WhereControlBase, whose cbCompare combo offers three
 * choices: blank (Invalid), 是 (True) and 不是 (False). Reading WhereAtom builds a new
 * WhereAtomBoolean from the selected choice and BindProperty. Writing it selects the choice with
 * the matching key and copies Bind back. Value exposes the same data as the general WhereAtom type
 * and accepts only WhereAtomBoolean instances.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// Where条件 ---Boolean控件
    /// </summary>
    public class WhereBoolean : WhereControlBase, IWhereControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // cbCompare
            this.cbCompare.Location = new System.Drawing.Point(88, 2);
            this.cbCompare.Size = new System.Drawing.Size(80, 20);
            // WhereBoolean
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WhereBoolean";
            this.Size = new System.Drawing.Size(175, 25);
            this.ResumeLayout(false);
        }

        #endregion

        public WhereBoolean()
        {
            InitializeComponent();

            // Items are added in this order, so index 0 is the blank Invalid entry.
            this.cbCompare.Items.Add(new TorsaRen.Extend.Collections.KeyValue<eBooleanCompare>(eBooleanCompare.Invalid, ""));
            this.cbCompare.Items.Add(new TorsaRen.Extend.Collections.KeyValue<eBooleanCompare>(eBooleanCompare.True, "是"));
            this.cbCompare.Items.Add(new TorsaRen.Extend.Collections.KeyValue<eBooleanCompare>(eBooleanCompare.False, "不是"));
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public WhereAtomBoolean WhereAtom
        {
            get
            {
                WhereAtomBoolean at = new WhereAtomBoolean();
                // With nothing selected, the condition reads as Invalid.
                if (this.cbCompare.SelectedItem == null) at.Compare = eBooleanCompare.Invalid;
                else at.Compare = (this.cbCompare.SelectedItem as TorsaRen.Extend.Collections.KeyValue<eBooleanCompare>).Key;
                at.Bind = this.BindProperty;
                return at;
            }
            set
            {
                if (value == null)
                {
                    // A null atom clears the selection but leaves BindProperty as it was.
                    this.cbCompare.SelectedIndex = -1;
                }
                else
                {
                    // Linear search by key; if no item matches, the previous selection stays,
                    // though Bind is still copied below.
                    foreach (object o in this.cbCompare.Items)
                    {
                        TorsaRen.Extend.Collections.KeyValue<eBooleanCompare> eq = (TorsaRen.Extend.Collections.KeyValue<eBooleanCompare>)o;
                        if (eq.Key == value.Compare)
                        {
                            this.cbCompare.SelectedItem = eq;
                            break;
                        }
                    }
                    this.BindProperty = value.Bind;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WhereAtom Value
        {
            get { return WhereAtom; }
            set 
            {
                // Any other atom type is treated like null and clears the selection.
                if (value is WhereAtomBoolean)
                {
                    this.WhereAtom = value as WhereAtomBoolean;
                }
                else
                {
                    this.WhereAtom = null;
                }
            }
        }
    }
}
