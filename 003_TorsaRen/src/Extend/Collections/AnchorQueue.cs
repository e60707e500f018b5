/*
 * A `List<T>` capped at an "anchor" count, which is stored in a hiding `Capacity` property. `Add`
 * inserts at the front when `Desc` is set and appends otherwise, then reassigns `Capacity` so the
 * setter trims any overflow from the opposite end, keeping the newest items. Trimming happens only
 * through these hiding members; calls made through a `List<T>` reference, or through `Insert`,
 * skip it.
 */
using System.Collections.Generic;

namespace TorsaRen.Extend.Collections
{
    /// <summary>
    /// 提供一个用锚点控制的队列：如果超出锚点，则移除掉最后一个。
    /// 此对象可以由外部显示指定插入项是放到和或者后（根据Desc属性）
    /// </summary>
    /// <typeparam name="T">泛型类型</typeparam>
    public class AnchorQueue<T> : List<T>
    {
        private bool go = false;

        /// <summary>
        /// The constructors always replace this default; the parameterless one gives a cap of 10.
        /// </summary>
        private int anchor = int.MaxValue;

        public AnchorQueue()
            : this(10, false)
        {
        }

        public AnchorQueue(int capacity, bool desc)
        {
            this.Desc = desc;
            this.Capacity = capacity;
        }

        public new void Add(T t)
        {
            if (this.Desc) this.Insert(0, t);
            else base.Add(t);

            // Reassigning runs the setter, which trims. Example: cap 3, `Desc` false, items
            // [a,b,c]; `Add(d)` gives [a,b,c,d], then index 0 is removed, leaving [b,c,d].
            this.Capacity = this.Capacity;
        }

        public new void AddRange(IEnumerable<T> collection)
        {
            foreach (T i in collection)
            {
                this.Add(i);
            }
            this.Capacity = this.Capacity;
        }
        /// <summary>
        /// 增加的顺序：true从上往下（最新的插入到顶部），false 从下往上（序最新的插到尾部。如果超出锚点则移除掉顶部项）
        /// </summary>
        public bool Desc
        {
            get { return go; }
            set { go = value; }
        }

        public new int Capacity 
        {
            get 
            {
                return anchor;
            }
            set
            {
                // Values outside 0–999 are silently ignored and the previous cap stays; `new
                // AnchorQueue<T>(1000, false)` therefore keeps `int.MaxValue`.
                if (value >= 0 && value < 1000)
                {
                    anchor = value;

                    while (this.Count > anchor)
                    {
                        if (Desc) this.RemoveAt(this.Count - 1);
                        else this.RemoveAt(0);
                    }

                    // This runs after trimming, because setting `List<T>.Capacity` below `Count`
                    // throws `ArgumentOutOfRangeException`.
                    base.Capacity = value;
                }
            }
        }
    }
}
