/*
 * Carries one typed value to event handlers; it is set in the constructor and can only be read
 * afterwards.
 */
using System;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 带一个值的事件参数
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        private T value;

        public EventArgs(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return value; }
        }
    }
}
