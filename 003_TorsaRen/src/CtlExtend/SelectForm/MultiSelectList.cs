/*
 * Wraps each item of a list in a checkable entry so a grid can show a check box column beside the
 * item's text. MultiSelectList builds one entry per value and pre-checks those found in an earlier
 * selection. GetSelected hands back the underlying objects of the checked entries, in list order.
 * GetColumnPropertis supplies the two grid columns, bound to IsChecked and Name.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Framework.GridBind;

namespace TorsaRen.CtlExtend.SelectForm
{
    public class CheckSelectEty<T> where T : class
    {
        private T obj;
        private bool isChecked;

        public CheckSelectEty(T t)
        {
            Obj = t;
        }
        
        internal T Obj
        {
            get { return obj; }
            set { obj = value; }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public string Name
        {
            // Name is the item's ToString, so the display column shows whatever text the item type
            // gives.
            get { return Obj.ToString(); }
        }
    }

    public class MultiSelectList<T> : List<CheckSelectEty<T>> where T : class
    {
        public MultiSelectList(IList<T> values, IList<T> oldSelectList)
        {
            foreach (T item in values)
            {
                CheckSelectEty<T> ety = new CheckSelectEty<T>(item);
                // Membership is tested with Contains; with a null earlier selection nothing starts
                // checked, and duplicates in values each get their own entry.
                if (oldSelectList != null && oldSelectList.Contains(item))
                {
                    ety.IsChecked = true;
                }
                this.Add(ety);
            }
        }

        public void ClearAllChecked()
        {
            foreach (CheckSelectEty<T> item in this)
            {
                item.IsChecked = false;
            }
        }

        public void CheckAll()
        {
            foreach (CheckSelectEty<T> item in this)
            {
                item.IsChecked = true;
            }
        }

        public IList<T> GetSelected()
        {
            IList<T> list = new List<T>();
            foreach (CheckSelectEty<T> item in this)
            {
                if (item.IsChecked)
                    list.Add(item.Obj);
            }

            return list;
        }

        public ColumnProperty[] GetColumnPropertis()
        {
            return new ColumnProperty[] { 
                new ColumnProperty(){PropertyName = "IsChecked", Title = "选择", Width = 50},
                new ColumnProperty() { PropertyName = "Name", Title = "名称", Width = 350, ReadOnly = true }
            };
        }
    }
}
