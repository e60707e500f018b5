/*
 * Holds a single sort key: a property name and a descending flag, both set by the constructors and
 * changeable afterwards through plain property accessors.
 */
namespace TorsaRen.Framework.ORM
{
    /// <summary>
    /// 排序键
    /// </summary>
    public class OrderAtom
    {
        string orderProperty;
        bool isDesc;

        /// <summary>
        /// Leaves IsDesc false, so keys built this way are not marked descending.
        /// </summary>
        public OrderAtom(string orderProperty)
            : this(orderProperty, false)
        {
        }

        public OrderAtom(string orderProperty, bool isDesc)
        {
            this.OrderProperty = orderProperty;
            this.IsDesc = isDesc;
        }

        public string OrderProperty
        {
            get { return orderProperty; }
            set { orderProperty = value; }
        }

        public bool IsDesc
        {
            get { return isDesc; }
            set { isDesc = value; }
        }
    }
}
