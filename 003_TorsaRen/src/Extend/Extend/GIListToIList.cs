/*
 * Lets code that needs the non-generic IList work with an IList<T>. GetIList returns the list
 * itself when it already implements IList, as List<T> does, and otherwise wraps it in
 * GIListToIList<T>. The wrapper forwards each member to the wrapped list and converts incoming
 * objects to T with the To<T> extension before passing them on. Reads hand back the wrapped
 * elements as object. The wrapper holds no copy, so a change made through either view shows in the
 * other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace TorsaRen.Extend.Extend
{
    /// <summary>
    /// GIListToIList辅助方法
    /// </summary>
    public static class GIListToIList
    {
        /// <summary>
        /// 如果传入的类型可以强制转换为IList则返回对象，否则使用GIListToIList<T>包装对象并返回它
        /// </summary>
        public static IList GetIList<T>(IList<T> Value) where T : class
        {
            if (Value is IList)
                return Value as IList;
            else
                return new GIListToIList<T>(Value);
        }
    }

    /// <summary>
    /// 一个可以将IList<T>转换为IList的实现。
    /// </summary>
    public class GIListToIList<T> : IList where T : class
    {
        IList<T> Items;
        object Sync = new object();

        /// <summary>
        /// 需要传入合法对象创建GIListToIList实例，如果传入的对象为null则抛出异常
        /// </summary>
        public GIListToIList(IList<T> List)
        {
            // A null list is rejected here, so no forwarding member has to check Items.
            if(List == null)
                throw new Exception("GIListToIList必须用非空IList<>构造");

            Items = List;
        }

        #region IList 成员

        public int Add(object value)
        {
            Items.Add(value.To<T>());
            // IList<T>.Add reports no position, so the index is found afterwards by IndexOf, which
            // returns the first element equal to value.
            return IndexOf(value);
        }

        public void Clear()
        {
            Items.Clear();
        }

        public bool Contains(object value)
        {
            return Items.Contains(value.To<T>());
        }

        public int IndexOf(object value)
        {
            return Items.IndexOf(value.To<T>());
        }

        public void Insert(int index, object value)
        {
            Items.Insert(index, value.To<T>());
        }

        public bool IsReadOnly
        {
            get { return Items.IsReadOnly; }
        }

        public void Remove(object value)
        {
            Items.Remove(value.To<T>());
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        public object this[int index]
        {
            get
            {
                return Items[index];
            }
            set
            {
                Items[index] = value.To<T>();
            }
        }

        #endregion

        #region ICollection 成员

        public bool IsFixedSize
        {
            get { return false; }
        }

        public void CopyTo(Array array, int index)
        {
            // Copies element by element through the indexer, so array needs room for Count items
            // starting at index; SetValue throws if an element cannot be stored in the array's
            // element type.
            for (int i = 0; i < Count; ++i)
                array.SetValue(this[i], i + index);
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            // Each wrapper gets its own private object as SyncRoot for callers that lock on it;
            // the wrapper itself takes no locks.
            get { return Sync; }
        }

        #endregion

        #region IEnumerable 成员

        public IEnumerator GetEnumerator()
        {
            // IEnumerator<T> derives from IEnumerator, so the wrapped list's enumerator is
            // returned directly.
            return Items.GetEnumerator();
        }

        #endregion
    }
}
