/*
 * Presents an existing T[] as an IList<T> without copying it. Reads, writes and searches go
 * straight to the wrapped array, and every member that would change its length throws. Count is
 * the array length, and enumeration walks the live array.
 */
using TorsaRen.Extend;
using System;
using System.Collections.Generic;

namespace TorsaRen.Extend.Collections
{
    /// <summary>
    /// 数组到泛型接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ArrayToGIList<T> : IList<T>
    {
        /// <summary>
        /// Holds the caller's array by reference, so an element change made through either side is
        /// seen by both.
        /// </summary>
        private T[] Value;
        public ArrayToGIList(T[] Value)
        {
            this.Value = Value;
        }

        #region IList<T> 成员

        /// <summary>
        /// Insert, RemoveAt, Add, Clear and Remove all throw, because an array's length cannot
        /// change.
        /// </summary>
        public void Insert(int index, T item)
        {
            throw new Exception("数组包装而来,不能Insert.");
        }
        public void RemoveAt(int index)
        {
            throw new Exception("数组包装而来,不能RemoveAt.");
        }
        /// <summary>
        /// Uses Array.IndexOf, so matching follows the element type's default equality and -1 means
        /// not found; Contains relies on that -1.
        /// </summary>
        public int IndexOf(T item)
        {
            return Array.IndexOf(Value, item);
        }
        public T this[int index]
        {
            get
            {
                return Value[index];
            }
            set
            {
                Value[index] = value;
            }
        }
        #endregion
        #region ICollection<T> 成员
        public void Add(T item)
        {
            throw new Exception("数组包装而来,不能Add.");
        }
        public void Clear()
        {
            throw new Exception("数组包装而来,不能Clear.");
        }
        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }
        /// <summary>
        /// Copies all Length elements starting at array[arrayIndex]. For example, 3 elements at
        /// arrayIndex 2 fill array[2], [3] and [4], so the target needs at least 5 slots.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < this.Value.Length; i++)
                array[arrayIndex + i] = Value[i];
        }
        public int Count
        {
            get
            {
                return Value.Length;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }
        public bool Remove(T item)
        {
            throw new Exception("数组包装而来,不能Remove.");
        }
        #endregion
        #region IEnumerable<T> 成员
        public IEnumerator<T> GetEnumerator()
        {
            foreach (T t in Value)
            {
                yield return t;
            }
        }
        #endregion
        #region IEnumerable 成员
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (T t in Value)
            {
                yield return t;
            }
        }
        #endregion
    }
}
