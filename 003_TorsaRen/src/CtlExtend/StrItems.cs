/*
 * A string list that reports each change to its parent before the change is applied:
 * CollectionBase calls OnInsert, OnRemove, OnSet and OnClear ahead of changing the inner list.
 */
using System.Collections;

namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 字符串项集合，每次变化都通知父控件
    /// </summary>
    public class StrItems : CollectionBase
    {
        protected IStrItemsParent parent;

        public StrItems(IStrItemsParent parent)
        {
            this.parent = parent;
        }

        public string this[int index]
        {
            get { return (string)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Returns the index of the new item; the parent is told through OnInsert with that same
        /// index.
        /// </summary>
        public int Add(string item)
        {
            return List.Add(item);
        }

        protected override void OnClear()
        {
            parent.ItemClear();
        }
        protected override void OnInsert(int index, object value)
        {
            parent.ItemInsert(index, value);
        }
        protected override void OnRemove(int index, object value)
        {
            parent.ItemRemove(index, value);
        }
        protected override void OnSet(int index, object oldValue, object newValue)
        {
            parent.ItemSet(index, oldValue, newValue);
        }
    }
}
