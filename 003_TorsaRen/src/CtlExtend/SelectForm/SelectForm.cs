/*
 * Static entry points that show a selection dialog and return the user's choice, or null when the
 * dialog ends with anything but OK. Plain strings are wrapped as CString items so the generic
 * single-select dialog can bind them to a Value column. The shorter overloads fill in default
 * titles and pass a null config and no prior selection.
 */
using System.Collections.Generic;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;

namespace TorsaRen.CtlExtend.SelectForm
{
    public static class SelectForm
    {
        public static string SelectSingleString(string title, string ClmTitle, IList<string> values, IConfig config, string oldValue)
        {
            CStringList CStrings = new CStringList(values);
            CString CString = null;
            // Finds the first wrapper whose Value equals oldValue to preselect; if none matches,
            // CString stays null and nothing is preselected.
            foreach (CString item in CStrings)
            {
                if (item.Value == oldValue)
                {
                    CString = item;
                    break;
                }
            }
            SelectSingleFm<CString> fm = new SelectSingleFm<CString>(title, 
                new CStringList(values), config, CString, 
                new TorsaRen.Framework.GridBind.ColumnProperty() { PropertyName = "Value", Title = ClmTitle }
                );
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return fm.Value.Value;
            return null;
        }

        public static string SelectSingleString(IList<string> values)
        {
            return SelectSingleString("选择", "值", values, null, null);
        }

        public static T SelectSingle<T>(string title, IList<T> values, IConfig config, T oldValue, params TorsaRen.Framework.GridBind.ColumnProperty[] ColumnProperties) where T : class
        {
            SelectSingleFm<T> fm = new SelectSingleFm<T>(title, values, config, oldValue, ColumnProperties);
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return fm.Value;
            return null;
        }

        public static T SelectSingle<T>(IList<T> values) where T : class
        {
            // Passes no column properties, so the dialog receives an empty array for them.
            return SelectSingle<T>("通用选择", values, null, null);
        }

        public static IList<T> SelectMulti<T>(string title, IList<T> values, IConfig config, IList<T> oldValues) where T : class
        {
            SelectMultiFm<T> fm = new SelectMultiFm<T>(title, values, config, oldValues);
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return fm.GetSelectEties();
            return null;
        }

        public static IList<T> SelectMulti<T>(IList<T> values) where T : class
        {
            return SelectMulti<T>("通用选择", values, null, null);
        }
    }

    class CStringList : List<CString>
    {
        public CStringList(IList<string> list)
        {
            foreach (string item in list)
            {
                CString cs = new CString(item);
                Add(cs);
            }
        }

        /// <summary>
        /// Takes any non-generic list and turns each element into text with the ToStr extension
        /// before wrapping it.
        /// </summary>
        public CStringList(System.Collections.IList list)
        {
            foreach (object item in list)
            {
                CString cs = new CString(item.ToStr());
                Add(cs);
            }
        }
    }
}
