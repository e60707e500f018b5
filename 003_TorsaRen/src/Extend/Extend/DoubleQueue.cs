/*
 * Keeps pairs of values in arrival order in two parallel queues, one per type. The two queues are
 * always pushed, popped and cleared together, so the n-th items of each belong to the same pair.
 */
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
    /// 双队列的实现类
    /// </summary>
    public class DoubleQueue<T1, T2>
    {

        private Queue<T1> T1Queue = new Queue<T1>();
        private Queue<T2> T2Queue = new Queue<T2>();
        /// <summary>
        /// 入队操作
        /// </summary>
        public void Enqueue(T1 t1, T2 t2)
        {
            T1Queue.Enqueue(t1);
            T2Queue.Enqueue(t2);
        }
        /// <summary>
        /// 出队操作
        /// </summary>
        public void Dequeue(out T1 t1, out T2 t2)
        {
            // Queue.Dequeue throws InvalidOperationException when empty; T1Queue is read first, so
            // an empty queue throws before either queue is changed.
            t1 = T1Queue.Dequeue();
            t2 = T2Queue.Dequeue();
        }
        /// <summary>
        /// 队列中项的个数
        /// </summary>
        public int Count
        {
            get
            {
                // Both queues hold the same number of items, so T1Queue alone gives the pair
                // count.
                return T1Queue.Count;
            }
        }
        /// <summary>
        /// 清空队列
        /// </summary>
        public void Clear()
        {
            T1Queue.Clear();
            T2Queue.Clear();
        }

    }
}
