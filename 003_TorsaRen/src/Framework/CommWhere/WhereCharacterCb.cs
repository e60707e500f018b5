using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// Provides filter input controls built on WhereControlBase. WhereStringCb keeps a blank entry
    /// at index 0 of cbCompare to mean no condition, with the StrItems list in _Items calling back
    /// through the IStrItemsParent methods to mirror its changes one position higher in the combo
    /// box. Its WhereAtom getter turns the selection into an equality condition, and the setter
    /// selects the matching entry. WhereCode_Int only positions cbCompare and sizes itself, and its
    /// Value is always null.
    /// </summary>
    public class WhereStringCb : WhereControlBase, IWhereControl, TorsaRen.CtlExtend.IStrItemsParent
    {
        protected TorsaRen.CtlExtend.StrItems _Items;
        private System.ComponentModel.IContainer components = null;

        public WhereStringCb()
        {
            // _Items is given this control so that its changes reach the ItemInsert, ItemRemove,
            // ItemSet and ItemClear callbacks.
            _Items = new CtlExtend.StrItems(this);
            InitializeComponent();
            // The blank placeholder at index 0 shifts every user item up by one in cbCompare.
            cbCompare.Items.Add("");
        }
        protected override void _Resize()
        {
            base._Resize();
            // Stretches the combo box to 10 pixels short of the right edge. For example, a width
            // of 265 with a left edge of 88 gives 167.
            cbCompare.Width = this.Width - cbCompare.Left - 10;
        }
        private void WhereStringCb_Load(object sender, EventArgs e)
        {
            _Resize();
        }


        #region 属性

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(false)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Localizable(true)]
        public CtlExtend.StrItems Items { get { return _Items; } }

        #region
        public void ItemClear()
        {
            // The placeholder is added back after clearing, so the offset of one still holds.
            cbCompare.Items.Clear();
            cbCompare.Items.Add("");
        }
        /// <summary>
        /// StrItems index 0 maps to combo index 1 because of the placeholder, and the same holds
        /// for remove and set.
        /// </summary>
        public void ItemInsert(int index, object value) { cbCompare.Items.Insert(index + 1, value); }
        public void ItemRemove(int index, object value) { cbCompare.Items.RemoveAt(index + 1); }
        public void ItemSet(int index, object oldValue, object newValue) { cbCompare.Items[index + 1] = newValue; }
        #endregion


        #region Value、WhereAtom

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WhereAtomString WhereAtom
        {
            get
            {

                // Returns a new object on each get, with Bind copied from BindProperty at that
                // moment.
                WhereAtomString w = new WhereAtomString(); w.Bind = this.BindProperty;

                // Index 0 (the blank) and -1 (nothing selected) both give Invalid, and only a real
                // item gives Equal with its text.
                if (cbCompare.SelectedIndex > 0)
                {
                    w.Compare = eStringCompare.Equal;
                    if (cbCompare.SelectedItem != null) w.CompareValue = cbCompare.SelectedItem.ToString();
                }
                else w.Compare = eStringCompare.Invalid;

                return w;
            }
            set
            {
                if (value == null)
                {
                    cbCompare.SelectedIndex = -1;
                }
                else
                {
                    // A cleared condition sets SelectedIndex to -1 rather than choosing the blank
                    // entry, and the getter treats both the same way.
                    if (value.Compare == eStringCompare.Invalid || string.IsNullOrEmpty(value.CompareValue)) cbCompare.SelectedIndex = -1;
                    else
                    {
                        foreach (object item in cbCompare.Items)
                        {
                            // Matching is by exact ToString text. If nothing matches, the previous
                            // selection is left as it was.
                            if (item != null && item.ToString() == value.CompareValue) { cbCompare.SelectedItem = item; break; }
                        }
                    }

                    // Bind is taken only from a non-null value, so assigning null keeps the
                    // current BindProperty.
                    BindProperty = value.Bind;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WhereAtom Value
        {
            get { return WhereAtom; }
            // Any WhereAtom that is not a WhereAtomString is handled like null, which clears the
            // selection and keeps BindProperty.
            set { if (value is WhereAtomString) WhereAtom = value as WhereAtomString; else WhereAtom = null; }
        }

        #endregion
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // cbCompare
            this.cbCompare.Location = new System.Drawing.Point(88, 2);
            this.cbCompare.Size = new System.Drawing.Size(80, 20);
            // WhereStringCb
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WhereStringCb";
            this.Load += new System.EventHandler(this.WhereStringCb_Load);
            this.ResumeLayout(false);
        }
    }


    public class WhereCode_Int : WhereControlBase, IWhereControl
    {
        private System.ComponentModel.IContainer components = null;

        public WhereCode_Int()
        {
            InitializeComponent();
        }


        #region 属性

        #region Value、WhereAtom

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WhereAtom Value
        {
            get { return null; }
            set { }
        }
        #endregion
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // cbCompare
            this.cbCompare.Location = new System.Drawing.Point(88, 2);
            this.cbCompare.Size = new System.Drawing.Size(80, 20);
            // WhereCode_Int
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WhereCode_Int";
            this.Size = new System.Drawing.Size(265, 25);
            this.ResumeLayout(false);
        }
    }
}
