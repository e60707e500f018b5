/*
 * Holds values copied once from the constructor's arguments and offers indexed access, Count and
 * enumeration over them. All three read the public values field, so they also see anything another
 * caller adds to that list or any list assigned to the field.
 */
using System.Collections.Generic;

namespace TorsaRen.Extend.Extend
{
    public class ReadOnlyList<T> : System.Collections.Generic.IEnumerable<T>
    {
        public ReadOnlyList(params T[] values)
        {
            // The field initializer has already created values before this loop runs. Passing no
            // arguments gives an empty list, and a null array throws NullReferenceException.
            foreach (T t in values)
            {
                this.values.Add(t);
            }
        }
        public T this[int idx]
        {
            get
            {
                return values[idx];
            }
        }
        public int Count
        {
            get { return values.Count; } 
        }

        public System.Collections.Generic.IList<T> values = new System.Collections.Generic.List<T>();

        #region IEnumerable<T> 成员

        System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return values.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return values.GetEnumerator();
        }

        #endregion
    }
}
