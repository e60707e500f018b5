/*
 * Collection of KeyValue<long> items that stores its own copies. Items are copied on add, on set
 * and on read, so callers never hold a reference into the list. Each clear, insert, remove or set
 * is reported to the owning IIntegerCodeItemsParent through the CollectionBase hooks, which lets
 * the owner mirror the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using TorsaRen.Extend;
using TorsaRen.Extend.Collections;

namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// KeyValue{long}项 集合
    /// </summary>
    public class IntegerCodeItems : System.Collections.CollectionBase
    {
        protected IIntegerCodeItemsParent parent;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">归属对象</param>
        public IntegerCodeItems(IIntegerCodeItemsParent parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// 取或设置Key索引 项值
        /// 简单属性,返回的是对象复本,修改时不会影响集合.要修改集合,对应 set
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public KeyValue<long> this[int index]
        {
            get
            {
                KeyValue<long> v = List[index] as KeyValue<long>;
                return new KeyValue<long>(v.Key, v.Value);
            }
            set
            {
                // Assigning null is ignored, so the item at that index is left unchanged.
                if (value != null)
                    List[index] = new KeyValue<long>(value.Key, value.Value);
            }
        }

        /// <summary>
        /// 返回集合 Key,Value 都相等的元素的 索引.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(KeyValue<long> value)
        {
            // Matches by equal Key and Value, not by reference, since stored items are copies; the
            // first match wins and null gives -1.
            KeyValue<long> v;
            if (value == null) return -1;
            for (int i = 0; i < List.Count; i++)
            {
                v = List[i] as KeyValue<long>;
                if (v.Key == value.Key && v.Value == value.Value) return i;
            }
            return -1;
        }

        /// <summary>
        /// 加到集合。注意：新对象，原对象的引用被切断了。
        /// </summary>
        /// <param name="item">待加对象</param>
        /// <returns>加到的位置</returns>
        public int Add(KeyValue<long> item)
        {
            // A null item is not added and raises no insert notification.
            if (item == null) return -1;
            return List.Add(new KeyValue<long>(item.Key, item.Value));
        }

        /// <summary>
        /// 加到集合
        /// </summary>
        /// <param name="items">集合</param>
        public void Add(IList<KeyValue<long>> items)
        {
            // Each item goes through List.Add, so the parent gets one insert notification per
            // item; null entries are skipped.
            if (items != null && items.Count > 0)
                foreach (KeyValue<long> item in items)
                    if (item != null) List.Add(new KeyValue<long>(item.Key, item.Value));
        }

        #region 重载基类来通知归属对象
        /// <summary>
        /// CollectionBase calls these before it changes the inner list, so the parent sees each
        /// change with the old contents still in place.
        /// </summary>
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
        #endregion
    }
}
