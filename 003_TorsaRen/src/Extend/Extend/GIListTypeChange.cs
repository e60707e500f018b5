/*
 * Presents an IList<S> as a list of T without copying it. Every read converts an element with
 * Ex.To<T>, and every write, search or removal first converts its argument with Ex.To<S> and then
 * forwards it to the wrapped list. The generic and non-generic interfaces both go to the same
 * wrapped list, so changes made through this view or through the original list are seen by both.
 * Count and IsReadOnly come straight from the wrapped list.
 */
using System;
using System.Collections.Generic;

namespace TorsaRen.Extend.Extend
{
    /// <summary>
    /// 这个类主要用来转换IList<>类型的
    /// </summary>
    /// <typeparam name="T">转换后的类型</typeparam>
    /// <typeparam name="S">转换前的类型</typeparam>
    public class GIListTypeChange<S, T> : IList<T>, System.Collections.IList where T : class where S : class
    {
        /// <summary>
        /// 必须用一个必须为非NULL的IList对象初始化,
        /// 否则则抛出异常
        /// </summary>
        /// <param name="SList"></param>
        public GIListTypeChange(IList<S> SList)
        {
            // A null list is refused up front because every member uses Items without checking it.
            if (SList == null)
                throw new Exception("GIListTypeChange必须用非空IList<>构造");
            else            
                Items = SList;            
        }

        #region IList<T> 成员

        public int IndexOf(T item)
        {
            // IndexOf, Contains and Remove all compare the converted S value using the wrapped
            // list's own equality.
            return Items.IndexOf(Ex.To<S>(item));
        }

        public void Insert(int index, T item)
        {
            Items.Insert(index, Ex.To<S>(item));
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        public T this[int index]
        {
            get
            {
                return Ex.To<T>(Items[index]);
            }
            set
            {
                Items[index] = Ex.To<S>(value);
            }
        }

        #endregion

        #region ICollection<T> 成员

        public void Add(T item)
        {
            Items.Add(Ex.To<S>(item));
        }

        public void Clear()
        {
            Items.Clear();
        }

        public bool Contains(T item)
        {
            return Items.Contains(Ex.To<S>(item));
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // Fills the array from arrayIndex through arrayIndex + Count - 1. A destination that
            // is too short throws IndexOutOfRangeException partway through, after the earlier
            // slots have already been written.
            for (int i = 0; i < Count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public bool IsReadOnly
        {
            get { return Items.IsReadOnly; }
        }

        public bool Remove(T item)
        {
            return Items.Remove(Ex.To<S>(item));
        }

        #endregion

        #region IEnumerable<T> 成员

        public IEnumerator<T> GetEnumerator()
        {
            // Conversion is lazy: each element is converted only when the enumerator reaches it.
            foreach (S o in Items)
            {
                yield return Ex.To<T>(o);
            }
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// The non-generic enumerator yields the same converted T values as the generic one.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IList 成员

        /// <summary>
        /// Returns the position just appended, even when an equal item comes earlier.
        /// </summary>
        public int Add(object value)
        {
            Items.Add(Ex.To<S>(value));
            return Items.Count - 1;
        }

        public bool Contains(object value)
        {
            return Items.Contains(Ex.To<S>(value));
        }

        public int IndexOf(object value)
        {            
            return Items.IndexOf(Ex.To<S>(value));
        }

        public void Insert(int index, object value)
        {
           Items.Insert(index, Ex.To<S>(value));
        }

        /// <summary>
        /// False, since Add, Insert and Remove change the size of the wrapped list.
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(object value)
        {
            Items.Remove(Ex.To<S>(value));
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                // The non-generic indexer returns the converted T, as the generic one does.
                return this[index];
            }
            set
            {
                Items[index] = Ex.To<S>(value);
            }            
        }

        #endregion

        #region ICollection 成员

        public void CopyTo(Array array, int index)
        {
           for (int i = 0; i < Count; i++)
           {
               // SetValue throws if a converted T can't be stored in the array's element type.
               array.SetValue( this[i], i + index);
           }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            // Sync is a per-instance object handed out for callers to lock on; the class itself
            // takes no lock.
            get { return Sync; }
        }

        #endregion        

        /// <summary>
        /// 这里装要转换的IList对象
        /// </summary>
        private IList<S> Items;

        /// <summary>
        /// 使用inner lock的对象 因为在这个类上的struct现在没有公开 所以暂时没有用
        /// </summary>
        private object Sync = new object();
    }
}
