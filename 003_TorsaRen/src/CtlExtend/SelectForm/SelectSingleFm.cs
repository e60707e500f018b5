/*
 * Shows a list in the inherited grid and lets the user pick one row. The constructor only stores
 * its arguments, and the Load handler builds the grid binding. So Value stays null until the form
 * has loaded, and after that it reads the binding's current row.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.GridBind;

namespace TorsaRen.CtlExtend.SelectForm
{
    /// <summary>
    ///  弹出框,选中一项
    /// </summary>
    public class SelectSingleFm<T> : SelectBaseFm where T : class
    {
        IList<T> values;
        IConfig config;
        T oldValue;
        ColumnProperty[] columnProperties;
        ExGridViewBind<T> Bind;

        public SelectSingleFm(string title, IList<T> values, IConfig config, T oldValue, params ColumnProperty[] ColumnProperties)
        {
            this.Text = title;
            this.values = values;
            this.config = config;
            this.oldValue = oldValue;
            this.columnProperties = ColumnProperties;
            this.Load += new EventHandler(SelectSingleFm_Load);
        }

        /// <summary>
        /// 当前选中的一项
        /// </summary>
        public T Value
        {
            get { return Bind == null ? null : Bind.Current; }
        }

        private void SelectSingleFm_Load(object sender, EventArgs e)
        {
            // With no column properties the binding is built from config alone; otherwise the
            // given columns are used.
            if (columnProperties == null || columnProperties.Length == 0)
                Bind = new ExGridViewBind<T>(Grid, config);
            else
                Bind = new ExGridViewBind<T>(Grid, config, columnProperties);
            Bind.Binding(values);
            // The old value is found with Equals, so an equal item of another instance is
            // preselected too.
            if (oldValue != null)
                Bind.PositionTo(oldValue);
            // FormRem is attached only when a config exists, and all SelectSingleFm instances pass
            // it the same key string.
            if (config != null)
                new FormRem(this, config, "SelectSingleFm");
        }
    }
}
