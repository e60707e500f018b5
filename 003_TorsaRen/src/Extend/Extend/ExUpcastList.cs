/*
 * Exposes a list of derived type C through the base type P, implementing both IList<P> and the
 * non-generic IList over one backing list. Reads return stored C items as P directly. Every write
 * or lookup first converts its argument with To<C>(), so the list holds only C instances and
 * searches use C's equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TorsaRen.Extend.Extend
{
    /// <summary>
    /// 扩展辅助执行List实现的泛形集合
    /// </summary>
    /// <typeparam name="P">要转换的泛形类型</typeparam>
    /// <typeparam name="C">内部类型</typeparam>
    public class ExUpcastList<P, C> : IList<P>, IList
        where P : class
        where C : class, P
    {
        /// <summary>
        /// Every member delegates to this one list, so the generic and non-generic views always
        /// agree.
        /// </summary>
        private IList<C> Items;
        /// <summary>
        /// Only SyncRoot returns this object, and no member here locks it, so callers must
        /// synchronize themselves.
        /// </summary>
        private object Sync;//用于IList等接口


        #region 构造

        public ExUpcastList()
        { Items = new List<C>(); Sync = new object(); }
        #endregion

        #region IList<P> 成员

        public int IndexOf(P item)
        {
            // The argument is converted before the search, so IndexOf, Contains and Remove compare
            // against stored C items.
            return Items.IndexOf(item.To<C>());
        }

        public void Insert(int index, P item)
        {
            Items.Insert(index, item.To<C>());
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        public P this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value.To<C>(); }
        }
        #endregion

        #region ICollection<P> 成员
        public void Add(P item)
        {
            Items.Add(item.To<C>());
        }

        public void Clear()
        {
            Items.Clear();
        }

        public bool Contains(P item)
        {
            return Items.Contains(item.To<C>());
        }

        public void CopyTo(P[] array, int arrayIndex)
        {

            // Copies by index with no bounds check of its own. With Count 3 and arrayIndex 2, it
            // writes array[2], array[3] and array[4], and a shorter array throws after a partial
            // copy.
            for (int i = 0; i < Count; i++)
                array[i + arrayIndex] = this[i];
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public bool IsReadOnly
        {
            get { return Items.IsReadOnly; }
        }

        public bool Remove(P item)
        {
            return Items.Remove(item.To<C>());
        }

        #endregion

        #region IEnumerable<P> 成员

        public IEnumerator<P> GetEnumerator()
        {
            // Yields lazily from Items, so changing the list during enumeration makes List's
            // enumerator throw.
            foreach (C item in Items)
                yield return item;
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        #endregion

        #region IList 成员

        public int Add(object value)
        {
            // Converting before adding keeps non-C objects out of the non-generic path as well.
            Items.Add(value.To<C>());
            // Reports the appended position, even when an equal item comes earlier.
            return Items.Count - 1;
        }

        public bool Contains(object value)
        {
            return Items.Contains(value.To<C>());
        }

        public int IndexOf(object value)
        {
            return Items.IndexOf(value.To<C>());
        }

        public void Insert(int index, object value)
        {
            Items.Insert(index, value.To<C>());
        }

        public bool IsFixedSize { get { return false; } }

        public void Remove(object value)
        {
            Items.Remove(value.To<C>());
        }

        object IList.this[int index] { get { return Items[index]; } set { Items[index] = value.To<C>(); } }

        #endregion

        #region ICollection 成员

        public void CopyTo(Array array, int index)
        {
            // Array.SetValue throws if the target array's element type cannot hold a C item.
            for (int i = 0; i < Count; i++)
                array.SetValue(this[i], i + index);
        }

        public bool IsSynchronized { get { return false; } }

        public object SyncRoot
        {
            get { return Sync; }
        }

        #endregion
    }
}
