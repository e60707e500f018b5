/*
 * User control that turns a choice from a combo box into a string equality condition. Index 0 of
 * the combo is a blank entry meaning "no condition". The Items collection reports its changes
 * here, and they are mirrored into the combo one position after the blank entry. WhereAtom and
 * Value convert between the current selection and a WhereAtomString.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using TorsaRen.Extend;
using TorsaRen.Extend.Collections;

namespace TorsaRen.Framework.CommWhere
{
    public partial class WhereCode_StringCb : WhereControlBase, IWhereControl, IStringCodeItemsParent
    {
        public WhereCode_StringCb()
        {
            // Items is created first so the collection exists before designer code runs.
            _Items = new StringCodeItems(this);

            InitializeComponent();
            // Blank placeholder at combo index 0; the offset of one in the item handlers depends
            // on it.
            cbCompare.Items.Add("");
        }

        protected override void _Resize()
        {
            base._Resize();
            // Stretches the combo to the control's right edge, leaving 10 pixels. For example, a
            // Width of 200 with Left 60 gives 130.
            cbCompare.Width = Width - cbCompare.Left - 10;
        }

        private void WhereCode_StringCb_Load(object sender, EventArgs e)
        {
            _Resize();
        }

        protected StringCodeItems _Items { get; set; }

        [Localizable(true)]
        [MergableProperty(false)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public StringCodeItems Items { get { return _Items; } }

        public void ItemClear()
        {
            // Clearing the combo also removes the placeholder, so it is added again to keep the
            // offset.
            cbCompare.Items.Clear();
            cbCompare.Items.Add("");
        }

        public void ItemInsert(int index, object value)
        {
            // Collection index 0 maps to combo index 1, behind the blank entry.
            cbCompare.Items.Insert(index + 1, value);
        }

        public void ItemRemove(int index, object value)
        {
            cbCompare.Items.RemoveAt(index + 1);
        }

        public void ItemSet(int index, object oldValue, object newValue)
        {
            cbCompare.Items[index + 1] = newValue;
        }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public WhereAtomString WhereAtom
        {
            get
            {
                WhereAtomString Atom = new WhereAtomString();
                Atom.Bind = this.BindProperty;
                // Selecting the blank entry, or nothing (index -1), gives eStringCompare.Invalid
                // with no compare value.
                if (cbCompare.SelectedIndex > 0)
                {
                    Atom.Compare = eStringCompare.Equal;
                    // The compared value is the Key of the selected entry.
                    if (cbCompare.SelectedItem != null) Atom.CompareValue = (cbCompare.SelectedItem as KeyValue<string>).Key;
                }
                else
                    Atom.Compare = eStringCompare.Invalid;

                return Atom;
            }
            set
            {
                if (value == null)
                {
                    // A null atom clears the selection to index -1 and leaves BindProperty
                    // unchanged.
                    cbCompare.SelectedIndex = -1;
                }
                else 
                {
                    // Looks for the first entry whose Key equals CompareValue; if none matches,
                    // the current selection stays.
                    if (value.Compare == eStringCompare.Invalid)
                        cbCompare.SelectedIndex = -1;
                    else
                        foreach (object item in cbCompare.Items)
                            if (item is KeyValue<string>)
                            {
                                KeyValue<string> kItem = item as KeyValue<string>;
                                if (kItem != null && kItem.Key == value.CompareValue)
                                {
                                    cbCompare.SelectedItem = kItem;
                                    break;
                                }
                            }
                    // Bind is copied only when a non-null atom is given.
                    this.BindProperty = value.Bind;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public WhereAtom Value
        {
            get
            {
                return WhereAtom;
            }
            set
            {
                // Any atom that is not a WhereAtomString clears the selection, as null does.
                if (value is WhereAtomString) WhereAtom = value as WhereAtomString;
                else WhereAtom = null;
            }
        }
    }
}
