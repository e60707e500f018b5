/*
 * Adds sorting to BindingList by reordering the wrapped list in place; the sort state lives in
 * three fields that the Core overrides report.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 表格的绑定列表：给定列表时直接在调用方的列表上编辑；支持按列排序
    /// </summary>
    public class ExBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public ExBindingList()
            : base()
        {
        }

        public ExBindingList(IList<T> list)
            : base(list)
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        /// <summary>
        /// 排序调用方列表本身
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The sort runs on a copy, and the result is written back through Items, which raises
            // no per-item events; one Reset follows.
            List<T> items = new List<T>(Items);
            // Descending flips the sign of Comparer.Default, which needs IComparable values and
            // puts null first when ascending; List.Sort is not stable, so equal values may swap.
            items.Sort((x, y) => (direction == ListSortDirection.Ascending ? 1 : -1)
                * Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y)));
            for (int i = 0; i < items.Count; i++)
                Items[i] = items[i];
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // The items keep their current order; only the reported sort state is cleared.
            isSorted = false;
            sortProperty = null;
        }
    }
}
