/*
 * Popup form that lists values with check boxes, starting from the oldValues selection, and
 * returns the checked entries through GetSelectEties. The grid binding is built on Load. Ctrl+A
 * checks every row and Ctrl+Shift+A clears them. When a config is given, the window's location and
 * size are remembered under section "GrpSelectFmMulti".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TorsaRen.Framework.GridBind;
using TorsaRen.Extend;
using TorsaRen.Framework ;
using TorsaRen.Framework.Config;

namespace TorsaRen.CtlExtend.SelectForm
{
    /// <summary>
    ///  弹出框,选中明细
    /// </summary>
    public partial class SelectMultiFm<T> : SelectBaseFm where T:class
    {
        MultiSelectList<T> SelectList;
        IConfig config;
        ExGridViewBind<CheckSelectEty<T>> Bind;

        public SelectMultiFm(string title, IList<T> values, IConfig config, IList<T> oldValues)
        {
            InitializeComponent();

            this.Text = title;
            this.config = config;
            SelectList = new MultiSelectList<T>(values, oldValues);

            this.Load +=new EventHandler(GrpSelectFmMulti_Load);
            this.KeyDown += new KeyEventHandler(GrpSelectFmMulti_KeyDown);
        }

        public IList<T> GetSelectEties()
        {
            return SelectList.GetSelected();
        }

        private void GrpSelectFmMulti_Load(object sender, EventArgs e)
        {
            // The grid columns come from the selection list's property description, and the grid
            // is then bound to that list.
            Bind = new ExGridViewBind<CheckSelectEty<T>>(Grid, SelectList.GetColumnPropertis());
            Bind.Binding(SelectList);

            if (config != null)
                new FormRem(this, config, "GrpSelectFmMulti");
        }

        private void GrpSelectFmMulti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control) 
            {
                if (e.Shift ) SelectList.ClearAllChecked();
                else SelectList.CheckAll();
                // Checks change in the list, not through the grid, so the grid is repainted to
                // show them.
                Grid.Refresh();
            }
        }
    }
}
