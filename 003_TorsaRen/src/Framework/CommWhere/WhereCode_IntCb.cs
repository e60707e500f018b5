/*
 * A WinForms condition control that lets the user pick one integer code from a combo box and turns
 * the choice into an equality condition. The combo keeps a blank entry at index 0, so the
 * IIntegerCodeItemsParent methods map each Items position to the combo position one higher.
 * WhereAtom reads the selection into a WhereAtomInt bound to BindProperty, and its setter selects
 * the matching item again. Value exposes the same through the general WhereAtom type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace TorsaRen.Framework.CommWhere
{
    public class WhereCode_IntCb : WhereControlBase,
        IWhereControl, IIntegerCodeItemsParent
    {
        private System.ComponentModel.IContainer components = null;

        public WhereCode_IntCb()
        {
            this._Items = new IntegerCodeItems(this);

            InitializeComponent();
            // The blank first entry means no condition and creates the offset of one used by every
            // Item method.
            this.cbCompare.Items.Add("");
        }

        protected override void _Resize()
        {
            base._Resize();
            // Stretches the combo to the control's right edge less a 10 pixel margin; with Width
            // 300 and Left 80 it becomes 210 wide.
            this.cbCompare.Width = this.Width - this.cbCompare.Left - 10;
        }

        private void WhereCode_IntCb_Load(object sender, EventArgs e)
        {
            // Applies the layout once when the control loads.
            _Resize();
        }

        /// <summary>
        /// CodeItems对象
        /// </summary>
        protected IntegerCodeItems _Items { get; set; }

        /// <summary>
        /// 自动填充比较项的条目
        /// </summary>
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.MergableProperty(false)]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(
           System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IntegerCodeItems Items
        {
            get
            {
                return this._Items;
            }
        }

        public void ItemClear()
        {
            this.cbCompare.Items.Clear();
            // Clearing also removed the blank entry, so it is added back to keep the offset.
            this.cbCompare.Items.Add("");
        }

        public void ItemInsert(int index, object value)
        {
            // Collection index 0 goes to combo index 1, after the blank entry.
            this.cbCompare.Items.Insert(index + 1, value);
        }

        public void ItemRemove(int index, object value)
        {
            this.cbCompare.Items.RemoveAt(index + 1);
        }

        public void ItemSet(int index, object oldValue, object newValue)
        {
            this.cbCompare.Items[index + 1] = newValue;
        }

        /// <summary>
        /// 当前条件
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public WhereAtomInt WhereAtom
        {
            get
            {
                WhereAtomInt rtv = new WhereAtomInt();
                rtv.Bind = this.BindProperty;
                // Index 0 (the blank) or -1 (nothing selected) yields Compare Invalid, meaning no
                // condition.
                if (this.cbCompare.SelectedIndex > 0)
                {
                    // Only equality is produced, and only CompareValueLow receives the selected
                    // item's Key.
                    rtv.Compare = eValueCompare.Equal;
                    if (this.cbCompare.SelectedItem != null)
                        rtv.CompareValueLow = (this.cbCompare.SelectedItem as 
                            Extend.Collections.KeyValue<Int64>).Key;
                }
                else
                {
                    rtv.Compare = eValueCompare.Invalid;
                }
                return rtv;
            }
            set
            {
                if (value == null)
                {
                    // A null value clears the selection and leaves BindProperty unchanged.
                    this.cbCompare.SelectedIndex = -1;
                }
                else
                {
                    // An Invalid condition clears the selection but still takes its Bind below.
                    if (value.Compare == eValueCompare.Invalid)
                        this.cbCompare.SelectedIndex = -1;
                    else
                    {
                        // Items that are not KeyValue<Int64>, such as the blank, are skipped; the
                        // first matching Key is selected, and if none matches the earlier
                        // selection stays.
                        foreach (object o in this.cbCompare.Items)
                        {
                            if (o is Extend.Collections.KeyValue<Int64>)
                            {
                                var kv = o as Extend.Collections.KeyValue<Int64>;
                                if (kv != null && kv.Key == value.CompareValueLow)
                                {
                                    this.cbCompare.SelectedItem = kv;
                                    break;
                                }
                            }
                        }
                    }

                    this.BindProperty = value.Bind;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public WhereAtom Value
        {
            get
            {
                return this.WhereAtom;
            }
            set
            {
                // Null or any other WhereAtom type is treated as null: the selection is cleared
                // and BindProperty is kept.
                if (value is WhereAtomInt)
                    this.WhereAtom = value as WhereAtomInt;
                else
                    this.WhereAtom = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based scaling and hooks Load so the first _Resize runs once the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WhereCode_IntCb";
            this.Load += new System.EventHandler(this.WhereCode_IntCb_Load);
            this.ResumeLayout(false);
        }

    }
}
