/*
 * Callbacks a parent receives on clearing, inserting, removing or setting integer code items, with
 * index and values.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 整数编码项集合父窗口
    /// </summary>
    public interface IIntegerCodeItemsParent
    {
        void ItemClear();

        void ItemInsert(int index, object value);

        void ItemRemove(int index, object value);

        void ItemSet(int index, object oldValue, object newValue);
    }
}
