/*
 * Dialog that edits one AttributeDepict: its name, three flags, and a grid of AttributeItem
 * entries. Callers set `Config` and `Value` before showing it, and `Load` reads both. `Value`'s
 * items are cloned into `Items`, and that working list is what the grid edits. On closing with OK,
 * `Value` is replaced by a new AttributeDepict built from the controls and `Items`; any other
 * result sets `Value` to null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.CtlExtend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.GridBind;

namespace TorsaRen.Develop.CommAttribute
{
    public partial class AttributeItemConfigFm : Form
    {
        public ICommAttributeBizFacade BizFacade;

        /// <summary>
        /// This working list goes straight into the result in `GetValue`, not a copy of it.
        /// </summary>
        protected List<AttributeItem> Items = new List<AttributeItem>();
        public AttributeItemConfigFm()
            : base()
        {
            InitializeComponent();
        }
        public IConfig Config;

        protected IGridViewBind<AttributeItem> Bind;

        private void AttributeItemConfigFm_Load(object sender, System.EventArgs e)
        {
            // `Bind` must exist before `NameTb.Text` is set below, because that raises
            // `TextChanged`, whose handler calls `SetControlEnabled` and so reads `Bind`.
            Bind = new ExGridViewBind<AttributeItem>(MainGrid, Config, new ColumnPropertyMng<AttributeItem>().GetColumnProperties());
            if (Value == null)
            {
                Text = "新增调查项目";
            }
            else
            {
                Text = "编辑 -- " + Value.Name;
                NameTb.Text = Value.Name;
                IsActiveCb.Checked = Value.IsActive;
                IsCheckBoxCb.Checked = Value.IsCheckBox;
                AllowAppendCb.Checked = Value.AllowAppend;
                if (Value.Items != null)
                {
                    foreach (AttributeItem i in Value.Items)
                    {
                        // Cloning means that rows edited and then cancelled leave the caller's
                        // items unchanged.
                        Items.Add(i.GetClone());
                    }
                }
            }
            Bind.Binding(Items);

            SetControlEnabled();

            new FormRem(this, Config);
        }

        private void SetControlEnabled()
        {
            // Delete needs exactly one selected row whose item is not in use;
            // `MainGrid_UserDeletingRow` enforces the same in-use rule for keyboard deletion.
            DeleteTs.Enabled = Bind.IsOnlyOneSelect && !Bind.Current.IsUsed;
            UpTs.Enabled = Bind.IsOnlyOneSelect && !Bind.IsTop;
            DownTs.Enabled = Bind.IsOnlyOneSelect && !Bind.IsEnd;

            // A name made only of spaces trims to empty, so OK stays disabled.
            OkBtn.Enabled = !string.IsNullOrEmpty(NameTb.Text.Trim());
        }

        private void MainGrid_SelectionChanged( object sender, System.EventArgs e )
        {
            SetControlEnabled();
        }

        private void NameTb_TextChanged( object sender, System.EventArgs e )
        {
            SetControlEnabled();
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            Bind.Add(new AttributeItem());
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            Bind.Remove();
        }

        private void BabyAttributeEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK clears `Value`, so the caller reads null after Cancel or
            // closing the window.
            if (DialogResult != DialogResult.OK) { Value = null; return; }
            Value = GetValue();
        }

        private void MainGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cancelling here keeps in-use items from being deleted with the Delete key, even
            // though the grid itself allows row deletion.
            if ((e.Row.DataBoundItem as AttributeItem).IsUsed) e.Cancel = true;
        }

        /// <summary>
        /// 调查项目
        /// </summary>
        public AttributeDepict Value;



        private AttributeDepict GetValue()
        {
            AttributeDepict d = new AttributeDepict();
            d.Name = NameTb.Text.Trim();
            d.IsActive = IsActiveCb.Checked;
            d.IsCheckBox = IsCheckBoxCb.Checked;
            d.AllowAppend = AllowAppendCb.Checked;
            // `Id` is copied only when editing an existing value; a new one keeps the default
            // `Id`.
            if( Value != null ) d.Id = Value.Id;
            d.Items = Items;
            return d;
        }
    }
}
