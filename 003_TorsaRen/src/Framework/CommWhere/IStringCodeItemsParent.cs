/*
 * Callbacks a parent receives on clearing, inserting, removing or setting string code items, with
 * index and values.
 */
namespace TorsaRen.Framework.CommWhere 
{
    /// <summary>
    /// 字符串编码项集合父窗口
    /// </summary>
    public interface IStringCodeItemsParent 
    {
        void ItemClear();

        void ItemInsert(int index, object value);

        void ItemRemove(int index, object value);

        void ItemSet(int index, object oldValue, object newValue);
    }
}
