/*
 * Keeps a list of key-value string pairs and forwards every clear, insert, remove and set to the
 * parent given at construction, through the CollectionBase hooks that run before each change.
 * Pairs are copied on the way in and on the way out, so callers never hold the stored instances.
 * Editing a returned pair does not change the list.
 */
using System.Collections.Generic;
using System.Collections;
using TorsaRen.Extend.Collections;

namespace TorsaRen.Framework.CommWhere
{
    public class StringCodeItems : CollectionBase
    {
        protected IStringCodeItemsParent parent;

        public StringCodeItems(IStringCodeItemsParent parent)
        {
            this.parent = parent;
        }

        public KeyValue<string> this[int index]
        {
            get
            {
                KeyValue<string> IStringItem = List[index] as KeyValue<string>;
                return new KeyValue<string>(IStringItem.Key, IStringItem.Value);
            }
            set
            {
                // A null value is ignored instead of stored, so the slot keeps its old pair.
                if (value != null)
                    List[index] = new KeyValue<string>(value.Key, value.Value);
            }
        }

        /// <summary>
        /// Matches by key and value, not by reference, since the stored pairs are copies.
        /// </summary>
        public int IndexOf(KeyValue<string> value)
        {
            if (value == null) return -1;
            for (int i = 0; i < List.Count; i++)
            {
                KeyValue<string> v = List[i] as KeyValue<string>;
                if (v.Key == value.Key && v.Value == value.Value)
                    return i;
            }
            return -1;
        }

        public int Add(KeyValue<string> item)
        {
            // Null gives -1 and adds nothing; otherwise the result is the index of the new copy.
            if (item == null) return -1;
            return List.Add(new KeyValue<string>(item.Key, item.Value));
        }

        public void Add(IList<KeyValue<string>> items)
        {
            if (items != null && items.Count > 0)
            {
                foreach (KeyValue<string> item in items)
                {
                    if (item != null)
                        List.Add(new KeyValue<string>(item.Key, item.Value));
                }
            }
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
    }    //  StringCodeItems
}
